/*
 * Tests the start flows: the product tour, sign in, sign up, forgotten password, settings, sign
 * out and the handling of an expired server session. Each test gets its own data folder under
 * App.Home, and Boot starts the doctor app's assembly on that folder as a new emulated device;
 * FirstBoot also clears the remembered user and the tour mark so that the launcher behaves as on a
 * first install. One test runs the AndroidHost program several times as a separate process on the
 * same folder to check what survives a restart. Backend data comes from App.State, which the tests
 * read and sometimes extend.
 */
using System;
using System.IO;
using System.Linq;
using AndroidHost;
using RalroLix.Droid.Core;
using Xunit;

namespace RalroLix.Tests
{
	/// <summary>The start's jobs, from the launcher on: product tour, sign in, sign up, forgot password, settings and sign out.</summary>
	public class StartTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets a new folder named by a
		/// GUID.
		/// </summary>
		string data = Directory.CreateDirectory(Path.Combine(App.Home, Guid.NewGuid().ToString("N"))).FullName;

		/// <summary>
		/// Loads the app assembly by name and boots a device on this test's folder; booting again
		/// on the same folder acts like restarting the app.
		/// </summary>
		AndroidDevice Boot() => AndroidDevice.Boot(System.Reflection.Assembly.Load("RalroLix.DoctorApp.Droid"), data);

		/// <summary>A first start: the app keeps one preferences object for the whole process (AppPreferencesHelper), so the user and the tour's mark are forgotten first.</summary>
		AndroidDevice FirstBoot()
		{
			// Makes sure an application has booted before the preference keys are removed.
			if (MainApplicationBase.GlobalContext == null)
				Boot();
			foreach (var key in new[] { "UserId", "UserName", ProductTourActivityBase.TourSeenPreferenceKey })
				AppPreferencesHelper.Remove(key);
			// Also clears the in-memory user, a static value that would otherwise survive the next
			// boot within the same process.
			CurrentUser.Meta = null;
			return Boot();
		}

		/// <summary>A first start past the tour, at sign in.</summary>
		AndroidDevice AtSignIn()
		{
			var device = FirstBoot();
			// skip leaves the tour at once.
			device.Run("tap skip");
			return device;
		}

		/// <summary>
		/// App.SignIn finishes signing in on that device and returns it.
		/// </summary>
		AndroidDevice SignedIn() => App.SignIn(AtSignIn());

		[Fact]
		public void ProductTourPagesThroughItsFiveImagesOnceThenSignIn()
		{
			var device = FirstBoot();
			Assert.Contains("page 0 of 5", device.Screen());
			// Four taps move from page 0 to page 4, the last of five, which has no next button.
			App.Run(device, "tap next", "tap next", "tap next", "tap next");
			var last = device.Screen();
			Assert.Contains("page 4 of 5", last);
			Assert.DoesNotContain("next Button", last);
			device.Run("tap done");
			Assert.StartsWith("activity SignInActivity", device.Screen());
			// A new boot skips the tour because it is remembered as seen.
			Assert.StartsWith("activity SignInActivity", Boot().Screen());
		}

		[Fact]
		public void SignInRefusesAnEmptyUserNameOrPasswordAndSendsNothing()
		{
			var device = AtSignIn();
			// Comparing the backend session count before and after shows that no sign-in request
			// was sent.
			var sessions = App.State.Sessions.Count;
			device.Run("tap btnLogin");
			Assert.Contains("\"Please enter your user name.\"", device.Screen());
			// dialog 0 dismisses the alert before the user name is typed.
			App.Run(device, "dialog 0", "type etUserName doctor1", "tap btnLogin");
			Assert.Contains("\"Please enter your password.\"", device.Screen());
			Assert.Equal(sessions, App.State.Sessions.Count);
		}

		[Fact]
		public void AWrongPasswordShowsTheServersError()
		{
			var device = AtSignIn();
			App.Run(device, "type etUserName doctor1", "type etPassword nope", "tap btnLogin");
			var screen = device.Screen();
			Assert.StartsWith("activity SignInActivity", screen);
			Assert.Contains("\"Invalid UserName or Password\"", screen);
		}

		[Fact]
		public void SignInKeepsTheUserSoTheLauncherOpensTheHomeScreen()
		{
			SignedIn();
			Assert.Equal(1, CurrentUser.UserId);
			Assert.Equal("doctor1", CurrentUser.UserName);
			// Booting again goes straight to the home screen because the user was kept.
			Assert.StartsWith("activity HomeTabBarActivity", Boot().Screen());
		}

