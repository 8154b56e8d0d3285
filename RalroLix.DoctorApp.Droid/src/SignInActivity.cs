/*
 * Adapts the shared sign-in screen for the doctor app. After base setup it names the sign-up and
 * home-tab activities and fills two labels with localized text. The login handler defers entirely
 * to the base. The other-app button also opens a store page. The forgot-password button opens the
 * password reset screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Support.V7.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Java.Interop;

using ServiceStack;

using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignInActivity : SignInActivityBase
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // These are assigned after base.OnCreate, so they are not yet set while base.OnCreate
            // runs.
            AppType = "DoctorsApp";
            SignUpActivityClass = Java.Lang.Class.FromType(typeof(SignUpActivity));
            HomeTabBarActivityClass = Java.Lang.Class.FromType(typeof(HomeTabBarActivity));


            tvNotStakeholder.Text = Globalization.LocalizedString("NotADoctor");
            tvGetOtherApp.Text = Globalization.LocalizedString("GetOtherAppTitle");
        }

        public override void LoginBtn_Clicked(View sender)
        {
            base.LoginBtn_Clicked(sender);
        }

        public override void GetOtherApp_Clicked(View v)
        {
            base.GetOtherApp_Clicked(v);
            try
            {
                // If no activity handles the market scheme, StartActivity throws
                // ActivityNotFoundException and the catch shows a toast instead.
                Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.examplevendor.RalroLix.userapp.droid");
                Intent intent = new Intent(Intent.ActionView, uri);
                this.StartActivity(intent);
            }
            catch(Exception)
            {
                Toast.MakeText(this, "Couldn't launch Google Play Store.", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Export exposes the method to Java by this name, as an android:onClick attribute in a
        /// layout needs.
        /// </summary>
        [Export("ForgotPasswordBtn_Clicked")]
        public void ForgotPasswordBtn_Clicked(View sender)
        {
            // The two toggles are paired, so the button ends in the same enabled state it started
            // in.
            sender.Enabled = !sender.Enabled;
            Intent i = new Intent(this, typeof(ForgotPasswordBaseActivity));
            StartActivity(i);
            sender.Enabled = !sender.Enabled;
        }
    }
}
