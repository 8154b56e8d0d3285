/*
 * Fragment for the doctor's own profile in edit mode. Each time the fragment resumes it refreshes
 * the profile, which shows any change made in the edit form. Both editing callbacks go through
 * OpenEditForm. It builds a DoctorProfileEditItemViewModel and passes it as JSON, together with
 * display extras, to EditFormBaseActivity.
 */
using System;
using Android.Content;
using Android.Runtime;
using RalroLix.Droid.Core;
using ServiceStack.Text;

namespace RalroLix.DoctorApp.Droid
{
	/// <summary>
	/// The doctor's own profile in edit mode: a tapped item of an editable section, or its add row, opens the edit form
	/// on it; the profile loads again on return.
	/// </summary>
	public class DoctorProfilePersonalEditFragment : DoctorProfileViewFragmentBase
	{
		public override ProfileDisplayMode DisplayMode => ProfileDisplayMode.PersonalEditMode;

		public DoctorProfilePersonalEditFragment()
		{
		}

		public DoctorProfilePersonalEditFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public override void OnResume()
		{
			base.OnResume();
			// Runs on every resume, including the return from the edit form, so a saved or removed
			// item shows up.
			mPtrFrame.AutoRefresh();
		}

		public override void NewItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
		{
			// A new item has no id, value or location yet.
			OpenEditForm(profileSection, EditMode.New, null, null, null);
		}

		public override void ExistingItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
		{
			var practice = sectionItem as PracticeDetailSectionItemViewModel;
			// A practice is edited by its Address and any other item by its Title. Items of any
			// other kind get a null value.
			var value = practice?.Address ?? (sectionItem as DefaultSectionItemViewModel)?.Title;
			// A location is passed only when Latitude is set. For example, Latitude "24.7" with
			// Longitude "46.6" becomes "24.7,46.6".
			OpenEditForm(profileSection, EditMode.Edit, sectionItem.Id, value, string.IsNullOrEmpty(practice?.Latitude) ? null : practice.Latitude + "," + practice.Longitude);
		}

		void OpenEditForm(ProfileSectionViewModel section, EditMode mode, int? itemId, string value, string additionalValue)
		{
			if (!section.IsEditable)
				return;
			var model = new DoctorProfileEditItemViewModel { OriginatorUserId = AppPreferencesHelper.GetInt("UserId"), DocId = DocId, SectionType = section.Type, ItemId = itemId, ItemValue = value, ItemAdditionalValue = additionalValue, Mode = mode };
			var intent = new Intent(Activity, typeof(EditFormBaseActivity));
			intent.PutExtra("ViewModel", JsonSerializer.SerializeToString(model));
			// AboutMe gets a multi-line field and every other section a single line.
			intent.PutExtra("EntityValueSingleLine", section.Type != DoctorProfileSectionTypes.AboutMe);
			intent.PutExtra("EntityTitleLabel", section.EditTitle);
			intent.PutExtra("EntityValue", value);
			intent.PutExtra("EntityExamplesValue", section.ExamplesText);
			// The examples rows are hidden when the section has no ExamplesText.
			intent.PutExtra("HideEntityExamples", string.IsNullOrEmpty(section.ExamplesText));
			StartActivity(intent);
		}
	}
}
