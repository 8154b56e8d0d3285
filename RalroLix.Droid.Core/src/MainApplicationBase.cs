// The app singleton shared by the apps: global context, saved language, push registration, and the forced sign-in after a 401.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	public abstract class MainApplicationBase : Application
	{
		public static Context GlobalContext { get; private set; }

		public static MainApplicationBase App { get; private set; }

		/// <summary>The app's consultation chat screen, opened from notifications.</summary>
		public Java.Lang.Class ConsultationChatActivityClass { get; set; }

		/// <summary>The app's sign-in screen, shown when the session has expired.</summary>
		public Java.Lang.Class LoginActivityClass { get; set; }

		public abstract string SNSPlatformApplicationArn { get; }

		public abstract string[] PushNotificationChannels { get; }

		protected MainApplicationBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public override void OnCreate()
		{
			base.OnCreate();
			GlobalContext = this;
			App = this;

			var language = AppPreferencesHelper.Get(Globalization.LanguagePreferenceKey);
			if (!string.IsNullOrEmpty(language))
				Globalization.ChangeLang(this, this, language);

			AndroidPieGCMRegistrationIntentService.RunIntentInService(this);
		}

		/// <summary>
		/// A call rang the device's phone: brings the call screen to the front.
		/// </summary>
		public virtual void OnIncomingVoiceCallReceived(TwilioCallEventArgs e)
		{
			var intent = new Intent(this, typeof(VoiceCallActivity));
			intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ReorderToFront);
			StartActivity(intent);
		}

		/// <summary>
		/// Forgets the signed-in user on this device: its facts, its preferences and the kept server session.
		/// </summary>
		public void ForgetUser()
		{
			CurrentUser.Meta = null;
			AppPreferencesHelper.Remove("UserId");
			AppPreferencesHelper.Remove("UserName");
			new AppPreferences(this).SaveAccessKey("");
		}

		/// <summary>
		/// Forgets the signed-in user and opens the sign-in screen as a new task, showing msg.
		/// </summary>
		public void ForceManualLogin(string msg)
		{
			ForgetUser();
			new Handler(Looper.MainLooper).Post(() =>
			{
				var intent = new Intent(this, LoginActivityClass);
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
				StartActivity(intent);
				Toast.MakeText(this, msg, ToastLength.Long).Show();
			});
		}
	}
}