		/// <summary>The host program started afresh on this test's data folder, given the commands; what it printed.</summary>
		string HostProcess(params string[] commands)
		{
			// Starts dotnet with AndroidHost.dll from the test output folder, using the data
			// folder both as the working directory and as RALROLIX_DATA_DIR.
			var start = new System.Diagnostics.ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll"))
			{ RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = data };
			start.Environment["RALROLIX_DATA_DIR"] = data;
			using var host = System.Diagnostics.Process.Start(start);
			// All commands and a final quit are written at once, one per line, so the host exits
			// when it reaches the end.
			host.StandardInput.Write(string.Join("\n", commands.Append("quit")) + "\n");
			// Reading the output to the end before WaitForExit keeps a full output pipe from
			// blocking the child process.
			var output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return output;
		}

		[Fact]
		public void ARestartKeepsTheServerSessionUntilSignOut()
		{
			HostProcess("tap skip", "type etUserName doctor1", "type etPassword Passw0rd!", "tap btnLogin");
			var again = HostProcess("tab 1", "screen");
			// The host echoes each command after "> ", so the screen printed by the second run
			// must be the home screen showing a consultation from the list tab.
			Assert.Contains("> screen\nactivity HomeTabBarActivity", again);
			Assert.Contains("\"Consultation #1001\"", again);
			Assert.DoesNotContain("SignInActivity", again);
			// A third run signs out, and a fourth then starts at sign in: the session is kept
			// across restarts until sign-out ends it.
			HostProcess("tab 0", "menu action_settings", "tap LogoutRow", "dialog 0");
			Assert.StartsWith("> screen\nactivity SignInActivity", HostProcess("screen"));
		}

		[Fact]
		public void GetTheOtherAppFindsNoStoreOnTheDevice()
		{
			// The emulated device has no store app, so the launch fails with a toast.
			Assert.Contains("toast: Couldn't launch Google Play Store.", AtSignIn().Run("tap tvGetOtherApp"));
		}

		[Fact]
		public void SignUpCreatesAnAccountThatCanSignIn()
		{
			var device = AtSignIn();
			// A unique email keeps reruns from clashing with accounts created earlier.
			var email = "dr" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
			App.Run(device, "tap signupButton", "type etFullNameEnglish Lina Saleh", "type etEmail " + email, "tap btnSignUp");
			// The first attempt, with no gender chosen, is stopped by the form.
			Assert.Contains("\"Please choose your gender.\"", device.Screen());
			// Choosing item 2 in the gender spinner and item 3 in the specialty spinner gives
			// Female and specialty 3, as the stored account shows, and the English full name is
			// split into first and last name.
			App.Run(device, "dialog 0", "item spinnerGender 2", "type etMobile +962790000222", "type etMedicalSchool University of Jordan",
				"item spinnerPrimarySpecialty 3", "type etLicenseNumber JO-555", "type etPassword secret1", "type etConfirmPassword secret1", "tap btnSignUp");
			Assert.Contains("\"Thank you! Your account was created; you can sign in now.\"", device.Screen());
			var account = App.State.Accounts.Single(a => a.Email == email);
			Assert.Equal(("Lina", "Saleh", "Female", 3), (account.FirstName, account.LastName, account.Gender, account.PrimarySpecialtyId));

			device.Run("dialog 0");
			App.Run(device, "type etUserName " + email, "type etPassword secret1", "tap btnLogin");
			Assert.StartsWith("activity HomeTabBarActivity", device.Screen());
		}

		[Fact]
		public void ForgotPasswordResetsItAndTheNewOneSignsIn()
		{
			var user = "reset" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// Adds a doctor account directly to the backend, with an id in a 9000 range above the
			// seeded ids.
			App.State.Accounts.Add(new global::Backend.Account { Id = 9000 + App.State.Accounts.Count, Role = "Doctor", UserName = user, Email = user + "@example.com", Password = "Old1pass", FirstName = "Rami", LastName = "Nasser" });
			var device = AtSignIn();
			App.Run(device, "tap forgotPasswordButton", "type etForgotPasswordEmailAddress " + user, "tap btnForgotPasswordSendVerificationPin");
			Assert.Contains($"\"Enter the 4-digit code we sent to {user}@example.com.\"", device.Screen());
			// The real pin is read from this user's pending reset on the backend.
			var pin = App.State.PasswordResets.Values.Single(r => r.Account.UserName == user).Pin;

			// The wrong pin is chosen to differ from the real one: 1111 when the real pin is 0000,
			// otherwise 0000.
			device.Run("type txt_forgot_password_pin_entry " + (pin == "0000" ? "1111" : "0000"));
			Assert.Contains("\"The code is not correct\"", device.Screen());
			App.Run(device, "dialog 0", "type txt_forgot_password_pin_entry " + pin, "type etForgotPasswordPassword New1pass", "type etForgotPasswordConfirmPassword other",
				"tap btnForgotPasswordChangePassword");
			// Confirmation text that differs from the password is flagged on the field, and
			// correcting it lets the change through.
			Assert.Contains("error=\"The passwords do not match.\"", device.Screen());
			App.Run(device, "type etForgotPasswordConfirmPassword New1pass");
			Assert.Contains("toast: Your password was changed.", device.Run("tap btnForgotPasswordChangePassword"));

			// The old password no longer signs in.
			App.Run(device, "type etUserName " + user, "type etPassword Old1pass", "tap btnLogin");
			Assert.Contains("\"Invalid UserName or Password\"", device.Screen());
			App.Run(device, "dialog 0", "type etPassword New1pass", "tap btnLogin");
			Assert.StartsWith("activity HomeTabBarActivity", device.Screen());
		}

