// The feedback form: a SubmitFeedbackRequest (the "ViewModel" extra, JSON) gets its title (typed, or one of the "RadioButtonTitles" picked from a list) and details, and goes to BLL.SubmitFeedback.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// The form is locked to portrait.
	/// </summary>
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class FeedbackFormActivity : AppCompatActivity
	{
		SubmitFeedbackRequest viewModel;
		IList<string> options;
		EditText etTitle, etDetails;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.feedback_form_base);
			Title = Intent.GetStringExtra("Title");
			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
			viewModel = Intent.GetStringExtra("ViewModel").FromJson<SubmitFeedbackRequest>();
			// When this extra is absent, options is null and the title is typed freely.
			options = Intent.GetStringArrayListExtra("RadioButtonTitles");

			FindViewById<TextView>(Resource.Id.tvTitleLabel).Text = Intent.GetStringExtra("Reason");
			FindViewById<TextView>(Resource.Id.tvDetailsLabel).Text = Intent.GetStringExtra("DetailsLabel");
			etTitle = FindViewById<EditText>(Resource.Id.etTitleValue);
			etDetails = FindViewById<EditText>(Resource.Id.etDetailsValue);
			etDetails.Hint = Intent.GetStringExtra("DetailsHint");
			if (options != null)
			{
				// With options, the title field takes no focus, so no keyboard appears; a tap
				// opens the list instead.
				etTitle.Focusable = false;
				etTitle.Click += (s, e) => PickOption();
			}
			var send = FindViewById(Resource.Id.btnSave);
			send.Click += (s, e) => Submit(send);
		}

		void PickOption()
		{
			new Android.Support.V7.App.AlertDialog.Builder(this)
				.SetTitle(Intent.GetStringExtra("Reason"))
				.SetItems(options.ToArray(), (s, e) => etTitle.Text = options[e.Which])
				.Show();
		}

		async void Submit(View sender)
		{
			viewModel.Title = etTitle.Text.Trim();
			viewModel.Details = etDetails.Text.Trim();
			// The title is checked after trimming, so a title of only spaces counts as empty and
			// nothing is sent.
			if (viewModel.Title.Length == 0)
			{
				etTitle.Error = Globalization.LocalizedString("GeneralReqVal");
				return;
			}
			etTitle.Error = null;

			// The button stays disabled while the request runs, so a second tap cannot send the
			// form twice.
			sender.Enabled = false;
			try
			{
				await BLL.SubmitFeedback(viewModel);
				Toast.MakeText(this, Intent.GetStringExtra("SuccessMessage"), ToastLength.Long).Show();
				// Only a successful submit closes the form; on failure it stays open, keeping what
				// was typed.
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

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The Up arrow closes the form without sending anything.
			if (item.ItemId != Android.Resource.Id.Home)
				return base.OnOptionsItemSelected(item);
			Finish();
			return true;
		}
	}
}
