/*
 * Describes one profile section: its type, view and edit titles, editability, add-item text, and
 * the list of section items.
 */
using System;
using System.Collections.Generic;

namespace RalroLix.Droid.Core
{
    public interface IProfileSectionViewModel
    {
        DoctorProfileSectionTypes Type { get; set; }

        string ViewTitle { get; set; }

        string EditTitle { get; set; }

        bool IsEditable { get; set; }

        string AddNewItemText { get; set; }

        List<ISectionItemViewModel> Items { get; set; }
    }
}
