using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	public static class TabHelper
	{
		/// <summary>
		/// Shows count on the badge of a tab built from custom_tab; a count of zero hides the badge.
		/// </summary>
		public static void UpdateTabBadge(TabLayout.Tab tab, int count)
		{
			var badge = tab?.CustomView?.FindViewById<TextView>(Resource.Id.tab_badge);
			if (badge == null)
				return;

			badge.Text = count.ToString();
			badge.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
