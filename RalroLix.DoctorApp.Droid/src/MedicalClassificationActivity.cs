// The doctor classifies a consultation that ended ("ConsultationId" extra): a primary classification, one of its secondary ones, or a text of its own, sent with BLL.SubmitConsultationClassification; the result carries the titles ("primaryClassification", "secondaryClassifications", "otherClassification").
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
	/// <summary>
	/// The screen only closes through Finish. It does so with Result.Ok after a confirmed submit,
	/// or through cancel or back when cancellable. Spinner row 0 is always the prompt, so row n
	/// maps to item n-1 of the matching list.
	/// </summary>
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class MedicalClassificationActivity : AppCompatActivity
	{
		/// <summary>
		/// Falls back to 0 when the extra is missing; it is sent unchanged as the request Id.
		/// </summary>
		int consultationId;
		/// <summary>
		/// Defaults to true. When false, the cancel button is hidden and OnBackPressed ignores
		/// back.
		/// </summary>
		bool cancellable;
		/// <summary>
		/// Filled once in OnCreate. Row 3 of spinnerPrimary is primaries[2], because Choices puts
		/// the prompt at row 0.
		/// </summary>
		List<MedicalClassificaitonDto> primaries = new List<MedicalClassificaitonDto>();
		/// <summary>
		/// Replaced on every primary pick. When empty, Submit requires the free text instead of a
		/// secondary.
		/// </summary>
		List<MedicalClassificaitonDto> secondaries = new List<MedicalClassificaitonDto>();
		Spinner spinnerPrimary, spinnerSecondary;
		EditText etOther;

		protected override async void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.consultation_classification_activity);
			Title = Globalization.LocalizedString("Classification");
			consultationId = Intent.GetIntExtra("ConsultationId", 0);
			cancellable = Intent.GetBooleanExtra("Cancellable", true);
			spinnerPrimary = FindViewById<Spinner>(Resource.Id.spinnerPrimaryClassification);
			spinnerSecondary = FindViewById<Spinner>(Resource.Id.spinnerSecondaryClassification);
			etOther = FindViewById<EditText>(Resource.Id.etOtherClassification);
			var cancel = FindViewById<Button>(Resource.Id.btnCancelMedicalClassification);
			cancel.Visibility = cancellable ? ViewStates.Visible : ViewStates.Gone;
			cancel.Click += (sender, e) => Finish();
			FindViewById<Button>(Resource.Id.btnSubmitMedicalClassification).Click += (sender, e) => Submit();
			// Picking row 0 (the prompt) clears the secondaries without calling the server.
			spinnerPrimary.ItemSelected += (sender, e) => LoadSecondaries(e.Position);

			try
			{
				ProgressHud.Show(this);
				// A null Result keeps the empty list, so the spinner shows just the prompt.
				primaries = (await BLL.GetConsultationPrimaryClassifications()).Result ?? primaries;
				spinnerPrimary.Adapter = Choices(primaries, "PrimaryClassificationItemEmpty");
			}
			catch (Exception ex)
			{
				DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}
			finally
			{
				ProgressHud.Dismiss();
			}
			// Runs after loading, whether it failed or not. The secondary row stays hidden until a
			// primary with secondaries is picked.
			SetSecondaryVisible(false);
		}

		/// <summary>Leaving without classifying only when the chat allows it.</summary>
		public override void OnBackPressed()
		{
			// When not cancellable, back is swallowed, so a successful submit is the only way out.
			if (cancellable)
				base.OnBackPressed();
		}

		/// <summary>The titles in the app's language, after the row shown while nothing is picked.</summary>
		ArrayAdapter<string> Choices(List<MedicalClassificaitonDto> items, string emptyItem)
		{
			// The prompt takes row 0, so each title's row is its list index plus one. Arabic
			// titles are used when the app is in Arabic.
			var titles = new List<string> { Globalization.LocalizedString(emptyItem) };
			titles.AddRange(items.Select(c => Globalization.isArabic ? c.Title_ar : c.Title));
			return new ArrayAdapter<string>(this, Resource.Layout.spinner_center_item, titles);
		}

		async void LoadSecondaries(int position)
		{
			// Reset first, so a prompt pick or a failed load leaves no secondaries from the
			// previous primary.
			secondaries = new List<MedicalClassificaitonDto>();
			if (position > 0)
			{
				try
				{
					ProgressHud.Show(this);
					// Position 2 loads the secondaries of primaries[1]. A null Result keeps the
					// empty list.
					secondaries = (await BLL.GetConsultationSecondaryClassifications(primaries[position - 1].Id)).Result ?? secondaries;
				}
				catch (Exception ex)
				{
					DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
				}
				finally
				{
					ProgressHud.Dismiss();
				}
			}
			// Set even when empty, which resets the secondary choice to its prompt.
			spinnerSecondary.Adapter = Choices(secondaries, "SecondaryClassificationItemEmpty");
			SetSecondaryVisible(secondaries.Count > 0);
		}

		void SetSecondaryVisible(bool visible)
		{
			var state = visible ? ViewStates.Visible : ViewStates.Gone;
			FindViewById(Resource.Id.tvSecondaryClassification).Visibility = state;
			spinnerSecondary.Visibility = state;
		}

		/// <summary>
		/// A primary classification is required; then one of its secondary ones when it has any, else the text of
		/// the doctor's own.
		/// </summary>
		void Submit()
		{
			// Row 0 means nothing picked, which gives a null primary.
			var primary = spinnerPrimary.SelectedItemPosition > 0 ? primaries[spinnerPrimary.SelectedItemPosition - 1] : null;
			// A secondary counts only when the list has items and a real row is picked.
			var secondary = secondaries.Count > 0 && spinnerSecondary.SelectedItemPosition > 0 ? secondaries[spinnerSecondary.SelectedItemPosition - 1] : null;
			// Trimmed, and sent even when a secondary was chosen.
			var other = etOther.Text.Trim();
			string error = null;
			// Checked in order and the first failure wins. For example, a primary with two
			// secondaries and none picked gives SecondaryClassificationReqVal, whatever the free
			// text holds.
			if (primary == null)
				error = "PrimaryClassificationReqVal";
			else if (secondaries.Count > 0 && secondary == null)
				error = "SecondaryClassificationReqVal";
			else if (secondaries.Count == 0 && other.Length == 0)
				error = "OtherClassificationReqVal";
			if (error != null)
			{
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString(error));
				return;
			}

			// The server call runs only after the doctor confirms.
			DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("Confirm"), Globalization.LocalizedString("SubmitClassificationConfirmMsg"), async () =>
			{
				try
				{
					ProgressHud.Show(this);
					// A missing secondary is sent as id 0.
					await BLL.SubmitConsultationClassification(new SubmitConsultationClassification
					{
						Id = consultationId,
						PrimaryClassificationId = primary.Id,
						SecondaryClassificationId = secondary?.Id ?? 0,
						ClassificationOtherReasonDetails = other
					});
					// The HUD is dismissed here and again in catch, since there is no finally.
					ProgressHud.Dismiss();
					var data = new Intent();
					data.PutExtra("primaryClassification", Globalization.isArabic ? primary.Title_ar : primary.Title);
					// Null when no secondary was chosen, so the caller can tell the two cases
					// apart.
					data.PutExtra("secondaryClassifications", secondary == null ? null : Globalization.isArabic ? secondary.Title_ar : secondary.Title);
					data.PutExtra("otherClassification", other);
					SetResult(Result.Ok, data);
					Finish();
				}
				catch (Exception ex)
				{
					ProgressHud.Dismiss();
					DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
				}
			});
		}
	}
}
