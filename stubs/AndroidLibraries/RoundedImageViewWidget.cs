// Stand-in of the RoundedImageView binding's view (ImageViews.Rounded.RoundedImageView): an image view that keeps its border and shape settings.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace ImageViews.Rounded
{
	public partial class RoundedImageView : Android.Widget.ImageView
	{
		public RoundedImageView(Context context) : base(context) { }
		public RoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected RoundedImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public int BorderColor { get; set; }
		public float BorderWidth { get; set; }
		public bool IsOval { get; set; }
		public bool MutatesBackground { get; set; }
	}
}
