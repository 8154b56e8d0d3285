/*
 * Shows one medical category as a header with a localized title and icon, a three-column grid of
 * at most nine doctors, and a "See all" button. OnCreate reads the category, as JSON, and two
 * activity class names from the fragment arguments. OnCreateView finds the views and wires the
 * button, and OnActivityCreated fills the header and calls BindData. Tapping a doctor reaches
 * OnClick, which opens the doctor profile activity; the button opens the category detail activity.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ImageViews.Rounded;
using ServiceStack.Text;
using DroidCoreResource = RalroLix.Droid.Core.Resource;

namespace RalroLix.Droid.Core
{
	public class MedicalCategoryListFragmentBase : Android.Support.V4.App.Fragment, IOnViewHolderClick
	{
		#region Properties
			protected LinearLayout mContentContainer;
			/// <summary>
			/// Capped doctor list that backs the adapter and that OnClick indexes by position, so
			/// grid positions map straight to these items.
			/// </summary>
			private List<DoctorListingDto> tableItems = new List<DoctorListingDto>();
			private GenericRecyclerViewAdapter<DoctorListingDto> mAdapter; 

			public MedicalCategoryDto ViewModel;
			/// <summary>
			/// Java class name that OnClick turns into a class with Class.ForName to start the
			/// profile activity.
			/// </summary>
			public string DoctorProfileClassType;
			public string CategoryDetailClassType;
		#endregion

		#region Controls
			private RecyclerView mRecyclerView;
			private LinearLayout HeaderContainer;
			private TextView HeaderTitle;
			private ImageView HeaderIcon;
			public Button FooterBtnSeeAll;
			private View RootView;
		#endregion

		#region Events
			public delegate void SeeAllClicked(int CategoryId, string CategoryTitle);
			public event SeeAllClicked OnSeeAllClicked;
			public delegate void DoctorProfileClicked(int DocId, string DocName);
			public event DoctorProfileClicked OnDoctorProfileClicked;
		#endregion

		#region Constructors
			public MedicalCategoryListFragmentBase()
			{
				
			}
			public MedicalCategoryListFragmentBase(MedicalCategoryDto medicalCategory)
	        {
	            	
			}
		#endregion

		#region Overrides
			public override void OnCreate(Bundle savedInstanceState)
	        {
	            base.OnCreate(savedInstanceState);
	
	            // Arguments must hold a "ViewModel" JSON string; if it is missing or the JSON has
	            // no Doctors list, the Count check below throws.
	            var modelString= Arguments.GetString("ViewModel");
				ViewModel = JsonSerializer.DeserializeFromString<MedicalCategoryDto>(modelString);
				CategoryDetailClassType = Arguments.GetString("CategoryDetailClassType");
				DoctorProfileClassType = Arguments.GetString("DoctorProfileClassType");

				// This is the same list object as ViewModel.Doctors, so trimming it also trims the
				// view model's list. With 14 doctors, RemoveRange(9, 5) leaves 9, filling three
				// rows of the three-column grid.
				tableItems = ViewModel.Doctors;
				if (tableItems.Count > 9)
				{
					tableItems.RemoveRange(9, tableItems.Count - 9);
				}
			}

			public virtual void OnClick(View view, int position)
			{
				try
				{
					// A bad position, or a class name that Class.ForName cannot resolve, throws
					// here or below and is only logged, so the tap does nothing.
					var doctor = tableItems[position];
					var DocId = doctor.Id;
		            // The last argument is false here but true when the grid cell binds the name,
		            // so the title passed to the profile screen can differ from the grid text.
		            var DocName = Globalization.GetLocalizedDoctorName(doctor.FirstName, doctor.FirstName_ar, doctor.LastName, doctor.LastName_ar, doctor.Id, doctor.PrimarySpecialtyId, doctor.DesignateAsDoctor, false);

		            var classType = Java.Lang.Class.ForName(DoctorProfileClassType);
					var intent = new Intent(Context, classType);
					// The profile activity reads these two extras by the keys "DocId" and
					// "DocName".
					intent.PutExtra("DocId", DocId);
					intent.PutExtra("DocName", DocName);
					StartActivity(intent);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	        {
	            RootView = inflater.Inflate(Resource.Layout.medicalcategoryhome_fragment, container, false);

	            mRecyclerView = RootView.FindViewById<RecyclerView>(Resource.Id.recyclerView);
	            HeaderContainer = RootView.FindViewById<LinearLayout>(Resource.Id.HeaderContainer);
	            HeaderTitle = RootView.FindViewById<TextView>(Resource.Id.tvHeaderTitle);
	            HeaderIcon = RootView.FindViewById<ImageView>(Resource.Id.imgViewHeaderIcon);
	            FooterBtnSeeAll = RootView.FindViewById<Button>(Resource.Id.btnSeeAll);

	            FooterBtnSeeAll.Text = Globalization.LocalizedString("SeeAll");
	            // Unlike OnClick, this handler has no try/catch, so an unresolvable
	            // CategoryDetailClassType throws out of the click.
	            FooterBtnSeeAll.Click += (sender, e) =>
	            {
					var CategoryId = ViewModel.Id;
					var CategoryTitle = Globalization.isArabic ? ViewModel.Title_ar : ViewModel.Title;

					var classType = Java.Lang.Class.ForName(CategoryDetailClassType);
					var intent = new Intent(Context, classType);
					intent.PutExtra("CategoryId", CategoryId);
					intent.PutExtra("CategoryTitle", CategoryTitle);
					StartActivity(intent);
				};

				return RootView;
			}

			public override void OnActivityCreated(Bundle savedInstanceState)
	        {
	            base.OnActivityCreated(savedInstanceState);

				try
	            {
	                // Runs after OnCreateView, so the header views are already found.
	                HeaderTitle.Text = Globalization.isArabic ? ViewModel.Title_ar : ViewModel.Title;
	                // Turns the icon name into a drawable name, e.g. "Heart-Care" becomes
	                // "heart_care_section". Any exception here, such as a null Icon, is logged,
	                // and BindData is then skipped.
	                HeaderIcon.SetImageDrawable(Globalization.GetDrawable(ViewModel.Icon.ToLower().Replace("-", "_") + "_section"));
	                BindData();
	            }
	            catch (Exception ex)
				{
					Logger.LogException(ex);
				}
			}
		#endregion

		#region Event Handlers
			/// <summary>
			/// The first call builds the adapter and attaches it. Later calls, once the
			/// RecyclerView already has an adapter, swap in tableItems and refresh the whole grid.
			/// </summary>
			public void BindData()
			{
				try
				{
					var ctx = Activity;
					// A new three-column layout manager is set on every call, including refreshes.
					var layoutManager = new RalroLixGridLayoutManager(Context, 3);
					mRecyclerView.SetLayoutManager(layoutManager);

					if (mRecyclerView.GetAdapter() == null)
					{
						// Passes the fragment itself, as the IOnViewHolderClick, so cell taps
						// reach OnClick.
						mAdapter = new GenericRecyclerViewAdapter<DoctorListingDto>(tableItems,
				              (convertView) => (LayoutInflater.From(Activity).Inflate(Resource.Layout.medicalcategoryhome_itemlayout, null)),
				              (viewHolder, model) =>
				              {
				                  var imgViewProfile = viewHolder.FindViewById<ImageView>(Resource.Id.imgViewProfile);
				                  RemoteImageHelper.Display(ctx, model.ProfilePic, imgViewProfile, Resource.Drawable.profileempty, null, true, false);

				                  var tvName = viewHolder.FindViewById<TextView>(Resource.Id.tvName);
				                  // The name and the specialty each keep to one line, with an
				                  // ellipsis at the end, so every cell keeps the same height.
				                  tvName.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
				                  tvName.SetMaxLines(1);
				                  tvName.SetMinLines(1);
				                  tvName.SetLines(1);
				                  tvName.Text = Globalization.GetLocalizedDoctorName(model.FirstName, model.FirstName_ar, model.LastName, model.LastName_ar, model.Id, model.PrimarySpecialtyId, model.DesignateAsDoctor, true);

				                  var tvSpecialty = viewHolder.FindViewById<TextView>(Resource.Id.tvSpecialty);
				                  tvSpecialty.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
				                  tvSpecialty.SetMaxLines(1);
				                  tvSpecialty.SetMinLines(1);
				                  tvSpecialty.SetLines(1);
				                  tvSpecialty.Text = Globalization.isArabic ? model.SpecialtyTitle_ar : model.SpecialtyTitle;

				                  var ratingBar = viewHolder.FindViewById<AppCompatRatingBar>(Resource.Id.ratingBar);
				                  UIHelpers.ApplyStarStyle(ratingBar);
				                  // Rating is on a 0–100 scale and is mapped to five stars; 80
				                  // gives 80 / 100 × 5 = 4.0 stars.
				                  ratingBar.Rating = model.Rating / 100.0f * 5.0f;

				                  var imgViewAvailability = viewHolder.FindViewById<RoundedImageView>(Resource.Id.imgViewStatus);
				                  // The dot shows only when an availability id and a colour are
				                  // both present. ParseColor throws on a malformed colour, which
				                  // hides the dot and shows an alert.
				                  if (model.AvailabilityId != 0 && !String.IsNullOrEmpty(model.AvailabilityStatusColor))
				                  {
				                      imgViewAvailability.Visibility = ViewStates.Visible;
				                      Android.Graphics.Color color;
				                      try
				                      {
				                          color = Android.Graphics.Color.ParseColor(model.AvailabilityStatusColor);
				                      }
				                      catch (Exception colorEx)
				                      {
				                          imgViewAvailability.Visibility = ViewStates.Gone;
				                          DialogHelper.ShowAlert(ctx, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(colorEx), null, true);
				                          // Ends only this cell's binding, since the alert has
				                          // already been shown and the dot hidden.
				                          return;
				                      }
				                      // A 15 × 15 bitmap in the status colour, drawn as a circle
				                      // with a white 2-pixel border.
				                      var bmap = ImageHelpers.ImageFromColor(15, 15, color);
				                      imgViewAvailability.BorderColor = Android.Graphics.Color.White;
				                      imgViewAvailability.BorderWidth = 2.0f;
				                      imgViewAvailability.IsOval = true;
				                      imgViewAvailability.MutatesBackground = true;
				                      imgViewAvailability.SetImageBitmap(bmap);
				                  }
				                  else
				                      imgViewAvailability.Visibility = ViewStates.Gone;
				              }, this);

						mRecyclerView.SetAdapter(mAdapter);
					}
					else
					{
						// Points the existing adapter at the current list, then redraws every
						// cell.
						mAdapter.Items = tableItems;
						mAdapter.NotifyDataSetChanged();
					}
				}
				catch (Exception ex)
				{
					// Unlike the lifecycle methods, which only log, a failure here is shown to the
					// user as an alert.
					DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null, true);
				}
			}
		#endregion
    }
}
