// The settings screen: sign out, English/Arabic, the support, privacy and terms pages (WebViewActivity), report a problem and send feedback (FeedbackFormActivity), the app's version.
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// LogOutActivityClass and AppType are read only when a row is tapped: Restart needs the first,
	/// while OpenPage and OpenFeedbackForm need the second.
	/// </summary>
	public class SettingsActivityBase : AppCompatActivity
	{
		/// <summary>The web pages of the settings rows, one set an app (AppType).</summary>
		const string PagesAddress = "https://www.service.example/{0}/{1}";

		/// <summary>The screen the app restarts at after signing out or switching the language.</summary>
		public Java.Lang.Class LogOutActivityClass { get; set; }
		public string AppType { get; set; }
		protected View paymentContainer;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.settings_activity);
			Title = Globalization.LocalizedString("SettingsNavTitle");
			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
			paymentContainer = FindViewById(Resource.Id.paymentContainer);

			// Exactly one checkmark shows, chosen by the active locale. Invisible rather than Gone
			// keeps the hidden checkmark's space in its row.
			FindViewById(Resource.Id.imgViewEnglishSettingsCheckmark).Visibility = Globalization.isArabic ? ViewStates.Invisible : ViewStates.Visible;
			FindViewById(Resource.Id.imgViewArabicSettingsCheckmark).Visibility = Globalization.isArabic ? ViewStates.Visible : ViewStates.Invisible;
			// Shows the version name that MainActivityBase saves under X-ClientVersion at every
			// launch.
			FindViewById<TextView>(Resource.Id.tvVersionInfo).Text = string.Format("{0} {1}", Globalization.LocalizedString("ApplicationName"), AppPreferencesHelper.Get("X-ClientVersion"));

			// Sign-out runs only after the user confirms in the dialog.
			FindViewById(Resource.Id.LogoutRow).Click += (s, e) =>
				DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("SettingsLogOut"), Globalization.LocalizedString("LogOutConfirm"), LogOut);
			FindViewById(Resource.Id.EnglishRow).Click += (s, e) => SwitchLanguage("en");
			FindViewById(Resource.Id.ArabicRow).Click += (s, e) => SwitchLanguage("ar");
			FindViewById(Resource.Id.SupportRow).Click += (s, e) => OpenPage("SettingsSupport", "support");
			FindViewById(Resource.Id.PrivacyRow).Click += (s, e) => OpenPage("SettingsPrivacyPolicy", "privacy");
			FindViewById(Resource.Id.TermsAndConditionsRow).Click += (s, e) => OpenPage("SettingsTermsAndConditions", "terms");
			FindViewById(Resource.Id.ReportProblemRow).Click += (s, e) => OpenFeedbackForm("ReportProblem", "SettingsReportProblem", "ReportProblemSubjectTextViewLabel");
			FindViewById(Resource.Id.SendFeedbackRow).Click += (s, e) => OpenFeedbackForm("Suggestion", "SettingsFeedback", "SuggestionSubjectTextViewLabel");
		}

		/// <summary>
		/// Ends the server session (a failure is only logged: the device forgets the user anyway) and restarts the app.
		/// </summary>
		async void LogOut()
		{
			try
			{
				await BLL.Logout();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
			// Runs whether or not the server call succeeded, so the device is always signed out
			// locally.
			MainApplicationBase.App.ForgetUser();
			Analytics.Track("Signed Out");
			Restart();
		}

		/// <summary>
		/// The screens are made again from the start, so they show the new language's strings.
		/// </summary>
		void SwitchLanguage(string langId)
		{
			// Tapping the language already in use does nothing, which avoids a needless restart.
			if (Globalization.ActiveLocaleId == langId)
				return;
			// ChangeLang also saves langId in the preferences, which MainApplicationBase applies
			// again at the next start.
			Globalization.ChangeLang(this, BaseContext, langId);
			Restart();
		}

		void Restart()
		{
			var intent = new Intent(this, LogOutActivityClass);
			// ClearTask drops every screen of the task, so Back cannot reach a screen of the
			// signed-out user or one built in the old language.
			intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
			StartActivity(intent);
			Finish();
		}

		void OpenPage(string titleKey, string page)
		{
			var intent = new Intent(this, typeof(WebViewActivity));
			intent.PutExtra("Title", Globalization.LocalizedString(titleKey));
			intent.PutExtra("Url", string.Format(PagesAddress, AppType, page));
			StartActivity(intent);
		}

		void OpenFeedbackForm(string feedbackType, string titleKey, string subjectLabelKey)
		{
			// GetDeviceInfo builds a new dictionary on each call, so adding AppType below changes
			// only this request's Meta.
			var viewModel = new SubmitFeedbackRequest
			{
				OriginatorUserAuthid = CurrentUser.UserId,
				FeedbackType = feedbackType,
				Meta = DeviceHelper.GetDeviceInfo()
			};
			// The indexer adds the key, or overwrites it if it is already there.
			viewModel.Meta["AppType"] = AppType;

			var intent = new Intent(this, typeof(FeedbackFormActivity));
			intent.PutExtra("Title", Globalization.LocalizedString(titleKey));
			intent.PutExtra("Reason", Globalization.LocalizedString(subjectLabelKey));
			intent.PutExtra("DetailsLabel", Globalization.LocalizedString("ComplaintTextViewLabel"));
			intent.PutExtra("DetailsHint", Globalization.LocalizedString("ComplaintTextViewPlaceholder"));
			intent.PutExtra("SuccessMessage", Globalization.LocalizedString("Thanks"));
			// The request travels to the form as a JSON string, since an intent extra cannot hold
			// the object itself.
			intent.PutExtra("ViewModel", viewModel.ToJson());
			StartActivity(intent);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Only the action bar's up arrow is handled here, and it just closes the screen; other
			// items go to the base class.
			if (item.ItemId != Android.Resource.Id.Home)
				return base.OnOptionsItemSelected(item);
			Finish();
			return true;
		}
	}
}
