/*
 * Adapts the shared settings screen for the doctor app: logging out leads to MainActivity, the app
 * type is "DoctorApp", and the payment section is hidden.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SettingsActivity : SettingsActivityBase
    {
        /// <summary>
        /// Set in the constructor, so both values exist before any lifecycle method runs.
        /// </summary>
        public SettingsActivity()
        {
            LogOutActivityClass = Class.FromType(typeof(MainActivity));
            AppType = "DoctorApp";
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            paymentContainer.Visibility = ViewStates.Gone;
        }
    }
}
