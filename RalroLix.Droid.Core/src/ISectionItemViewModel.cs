/*
 * An item in a profile section, with an Id, add-new and empty flags, and a CellClass string.
 */
namespace RalroLix.Droid.Core
{
    public interface ISectionItemViewModel
    {
        int Id { get; set; }

        bool isAddNewItem { get; set; }

        bool isEmptyItem { get; set; }

        string CellClass { get; }
    }
}
