// The launcher's base: keeps the app's version for the server's headers, then opens the product tour the first time, the home screen when a user is signed in, else sign in. TestFairyEnabled turns on TestFairy session logging and console output of Logger.
using Android.Content;
using Android.OS;
using Android.Support.V7.App;

namespace RalroLix.Droid.Core
{
	public partial class MainActivityBase : AppCompatActivity
	{
		public static bool TestFairyEnabled = false;

		/// <summary>The app's screens, set by the subclass before base.OnCreate.</summary>
		public Java.Lang.Class ProductTourActivityClass { get; set; }
		public Java.Lang.Class SignInActivityClass { get; set; }
		public Java.Lang.Class HomeTabBarActivityClass { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.splash_activity);
			AppPreferencesHelper.Put("X-ClientVersion", PackageManager.GetPackageInfo(PackageName, 0).VersionName);

			var next = AppPreferencesHelper.Get(ProductTourActivityBase.TourSeenPreferenceKey) != "1" ? ProductTourActivityClass
				: AppPreferencesHelper.GetInt("UserId") != 0 ? HomeTabBarActivityClass : SignInActivityClass;
			StartActivity(new Intent(this, next));
			Finish();
		}
	}
}
