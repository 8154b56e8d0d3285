/*
 * Shows the doctor's availability statuses as a radio list and saves the chosen one as a worker
 * activity. selectedId is the one piece of state shared by the row callback, the item click and
 * Save. A tap sets it and redraws the list, so only the tapped row stays checked. Save shows a
 * progress overlay, then closes the screen on success or shows an alert on error.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;
using ServiceStack;
using ServiceStack.Text;

namespace RalroLix.DoctorApp.Droid
{
	/// <summary>
	/// The availability statuses ("ViewModel", JSON) with the current one ("OldStatusId") checked; saving the picked one
	/// sets the contact-centre worker's activity it stands for: online and taking consultations is idle (available),
	/// online only is busy, else offline.
	/// </summary>
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class ChangeStatusActivity : BaseActivity
	{
		List<AvailabilityStatusTypeDto> statuses;
		int selectedId;
		GenericAdapter<AvailabilityStatusTypeDto> adapter;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SetContentView(Resource.Layout.change_status_activity);
			Title = Globalization.LocalizedString("ChangeStatus");

			// A missing extra or a JSON null becomes an empty list, so the adapter and Find below
			// never get null.
			statuses = JsonSerializer.DeserializeFromString<List<AvailabilityStatusTypeDto>>(Intent.GetStringExtra("ViewModel")) ?? new List<AvailabilityStatusTypeDto>();
			// Defaults to 0, so no row starts checked unless some status has Id 0.
			selectedId = Intent.GetIntExtra("OldStatusId", 0);

			var list = FindViewById<ListView>(Resource.Id.list);
			// The radio is neither clickable nor focusable, so a tap goes to the ListView's
			// ItemClick instead of toggling the button by itself.
			adapter = new GenericAdapter<AvailabilityStatusTypeDto>(statuses, convertView => new RadioButton(this) { Clickable = false, Focusable = false }, (convertView, parent, status) =>
			{
				var radio = (RadioButton)convertView;
				radio.Text = Globalization.isArabic ? status.StatusTitleDoctor_ar : status.StatusTitleDoctor;
				// Checked is worked out again on every bind, so a recycled row never keeps another
				// row's state.
				radio.Checked = status.Id == selectedId;
				return radio;
			});
			list.Adapter = adapter;
			list.ItemClick += (sender, e) =>
			{
				selectedId = statuses[e.Position].Id;
				adapter.NotifyDataSetChanged();
			};

			FindViewById<Button>(Resource.Id.btnCancel).Click += (sender, e) => Finish();
			FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => Save();
		}

		void Save()
		{
			var status = statuses.Find(s => s.Id == selectedId);
			// If no status matches, for example when nothing was picked and OldStatusId was 0,
			// saving does nothing.
			if (status == null)
				return;
			var activity = !status.FlagWithOnlineIcon ? ActivityStatus.Offline : status.AcceptsNewConsults ? ActivityStatus.Idle : ActivityStatus.Busy;
			ProgressHud.Show(this);
			// The second argument is true only for Offline.
			BLL.UpdateWorkerActivityStatus(activity, activity == ActivityStatus.Offline).Success(r =>
			{
				ProgressHud.Dismiss();
				Finish();
			}, true).Error(ex =>
			{
				ProgressHud.Dismiss();
				DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}, true);
		}
	}
}
