/*
 * Callback that receives a keyboard height when a size change is reported.
 */
using Android.Content.Res;

namespace ZenvoRio
{
    public interface ISizeNotifierRelativeLayoutDelegate
    {
        void OnSizeChanged(int keyboardHeight);
    }
}
