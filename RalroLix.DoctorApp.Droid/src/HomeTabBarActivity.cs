/*
 * Builds the doctor app's home screen on a shared base activity as four tabs: profile settings,
 * clinic home list, notifications and doctor browser. On create it flags the VoIP manager as a
 * contact-center agent. On every resume it recreates the floating call button. Tab icons and pager
 * pages are declared in the same sequence with the same localized titles.
 */
using System;
using Android.App;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(Theme = "@style/RalroLixMaterialTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    public class HomeTabBarActivity : HomeTabBarActivityBase
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // The flag is set only after base.OnCreate returns, so base setup runs before it
            // changes.
            VoIPManager.isContactCenterAgent = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A call left running (minimized) is reached again through its floating button.
            VoIPManager.CreateNewFloatingButton(this);
        }

        protected override void SetupTabIcons()
        {
            // Only the first three tabs are kept in fields; the fourth is configured but its
            // result is not stored.
            tab1 = ConfigureTab(0, Globalization.LocalizedString(Resource.String.HJSettingsTabName), Resource.Drawable.settings, 0);
            tab2 = ConfigureTab(1, Globalization.LocalizedString(Resource.String.HJHomeListTabName), Resource.Drawable.home_icn, 0);
            tab3 = ConfigureTab(2, Globalization.LocalizedString(Resource.String.HJNotificationTabName), Resource.Drawable.notification_icn, 0);
            ConfigureTab(3, Globalization.LocalizedString(Resource.String.FindDocTabTitle), Resource.Drawable.icon_tab_bar_find_a_doctor, 0);
        }
        protected override void SetupViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            ViewPagerAdapter<Android.Support.V4.App.Fragment> pagerAdapter = new ViewPagerAdapter<Android.Support.V4.App.Fragment>(SupportFragmentManager);

            // Pages are added in the same order as the tabs in SetupTabIcons, so page k carries
            // the same title as tab k.
            pagerAdapter.AddFragment(new DoctorProfilePersonalViewFragment(), 1, new Java.Lang.String(Globalization.LocalizedString(Resource.String.HJSettingsTabName)));
            pagerAdapter.AddFragment(new ClinicHomeListFragment(), 2, new Java.Lang.String(Globalization.LocalizedString(Resource.String.HJHomeListTabName)));
            pagerAdapter.AddFragment(new NotificationListFragment(), 3, new Java.Lang.String(Globalization.LocalizedString(Resource.String.HJNotificationTabName)));
            pagerAdapter.AddFragment(new DoctorBrowserFragment(), 4, new Java.Lang.String(Globalization.LocalizedString(Resource.String.FindDocTabTitle)));

            // The first call installs this adapter; later calls keep the installed one and only
            // ask it to refresh, leaving the new pagerAdapter unused.
            if (viewPager.Adapter == null)
                viewPager.Adapter = pagerAdapter;
            else
                viewPager.Adapter.NotifyDataSetChanged();
        }
    }
}
