// Stands in for the support library's CardView and AppCompatRatingBar, the rating bar's star settings, solid-colour bitmaps and a view's place on the screen.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Support.V7.Widget
{
	public partial class CardView : Android.Widget.FrameLayout
	{
		public CardView(Context context) : base(context) { }
		public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public partial class AppCompatRatingBar : Android.Widget.RatingBar
	{
		public AppCompatRatingBar(Context context) : base(context) { }
		public AppCompatRatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}
}

namespace Android.Widget
{
	public partial class RatingBar
	{
		public int NumStars { get; set; } = 5;
		public float StepSize { get; set; } = 0.5f;
		public bool IsIndicator { get; set; }
	}
}

namespace Android.Graphics
{
	public sealed partial class Bitmap
	{
		public enum Config { Alpha8 = 1, Rgb565 = 3, Argb8888 = 5 }

		/// <summary>The colour the whole bitmap was last filled with (no pixels are kept).</summary>
		public Color? FillColor { get; private set; }

		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

		public void EraseColor(Color color) => FillColor = color;
	}
}

namespace Android.Views
{
	public partial class View
	{
		/// <summary>The view's top-left corner on the screen: its place in each parent, added up.</summary>
		public void GetLocationOnScreen(int[] location)
		{
			int x = 0, y = 0;
			for (var v = this; v != null; v = v.Parent as View)
			{
				x += v.Left + (int)v.TranslationX;
				y += v.Top + (int)v.TranslationY;
			}
			location[0] = x;
			location[1] = y;
		}
	}
}

namespace Android.Views
{
	public abstract partial class ViewGroup
	{
		/// <summary>Whether a child asked that this view (and its parents) not take over the touch gesture.</summary>
		public bool DisallowsInterceptTouchEvent { get; private set; }

		public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
		{
			DisallowsInterceptTouchEvent = disallowIntercept;
			(Parent as ViewGroup)?.RequestDisallowInterceptTouchEvent(disallowIntercept);
		}
	}
}

namespace Android.Support.V7.Widget
{
	public partial class LinearLayoutManager
	{
		public virtual bool CanScrollVertically() => Orientation == Vertical;
	}
}
