/*
 * Section item that adds a Title string to the inherited Id.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public interface IDefaultSectionItemDto : ISectionItemDto
    {
        string Title { get; set; }       
    }
}
