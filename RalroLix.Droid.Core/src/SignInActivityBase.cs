// The sign-in screen: user name and password through BLL.Login, the signed-in user kept (CurrentUser, the "UserId"/"UserName" preferences and the session id as the access key), then the home screen.
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	public class SignInActivityBase : AppCompatActivity
	{
		/// <summary>The app's id (the subclass's); BLL.Login takes it.</summary>
		public string AppType { get; set; }
		public Java.Lang.Class SignUpActivityClass { get; set; }
		public Java.Lang.Class HomeTabBarActivityClass { get; set; }

		protected TextView tvNotStakeholder, tvGetOtherApp;
		EditText etUserName, etPassword;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.signin_activity);
			Title = Globalization.LocalizedString("Login");
			etUserName = FindViewById<EditText>(Resource.Id.etUserName);
			etPassword = FindViewById<EditText>(Resource.Id.etPassword);
			tvNotStakeholder = FindViewById<TextView>(Resource.Id.tvNotStakeholder);
			tvGetOtherApp = FindViewById<TextView>(Resource.Id.tvGetOtherApp);

			var login = FindViewById(Resource.Id.btnLogin);
			login.Click += (s, e) => LoginBtn_Clicked(login);
			tvGetOtherApp.Click += (s, e) => GetOtherApp_Clicked(tvGetOtherApp);
			// SignUpActivityClass must be set before this button is tapped;
			// HomeTabBarActivityClass must be set before a login succeeds.
			FindViewById(Resource.Id.signupButton).Click += (s, e) => StartActivity(new Intent(this, SignUpActivityClass));
		}

		public virtual async void LoginBtn_Clicked(View sender)
		{
			var userName = etUserName.Text.Trim();
			var password = etPassword.Text;
			// The user name is trimmed but the password is not, so "  " counts as a missing user
			// name while a password of spaces passes. When both are empty, only "UserNameRequired"
			// is shown because the user name is checked first.
			var missing = userName.Length == 0 ? "UserNameRequired" : password.Length == 0 ? "PasswordRequired" : null;
			if (missing != null)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString(missing));
				return;
			}

			// Disabling the tapped button stops a second login from starting while the await is
			// pending. The finally block turns it back on after success or failure.
			sender.Enabled = false;
			try
			{
				var response = await BLL.Login(AppType, userName, password);
				// The user, the preferences and the access key are all stored before the home
				// screen starts. A failure at any of these steps lands in the catch, and the
				// screen stays open.
				CurrentUser.Init(response.Meta);
				AppPreferencesHelper.Put("UserId", response.UserId);
				AppPreferencesHelper.Put("UserName", response.UserName);
				new AppPreferences(this).SaveAccessKey(response.SessionId);
				Analytics.Track("Signed In");

				var intent = new Intent(this, HomeTabBarActivityClass);
				// NewTask with ClearTask drops the sign-in screen from the back stack, so Back on
				// the home screen does not return here.
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
				StartActivity(intent);
				Finish();
			}
			catch (Exception ex)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
			finally
			{
				sender.Enabled = true;
			}
		}

		/// <summary>
		/// The subclass opens the other app's store page; here the tap is tracked.
		/// </summary>
		public virtual void GetOtherApp_Clicked(View v)
		{
			Analytics.Track("Clicked Get Other App");
		}
	}
}
