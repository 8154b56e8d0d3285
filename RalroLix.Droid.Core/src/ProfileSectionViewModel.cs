/*
 * Holds the texts and settings for one profile section: pairs of plain and _ar strings for titles,
 * examples, add-item, empty-section and edit-label texts, plus a display mode, an optional custom
 * cell type, edit and multi-value flags, and the section's items.
 */
using System;
using System.Collections.Generic;
using RalroLix.Forms.Shared;

namespace RalroLix.Droid.Core
{
    public class ProfileSectionViewModel : IProfileSectionViewModel
    {
        public DoctorProfileSectionTypes Type { get; set; }
        public string ViewTitle { get; set; }
        public string ViewTitle_ar { get; set; }
        public string EditTitle { get; set; }
        public string EditTitle_ar { get; set; }
        public string ExamplesText { get; set; }
        public string ExamplesText_ar { get; set; }
        public string AddNewItemText { get; set; }
        public string AddNewItemText_ar { get; set; }
        public string EmptySectionText { get; set; }
        public string EmptySectionText_ar { get; set; }
        public string EditItemLabelText { get; set; }
        public string EditItemLabelText_ar { get; set; }
        public ProfileDisplayMode Mode { get; set; }
        public string CustomCellType { get; set; }
        public bool IsEditable { get; set; }
        public bool MultiValued { get; set; }
        /// <summary>
        /// Both constructors start this as an empty list, but the public setter can still replace
        /// it with null.
        /// </summary>
        public List<ISectionItemViewModel> Items { get; set; }

        public ProfileSectionViewModel()
        {
            Items = new List<ISectionItemViewModel>();
        }

        /// <summary>
        /// Only ViewTitle is set, so ViewTitle_ar and every other text stay null until assigned.
        /// </summary>
        public ProfileSectionViewModel(string Title)
        {
            ViewTitle = Title;
            Items = new List<ISectionItemViewModel>();
        }

    }
}
