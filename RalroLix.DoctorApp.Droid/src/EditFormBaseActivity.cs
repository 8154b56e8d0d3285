/*
 * One-field edit screen for a single profile section item. OnCreate reads the item model and
 * display extras from the intent and picks the map layout for a practice or the plain layout
 * otherwise. When the layout has a map it sets the map up and loads it asynchronously. The map
 * callbacks keep the practice location in model.ItemAdditionalValue, which Save then sends. Both
 * Save and Remove end in Done on success, which sets an OK result and closes the screen, or in
 * ShowError on failure.
 */
using System.Globalization;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using RalroLix.Droid.Core;
using ServiceStack;
using ServiceStack.Text;

namespace RalroLix.DoctorApp.Droid
{
	/// <summary>
	/// A one-field form for one profile section item (the "ViewModel" extra): saving sends it through
	/// BLL.UpdateOrInsertProfileSectionItem, removing an existing one through BLL.DeleteProfileSectionItem. A
	/// practice also has its place on a map (edit_map_form), given as "latitude,longitude".
	/// </summary>
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class EditFormBaseActivity : BaseActivity, IOnMapReadyCallback, GoogleMap.IOnMapClickListener
	{
		DoctorProfileEditItemViewModel model;
		EditText etValue;
		GoogleMap map;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			// The model comes from JSON written by the profile fragment. The title falls back to a
			// localized text when no DocName extra is given.
			model = JsonSerializer.DeserializeFromString<DoctorProfileEditItemViewModel>(Intent.GetStringExtra("ViewModel"));
			Title = Intent.GetStringExtra("DocName") ?? Globalization.LocalizedString("EditProfile");

			// The practice layout has its own value field. The label, single-line and examples
			// extras are not used on this path.
			if (model.SectionType == DoctorProfileSectionTypes.Practice)
			{
				SetContentView(Resource.Layout.edit_map_form);
				etValue = FindViewById<EditText>(Resource.Id.etMapPOIValue);
			}
			else
			{
				SetContentView(Resource.Layout.edit_form_base);
				etValue = FindViewById<EditText>(Resource.Id.etEntityValue);
				// Defaults to a single line when the extra is missing.
				etValue.SetSingleLine(Intent.GetBooleanExtra("EntityValueSingleLine", true));
				FindViewById<TextView>(Resource.Id.tvEntityTitleLabel).Text = Intent.GetStringExtra("EntityTitleLabel");
				FindViewById<TextView>(Resource.Id.tvEntityExampleValue).Text = Intent.GetStringExtra("EntityExamplesValue");
				if (Intent.GetBooleanExtra("HideEntityExamples", false))
				{
					FindViewById(Resource.Id.tvEntityExampleLabel).Visibility = ViewStates.Gone;
					FindViewById(Resource.Id.tvEntityExampleValue).Visibility = ViewStates.Gone;
				}
			}
			// Fills the value field in either layout.
			etValue.Text = Intent.GetStringExtra("EntityValue");
			var mapView = FindViewById<MapView>(Resource.Id.mapView);
			// The map is set up only when the chosen layout contains a MapView, and its OnCreate
			// has to run before the map is requested.
			if (mapView != null)
			{
				MapsInitializer.Initialize(this);
				mapView.OnCreate(bundle);
				mapView.GetMapAsync(this);
			}

			var btnRemove = FindViewById<Button>(Resource.Id.btnEntityRemove);
			// Remove is shown only in Edit mode, because a new item has no id to delete.
			btnRemove.Visibility = model.Mode == EditMode.Edit ? ViewStates.Visible : ViewStates.Gone;
			btnRemove.Click += (sender, e) => DialogHelper.ShowConfirmDialog(this, null, Globalization.LocalizedString("DeleteItemConfirm"), Remove);
			FindViewById<Button>(Resource.Id.btnSave).Click += (sender, e) => Save();
		}

		void Save()
		{
			ProgressHud.Show(this);
			// ItemAdditionalValue carries the practice location, including any change made by
			// tapping the map.
			BLL.UpdateOrInsertProfileSectionItem(model.SectionType.ToDto(), model.Mode.ToDto(), model.DocId, model.ItemId, etValue.Text, model.ItemAdditionalValue, model.OriginatorUserId)
				.Success(r => Done(Intent.GetStringExtra("SuccessMessage")), true)
				.Error(ShowError, true);
		}

		void Remove()
		{
			ProgressHud.Show(this);
			// A missing ItemId is sent as 0.
			BLL.DeleteProfileSectionItem(model.SectionType.ToDto(), model.DocId, model.ItemId ?? 0)
				.Success(r => Done(null), true)
				.Error(ShowError, true);
		}

		void Done(string message)
		{
			ProgressHud.Dismiss();
			if (!string.IsNullOrEmpty(message))
				Toast.MakeText(this, message, ToastLength.Long).Show();
			// Result.Ok tells a caller waiting for a result that the change went through.
			SetResult(Result.Ok);
			Finish();
		}

		void ShowError(System.Exception ex)
		{
			ProgressHud.Dismiss();
			DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
		}

		public void OnMapReady(GoogleMap googleMap)
		{
			map = googleMap;
			map.SetOnMapClickListener(this);
			// An empty or missing value splits into one part, so no marker is placed. "24.7,46.6"
			// splits into two parts and is shown.
			var at = (model.ItemAdditionalValue ?? "").Split(',');
			if (at.Length == 2)
				ShowLocation(new LatLng(at[0].ToDouble(), at[1].ToDouble()));
		}

		/// <summary>The tapped point becomes the practice's place.</summary>
		public void OnMapClick(LatLng point)
		{
			// InvariantCulture always writes '.' as the decimal point, so the comma stays the only
			// separator that OnMapReady splits on.
			model.ItemAdditionalValue = string.Format(CultureInfo.InvariantCulture, "{0},{1}", point.Latitude, point.Longitude);
			ShowLocation(point);
		}

		void ShowLocation(LatLng point)
		{
			// Moves to the point at zoom 13 and labels the marker with the field's current text.
			map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(point, 13));
			map.AddMarker(new MarkerOptions().SetPosition(point).SetTitle(etValue.Text));
		}
	}
}
