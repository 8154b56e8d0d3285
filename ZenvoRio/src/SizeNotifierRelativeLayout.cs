using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace ZenvoRio
{
    /// <summary>
    /// The chat's root layout. On every layout pass it tells its delegate how much of it the soft
    /// keyboard covers, in pixels (0 when the keyboard is hidden).
    /// </summary>
    public class SizeNotifierRelativeLayout : RelativeLayout
    {
        private Rect rect = new Rect();

        public ISizeNotifierRelativeLayoutDelegate Delegate { get; set; }

        public SizeNotifierRelativeLayout(Context context) : base(context)
        {
        }

        public SizeNotifierRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            if (Delegate == null)
                return;
            // The part of the screen below the visible frame is what the keyboard takes.
            GetWindowVisibleDisplayFrame(rect);
            int usableViewHeight = RootView.Height - AndroidUtilities.statusBarHeight - AndroidUtilities.GetViewInset(RootView);
            int keyboardHeight = usableViewHeight - (rect.Bottom - rect.Top);
            Delegate.OnSizeChanged(keyboardHeight > 0 ? keyboardHeight : 0);
        }
    }
}
