// Turns the pager's horizontal swipe into a vertical one: each page is held in place horizontally and moved up or down by its offset.
using Android.Views;

namespace RalroLix.Droid.Core
{
	public class VerticalPageTransformer : Java.Lang.Object, Com.Ryanharter.Viewpager.ViewPager.IPageTransformer
	{
		public void TransformPage(View page, float position)
		{
			if (position < -1 || position > 1)
			{
				page.Alpha = 0;
				return;
			}
			page.Alpha = 1;
			page.TranslationX = page.Width * -position;
			page.TranslationY = page.Height * position;
		}
	}
}
