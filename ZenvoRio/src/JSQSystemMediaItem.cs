using Android.Views;

namespace ZenvoRio
{
    /// <summary>
    /// Hosts a view of actions (buttons) inside a system message; the adapter puts MediaView in the
    /// row's actions container.
    /// </summary>
    public class JSQSystemMediaItem : JSQMediaItem
    {
        public JSQSystemMediaItem(View actionsView)
        {
            MediaView = actionsView;
        }
    }
}
