// Map views for screens that scroll.
using Android.Content;
using Android.Gms.Maps;
using Android.Util;
using Android.Views;

namespace RalroLix.Droid.Core
{
	public static class MapHelper
	{
		/// <summary>A map view inside a scrolling list: while a finger is on the map, the list may not take the gesture.</summary>
		public class ScrollableMapView : MapView
		{
			public ScrollableMapView(Context context, IAttributeSet attrs) : base(context, attrs)
			{
			}

			public override bool OnTouchEvent(MotionEvent e)
			{
				(Parent as ViewGroup)?.RequestDisallowInterceptTouchEvent(e.Action != MotionEventActions.Up && e.Action != MotionEventActions.Cancel);
				return base.OnTouchEvent(e);
			}
		}
	}
}
