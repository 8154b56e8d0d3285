/*
 * A ListView whose public flag is set to true just for the length of its own
 * SmoothScrollToPositionFromTop call.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	public class SliderList : ListView
	{
		public bool programmaticScroll = false;
		public SliderList (Context c, IAttributeSet s) : base (c, s){}
		public override void SmoothScrollToPositionFromTop (int position, int offset, int duration)
		{
			// Set before the base scroll and cleared right after it returns.
			programmaticScroll = true;
			base.SmoothScrollToPositionFromTop (position, offset, duration);
			programmaticScroll = false;
		}
	}
}
