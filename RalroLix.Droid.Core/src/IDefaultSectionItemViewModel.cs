/*
 * A section item view model that adds a settable Title to ISectionItemViewModel.
 */
namespace RalroLix.Droid.Core
{
   public interface IDefaultSectionItemViewModel : ISectionItemViewModel
    {
        string Title { get; set; }
    }
}