		[Fact]
		public void SettingsSwitchTheLanguageOfTheScreens()
		{
			var device = SignedIn();
			try
			{
				// Settings is started again after the language change so that it is drawn in
				// Arabic.
				App.Run(device, "start SettingsActivity", "tap ArabicRow", "start SettingsActivity");
				var arabic = device.Screen();
				Assert.StartsWith("activity SettingsActivity \"الإعدادات\"", arabic);
				Assert.Contains("\"تسجيل الخروج\"", arabic);
				Assert.Contains("imgViewArabicSettingsCheckmark", arabic);
				// A new boot still shows Arabic, so the choice is stored.
				device = Boot();
				device.Run("start SettingsActivity");
				Assert.StartsWith("activity SettingsActivity \"الإعدادات\"", device.Screen());
				App.Run(device, "tap EnglishRow", "start SettingsActivity");
				Assert.StartsWith("activity SettingsActivity \"Settings\"", device.Screen());
			}
			finally
			{
				// Restores English even when an assertion fails, because the language setting
				// would otherwise carry over into other tests.
				Globalization.ChangeLang(null, null, "en");
			}
		}

		[Fact]
		public void SignOutEndsTheSessionAndForgetsTheUser()
		{
			var device = SignedIn();
			// LogoutRow asks for confirmation first; confirming returns to sign in, clears
			// CurrentUser.Meta, and a new boot also lands on sign in.
			App.Run(device, "start SettingsActivity", "tap LogoutRow");
			Assert.Contains("\"Do you want to sign out?\"", device.Screen());
			device.Run("dialog 0");
			Assert.StartsWith("activity SignInActivity", device.Screen());
			Assert.Null(CurrentUser.Meta);
			Assert.StartsWith("activity SignInActivity", Boot().Screen());
		}

		[Fact]
		public void FeedbackAndTheWebPagesOpenFromSettings()
		{
			var device = SignedIn();
			// Saving an empty form shows the required-field error.
			App.Run(device, "start SettingsActivity", "tap SendFeedbackRow", "tap btnSave");
			Assert.Contains("error=\"This field is required.\"", device.Screen());
			App.Run(device, "type etTitleValue Great app", "type etDetailsValue Works well");
			Assert.Contains("toast: Thank you, we received it.", device.Run("tap btnSave"));
			var feedback = App.State.Feedbacks.Last();
			// The newest feedback entry is stored with type Suggestion and the signed-in user id
			// 1.
			Assert.Equal(("Suggestion", "Great app", "Works well", 1), (feedback.FeedbackType, feedback.Title, feedback.Details, feedback.OriginatorUserAuthid));

			device.Run("tap PrivacyRow");
			Assert.StartsWith("activity WebViewActivity \"Privacy policy\"", device.Screen());
			Assert.Equal("https://www.service.example/DoctorApp/privacy", device.TopActivity.FindViewById<Android.Webkit.WebView>(Resource.Id.webview).Url);
		}

		[Fact]
		public void A401OnALaterCallTakesTheUserBackToSignIn()
		{
			var device = SignedIn();
			// Clearing every backend session makes the next call return 401 even though the app
			// still holds its access key.
			App.State.Sessions.Clear();
			App.Run(device, "start SettingsActivity", "tap ReportProblemRow", "type etTitleValue Crash");
			Assert.Contains("toast: Your session has ended. Please sign in again.", device.Run("tap btnSave"));
			Assert.StartsWith("activity SignInActivity", device.Screen());
			// After the 401, the stored user id reads 0 and the access key is empty.
			Assert.Equal(0, AppPreferencesHelper.GetInt("UserId"));
			Assert.Equal("", new AppPreferences(MainApplicationBase.GlobalContext).GetAccessKey());
		}
	}
}
