/*
 * Callback for a click on a list item view, passing the view and its position.
 */
namespace RalroLix.Droid.Core
{
    using Android.Views;

    public interface IOnViewHolderClick
    {
        void OnClick(View view, int position);
    }
}
