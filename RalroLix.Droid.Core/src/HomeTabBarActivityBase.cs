using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// The home screen: the subclass fills the pager in SetupViewPager, the tabs follow its pages and SetupTabIcons
	/// builds each tab through ConfigureTab.
	/// </summary>
	public abstract class HomeTabBarActivityBase : AppCompatActivity
	{
		protected TabLayout tabLayout;
		protected ViewPager viewPager;
		protected TabLayout.Tab tab1, tab2, tab3;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.hometabbar_activity);

			viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
			SetupViewPager(viewPager);
			// Every page is kept alive, so each tab's badge is counted from the start.
			viewPager.OffscreenPageLimit = viewPager.Adapter.Count;

			tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
			tabLayout.SetupWithViewPager(viewPager);
			SetupTabIcons();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The home screen readies the phone for calls; by now the subclass has set the contact-centre role.
			VoIPManager.InitializeTwilioInstance(this, true);
		}

		protected abstract void SetupViewPager(ViewPager viewPager);

		protected abstract void SetupTabIcons();

		/// <summary>
		/// Gives the tab at index the custom_tab view with its title, icon and badge count.
		/// </summary>
		protected TabLayout.Tab ConfigureTab(int index, string title, int iconResId, int badge)
		{
			var view = LayoutInflater.Inflate(Resource.Layout.custom_tab, null);
			view.FindViewById<TextView>(Resource.Id.tab_title).Text = title;
			view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(iconResId);

			var tab = tabLayout.GetTabAt(index);
			tab.SetCustomView(view);
			TabHelper.UpdateTabBadge(tab, badge);
			return tab;
		}
	}
}
