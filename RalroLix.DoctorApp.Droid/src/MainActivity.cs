// The launcher (the splash): its base opens the product tour the first time, the home screen when a doctor is signed in, else sign in.
using Android.App;
using Android.Content.PM;
using Android.OS;
using Java.Lang;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
	[Activity(MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : MainActivityBase
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			ProductTourActivityClass = Class.FromType(typeof(ProductTourActivity));
			SignInActivityClass = Class.FromType(typeof(SignInActivity));
			HomeTabBarActivityClass = Class.FromType(typeof(HomeTabBarActivity));
			base.OnCreate(savedInstanceState);
		}
	}
}
