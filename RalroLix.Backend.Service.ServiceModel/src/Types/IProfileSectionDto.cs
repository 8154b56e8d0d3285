/*
 * One profile section. Type picks its kind, and Items is typed as the base ISectionItemDto, so
 * readers must cast each item to reach fields of derived item interfaces.
 */
using System.Collections.Generic;

namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface IProfileSectionDto
    {
        DoctorProfileSectionTypesDTO Type { get; set; }
        string ViewTitle { get; set; }
        string EditTitle { get; set; }
        bool IsEditable { get; set; }
        string AddNewItemText { get; set; }
        List<ISectionItemDto> Items { get; set; }
    }
}
