/*
 * Configures the shared notification list base with tab item index 2.
 */
using Android.App;
using Android.Widget;

namespace RalroLix.DoctorApp.Droid
{
	public class NotificationListFragment : RalroLix.Droid.Core.NotificationListFragmentBase
	{
		public NotificationListFragment()
		{
			NotificationTabItemIndex = 2;
		}
	}
}
