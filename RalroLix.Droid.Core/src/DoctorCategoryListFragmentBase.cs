/*
 * Fills a list of doctors for one category over a pull-to-refresh frame. OnCreateView inflates the
 * layout and wires the frame and the list. OnResume asks the frame to refresh until one fetch has
 * succeeded, and OnRefreshBegin is where the listings are fetched. BindData creates the adapter on
 * its first call and only swaps its items after that. The loaded flag is the state shared between
 * resuming and fetching.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using ImageViews.Rounded;
using IN.Dormetra.Cube.Views.Ptr;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// All doctors of one medical category from BLL.GetDoctorsListings, loaded when first shown and on a pull; the
	/// subclass decides what a tapped doctor opens.
	/// </summary>
	public abstract class DoctorCategoryListFragmentBase : RefreshableFragmentBase, AdapterView.IOnItemClickListener
	{
		protected int CategoryId;
		protected string CategoryTitle;
		protected List<DoctorListingDto> tableItems = new List<DoctorListingDto>();
		protected GenericAdapter<DoctorListingDto> mAdapter;
		protected ListView list;
		/// <summary>
		/// Set only when a fetch succeeds, so after a failed one the next resume refreshes again.
		/// </summary>
		bool loaded;

		protected DoctorCategoryListFragmentBase()
		{
		}

		/// <summary>
		/// The parameterless constructor leaves CategoryId at 0 and CategoryTitle null, and then
		/// the activity title is left alone.
		/// </summary>
		protected DoctorCategoryListFragmentBase(int categoryId, string categoryTitle)
		{
			CategoryId = categoryId;
			CategoryTitle = categoryTitle;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.doctor_category_list_fragment, container, false);
			mPtrFrame = rootView.FindViewById<PtrClassicFrameLayout>(Resource.Id.store_house_ptr_frame);
			ConfigurePtrRefresh();
			list = rootView.FindViewById<ListView>(Resource.Id.list);
			list.OnItemClickListener = this;
			return rootView;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// An empty or null title keeps the activity's current title.
			if (Activity != null && !string.IsNullOrEmpty(CategoryTitle))
				Activity.Title = CategoryTitle;
		}

		public override void OnResume()
		{
			base.OnResume();
			if (!loaded)
				mPtrFrame.AutoRefresh();
		}

		public override void OnRefreshBegin(PtrFrameLayout frame)
		{
			// Both outcomes call RefreshComplete, so the pull indicator stops on failure as well.
			BLL.GetDoctorsListings(CategoryId).Success(r =>
			{
				loaded = true;
				// A null result becomes an empty list, so BindData never gets null items.
				tableItems = r.Result ?? new List<DoctorListingDto>();
				BindData();
				mPtrFrame.RefreshComplete();
			}, true).Error(ex =>
			{
				mPtrFrame.RefreshComplete();
				DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}, true);
		}

		public virtual void BindData()
		{
			// Once the adapter exists, it is given the new list and told to redraw instead of
			// being rebuilt.
			if (mAdapter != null)
			{
				mAdapter.Items = tableItems;
				mAdapter.NotifyDataSetChanged();
				return;
			}
			mAdapter = new GenericAdapter<DoctorListingDto>(tableItems,
				convertView => LayoutInflater.From(Activity).Inflate(Resource.Layout.doctor_category_list_itemlayout, null),
				(convertView, parent, doctor) =>
				{
					RemoteImageHelper.Display(Activity, doctor.ProfilePic, convertView.FindViewById<ImageView>(Resource.Id.imgViewProfile), Resource.Drawable.profileempty);
					// The name is built by Globalization from both the plain and the _ar name
					// fields.
					convertView.FindViewById<TextView>(Resource.Id.tvName).Text = Globalization.GetLocalizedDoctorName(doctor.FirstName, doctor.FirstName_ar, doctor.LastName, doctor.LastName_ar, doctor.Id, doctor.PrimarySpecialtyId, doctor.DesignateAsDoctor);
					convertView.FindViewById<TextView>(Resource.Id.tvSpecialty).Text = Globalization.isArabic ? doctor.SpecialtyTitle_ar : doctor.SpecialtyTitle;
					var ratingBar = convertView.FindViewById<Android.Support.V7.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
					UIHelpers.ApplyStarStyle(ratingBar);
					// Rating is read on a 0 to 100 scale and mapped onto five stars. For example,
					// 80 / 100f * 5f gives 4.0 stars.
					ratingBar.Rating = doctor.Rating / 100f * 5f;
					var status = convertView.FindViewById<RoundedImageView>(Resource.Id.imgViewStatus);
					// The dot appears only when AvailabilityId is nonzero and a color string is
					// present, so ParseColor runs only then.
					status.Visibility = doctor.AvailabilityId != 0 && !string.IsNullOrEmpty(doctor.AvailabilityStatusColor) ? ViewStates.Visible : ViewStates.Gone;
					if (status.Visibility == ViewStates.Visible)
					{
						status.IsOval = true;
						// The dot is a 15 by 15 bitmap of that color, drawn as an oval.
						status.SetImageBitmap(ImageHelpers.ImageFromColor(15, 15, Android.Graphics.Color.ParseColor(doctor.AvailabilityStatusColor)));
					}
					return convertView;
				});
			list.Adapter = mAdapter;
		}

		/// <summary>
		/// Subclasses choose what a tapped row opens; position indexes tableItems through the
		/// adapter.
		/// </summary>
		public abstract void OnItemClick(AdapterView parent, View view, int position, long id);
	}
}
