/*
 * A doctor profile screen built as a pull-to-refresh list. A refresh loads the profile in the
 * background, turns it into a view model and, for a contact center agent viewing their own
 * profile, also fetches that agent's online status. It then fills the list header and hands the
 * profile sections to a generic adapter that builds each section's rows in code. The rows can be
 * plain text, testimonials, media intros or a practice detail with a map. In edit mode, row taps
 * lead to the two editing hooks that subclasses override. Two small touch listeners either consume
 * all touches or let them pass through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Java.Interop;

using IN.Dormetra.Cube.Views.Ptr;
using IN.Dormetra.Cube.Views.Ptr.Header;

using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;

using Android.Support.Design.Widget;

using static RalroLix.Droid.Core.MapHelper;
using Android.Gms.Maps.Model;
using ServiceStack;
using ImageViews.Rounded;
using RalroLix.Droid.Core;
using System.Timers;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// Base fragment for the profile list. It also serves as the map's ready and click callback, so
	/// the practice detail map reports back here and not to a separate object.
	/// </summary>
	public class DoctorProfileViewFragmentBase : RefreshableFragmentBase, IOnMapReadyCallback, GoogleMap.IOnMapClickListener
	{
		/// <summary>
		/// Created once on the first bind and reused afterwards; later refreshes swap its Items and
		/// notify it.
		/// </summary>
		protected GenericAdapter<IProfileSectionViewModel> mAdapter;
		protected ListView list;
		/// <summary>
		/// Assigned only inside the adapter's view-creating callback, and used again when
		/// testimonial, media intro and practice detail rows are inflated.
		/// </summary>
		protected LayoutInflater mInflater;
		protected RelativeLayout rootContainer;
		/// <summary>
		/// Inflated without a parent and attached to the list as a header, so it scrolls with the
		/// sections.
		/// </summary>
		protected View HeaderView;
		protected ViewStub ActionBarStub;
        /// <summary>
        /// The most recently built practice detail row, kept so a tap on the map can be forwarded
        /// to that row's click handler.
        /// </summary>
        View practiceDetailItemView;
        /// <summary>
        /// Holds the current profile picture handler so BindHeader can detach it before attaching a
        /// new one.
        /// </summary>
        EventHandler imageClick;

        /// <summary>
        /// Profile to load. The parameterless constructor fills it from the stored "UserId", so it
        /// points at the signed-in user unless a caller sets it.
        /// </summary>
        public int DocId
        {
            get;
            set;
        }

		/// <summary>
		/// Optional display name, used for the activity title and the analytics event.
		/// </summary>
		public string DocName
		{
			get;
			set;
		}

		/// <summary>
		/// Set on each successful load and read by every bind step; the bind code assumes it is
		/// non-null.
		/// </summary>
		protected DoctorProfileViewModel ViewModel
		{
			get;
			set;
		}

		/// <summary>
		/// Decides which sections are kept, which titles and texts are shown, and whether rows are
		/// clickable for editing.
		/// </summary>
		public virtual ProfileDisplayMode DisplayMode
		{
			get;
			set;
		}

        /// <summary>
        /// Map of the last practice detail row bound; OnMapReady resumes it once the map is ready.
        /// </summary>
        ScrollableMapView mapView;
		/// <summary>
		/// Shared with OnMapReady, which reads its coordinates and marker title.
		/// </summary>
		PracticeDetailSectionItemViewModel practiceDetailItem;

        /// <summary>
        /// Constructor the Xamarin runtime uses when it wraps an existing Java instance. It leaves
        /// DocId untouched.
        /// </summary>
        public DoctorProfileViewFragmentBase(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DoctorProfileViewFragmentBase() : base()
        {
			DocId = AppPreferencesHelper.GetInt("UserId");
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override void OnResume()
		{
			base.OnResume();
		}

		/// <summary>
		/// A pull-to-refresh starts the whole load and bind chain. When the data arrives, the
		/// callback binds the list and then records a profile view event for analytics.
		/// </summary>
		public override void OnRefreshBegin(PtrFrameLayout p0)
		{
			LoadRemoteData(DocId, Callback: () =>
			{
				BindData();

				String docNameEvent = DocName;
				// The "Dr." form stands in when DocName was not set.
				if (docNameEvent.IsNullOrEmpty() && ViewModel != null)
				{
					docNameEvent = $"Dr. {ViewModel.FirstName} {ViewModel.LastName}";
				}

				var eventName = "Viewed Doctor Profile";
				// The specialty is null-safe here because the event is built even when ViewModel
				// was not set.
				var eventDetails = new Dictionary<string, object>
				{
					{ "Doctor Name", docNameEvent },
					{ "Doctor Id", DocId },
					{ "Doctor Specialty", ViewModel?.SpecialtyTitle },
					{ "Profile View Mode", DisplayMode.ToString() }
				};

				Analytics.Track(eventName, eventDetails);
			});
		}

		/// <summary>
		/// Only creates views; data is bound later, after the first refresh loads it.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.doctor_profile_fragment, container, false);
			mPtrFrame = rootView.FindViewById<PtrClassicFrameLayout>(Resource.Id.store_house_ptr_frame);
			ConfigurePtrRefresh();
			// The header is inflated with a null parent because the ListView owns it once it is
			// added.
			HeaderView = inflater.Inflate(Resource.Layout.doctor_profile_base_header, null);
			ActionBarStub = HeaderView.FindViewById<ViewStub>(Resource.Id.actionbar_stub);
			list = rootView.FindViewById<ListView>(Resource.Id.list);
            // The header is added before any adapter is set, which older Android list views
            // require.
            list.AddHeaderView(HeaderView);
            
            return rootView;
		}

		/// <summary>
		/// The activity title is set only when a caller supplied DocName; otherwise the title is
		/// left alone.
		/// </summary>
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			if (Activity != null && !string.IsNullOrEmpty(DocName))
			{
				Activity.Title = DocName;
				FontHelper.ApplyFontForToolbarTitle(Activity);
			}
		}

		/// <summary>
		/// The DocId parameter shadows the property of the same name. The load runs through the
		/// background worker, and the profile response is turned into ViewModel before Callback
		/// runs.
		/// </summary>
		public virtual void LoadRemoteData(Int32 DocId, System.Action Callback = null)
		{
			// A failure inside the success handler is only logged, so Callback does not run and
			// nothing is rebound.
			BackgroundWorker.InvokeInBackgroundRunnable(() =>
			{
				BLL.LoadDoctorProfile(DocId).Success((DoctorProfileResponse q) =>
				{
					try
					{
						DoctorProfileDto remoteVM = q.Result;
						ViewModel = remoteVM.ToViewModel();

						// For other people, don't show empty lists
						if (this.DisplayMode == ProfileDisplayMode.CustomerViewMode || this.DisplayMode == ProfileDisplayMode.ColleageViewMode)
						{
							ViewModel.Sections.RemoveAll(x => x.Items == null || x.Items.Count == 0);
						}
						//
						if (CurrentUser.isContactCenterAgent == true && this.DisplayMode == ProfileDisplayMode.PersonalViewMode)
						{
							// An agent viewing their own profile needs a fresh status before
							// binding, because BindHeader reads the online flag. The callback is
							// moved to the UI thread, and it is skipped if the fragment no longer
							// has an Activity.
							FetchContactCenterAgentStatus(Callback: () =>
							{
								Activity?.RunOnUiThread(() =>
								{
									Callback?.Invoke();
								});
							});
						}
						else
						{
							Callback?.Invoke();
						}
					}
					catch (Exception ex)
					{
						Logger.LogException(ex);
					}
				}).Error((Exception ex) =>
				{
					// Stops the refresh spinner on failure; on success BindData does this instead.
					mPtrFrame.RefreshComplete();
					var errorContext = new Dictionary<string, string>
					{
						{ "DocId", DocId.ToString() },
						{ "Where", "BLL.LoadDoctorProfile" },
						{ "Issue", "Error Returned" }
					};

					var errMsg = Logger.HandleExceptionAndGetErrorMsg(ex, errorContext);

					DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), errMsg);
				});
			});
		}

		/// <summary>
		/// Updates the shared agent status on CurrentUser. Callback runs on success and on error,
		/// so the caller's chain always continues.
		/// </summary>
		public virtual async Task FetchContactCenterAgentStatus(System.Action Callback = null, bool showLoading = false)
		{
			//Show Loading 
			if (showLoading == true)
			{
				ProgressHud.Show(Activity);
			}

			// A null response leaves the previous status flags unchanged but still runs the
			// callback.
			await BLL.GetWorkerActivityStatus(null, 0).Success((WorkerActivityStatusResponse q) =>
			{

				// Handel response
				if (q != null)
				{
					// Idle and Busy count as online; any other status sets the flag to offline.
					CurrentUser.ContactCenterAgentStatus = (int)q.ActivityStatus;
					if (q.ActivityStatus == ActivityStatus.Idle || q.ActivityStatus == ActivityStatus.Busy)
					{
						CurrentUser.isContactCenterAgentOnline = true;
					}
					else // If offline or still there is no status
					{
						CurrentUser.isContactCenterAgentOnline = false;
					}
				}

				Callback?.Invoke();
			}).Error((Exception ex) =>
			{
				Logger.LogException(ex); // Just log don't bother user with what's up with this alert :)
				Callback?.Invoke(); // Don't let it be blocking the doctor from using the app
			});
		}

		/// <summary>
		/// Fills the profile picture, name, specialty, rating, country and status widgets from
		/// ViewModel, which must already be loaded. It can be called again on every refresh.
		/// </summary>
		public virtual void BindHeader()
		{
			//add header background/profile picture
			var Picture = HeaderView.FindViewById<ImageView>(Resource.Id.imgViewProfile);
			RemoteImageHelper.Display(Context, ViewModel.ProfilePic, Picture, Resource.Drawable.profileempty);

			var nameLabel = HeaderView.FindViewById<TextView>(Resource.Id.tvName);
			String docName = Globalization.GetLocalizedDoctorName(ViewModel.FirstName, ViewModel.FirstName_ar, ViewModel.LastName, ViewModel.LastName_ar, ViewModel.Id, ViewModel.PrimarySpecialtyId, ViewModel.DesignateAsDoctor);
			nameLabel.Text = docName;

			var specialtyLabel = HeaderView.FindViewById<TextView>(Resource.Id.tvSpecialty);
			String docSpecialtyTitle = (Globalization.isArabic) ? ViewModel.SpecialtyTitle_ar : ViewModel.SpecialtyTitle;
			specialtyLabel.Text = docSpecialtyTitle;

			var ratingBar = HeaderView.FindViewById<Android.Support.V7.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
			UIHelpers.ApplyStarStyle(ratingBar);
			// Rating is scaled from a 0 to 100 value to five stars. For example, a rating of 80
			// gives 80 / 100 * 5 = 4.0 stars.
			ratingBar.Rating = ((float)ViewModel.Rating / 100) * 5.0f;

			var countryLabel = HeaderView.FindViewById<TextView>(Resource.Id.tvCountry);
			String docCountryName = $"{(Globalization.isArabic ? ViewModel.CountryCountryName_ar : ViewModel.CountryCountryName_en)}";
			countryLabel.Text = docCountryName;

			//Setup Event Handling

			Picture.Click -= imageClick;
			// Detaching the old handler first keeps repeated binds from stacking click handlers,
			// which would open the photo browser once per earlier bind.
			imageClick = (object sender, EventArgs e) =>
			{
				var photoBrowserIntent = new Intent(this.Context, typeof(PhotoBrowserActivity));
				photoBrowserIntent.PutExtra("RemoteS3Path", ViewModel.ProfilePic);
				StartActivity(photoBrowserIntent);
			};

			Picture.Click += imageClick;

			// Needs both a color string and a non-zero availability id. Color.ParseColor throws on
			// a malformed string, and BindData's catch then reports that error.
			if (!ViewModel.AvailabilityStatusColor.IsNullOrEmpty() && ViewModel.AvailabilityId != 0)
			{
				var availabilityTitle = HeaderView.FindViewById<TextView>(Resource.Id.tvStatusText);
				var statusIndicatorImageView = HeaderView.FindViewById<RoundedImageView>(Resource.Id.imgViewStatus);
				// A 15 by 15 bitmap of the status color is drawn as an oval with a white border of
				// 2.
				Color availabilityColor = Color.ParseColor(ViewModel.AvailabilityStatusColor);
				Bitmap colorBitmap = ImageHelpers.ImageFromColor(15, 15, availabilityColor);
				statusIndicatorImageView.BorderColor = (int)Color.White;
				statusIndicatorImageView.BorderWidth = 2;
				statusIndicatorImageView.IsOval = true;
				statusIndicatorImageView.MutatesBackground = true;
				statusIndicatorImageView.SetImageBitmap(colorBitmap);

				if (DisplayMode == ProfileDisplayMode.PersonalViewMode)
				{
					availabilityTitle.Text = Globalization.isArabic ? ViewModel.AvailabilityStatusTitleDoctor_ar : ViewModel.AvailabilityStatusTitleDoctor;
				}
				else
				{
					availabilityTitle.Text = Globalization.isArabic ? ViewModel.AvailabilityStatusTitleUser_ar : ViewModel.AvailabilityStatusTitleUser;
				}

				// Availability stays hidden
				availabilityTitle.Visibility = ViewStates.Gone;
				statusIndicatorImageView.Visibility = ViewStates.Gone;
			}

			// Shown only to a contact center agent on their own profile, using the online flag set
			// by FetchContactCenterAgentStatus.
			if (CurrentUser.isContactCenterAgent == true && this.DisplayMode == ProfileDisplayMode.PersonalViewMode)
			{
				var statusCCLinearLayout = HeaderView.FindViewById<LinearLayout>(Resource.Id.ccStatusRoot);
				var availabilityCCTitle = HeaderView.FindViewById<TextView>(Resource.Id.tvStatusCCText);
				var statusCCIndicatorImageView = HeaderView.FindViewById<RoundedImageView>(Resource.Id.imgViewStatusCC);

				//Build Elemnts UI
				statusCCLinearLayout.Visibility = ViewStates.Visible;

				// Only two states are drawn: online (Idle or Busy) shows green, and anything
				// else, including no status yet, shows red.
				Color availabilityCCColor = new Color();
				var availabilityTitle = "";
				if (CurrentUser.isContactCenterAgentOnline == true)
				{
					//Online
					availabilityCCColor = Color.ParseColor("#99CB00");
					availabilityTitle = Globalization.LocalizedString("ContactCenterStatusOnline");
				}
				else
				{
					//Offline
					availabilityCCColor = Color.ParseColor("#F12828");
					availabilityTitle = Globalization.LocalizedString("ContactCenterStatusOffline");
				}

				availabilityCCTitle.Text = availabilityTitle;
				Bitmap colorBitmap = ImageHelpers.ImageFromColor(15, 15, availabilityCCColor);
				statusCCIndicatorImageView.BorderColor = (int)Color.White;
				statusCCIndicatorImageView.BorderWidth = 2;
				statusCCIndicatorImageView.IsOval = true;
				statusCCIndicatorImageView.MutatesBackground = true;
				statusCCIndicatorImageView.SetImageBitmap(colorBitmap);
			}
		}

		/// <summary>
		/// Rebinds the header, then either creates the adapter on the first call or gives the
		/// existing adapter the new sections. Any exception is shown to the user as an error alert.
		/// </summary>
		public virtual void BindData()
		{
			try
			{
				var context = Activity;
				
				
				//Setup Header
				BindHeader();

				// A null adapter means this is the first bind since the list was created.
				if (list.Adapter == null)
                {
					// The first callback inflates an empty section card. The second fills it for
					// one section model and rebuilds all of its rows from scratch.
					mAdapter = new GenericAdapter<IProfileSectionViewModel>(this.ViewModel.Sections, convertView =>
					{
						mInflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
						var view = mInflater.Inflate(Resource.Layout.doctor_profile_sectionlayout, null);
						return view;
					}, (convertView, parent, Model) =>
					{

						// The adapter item is cast to the concrete section type, and the current
						// display mode is copied onto it so later checks use that mode.
						var ProfileSectionVM = Model as ProfileSectionViewModel;
						ProfileSectionVM.Mode = DisplayMode;

						var cardView = convertView.FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.cardView);
						var sectionTitleLabel = cardView.FindViewById<TextView>(Resource.Id.tvSectionTitle);
						String sectionTitle = (Globalization.isArabic) ? ProfileSectionVM.ViewTitle_ar : ProfileSectionVM.ViewTitle;
						sectionTitleLabel.Text = sectionTitle;

						//wire up empty invitation to edit
						var linearLayout = cardView.FindViewById<LinearLayout>(Resource.Id.profileSectionLinearLayout);
						// The card may be a recycled view, so rows from an earlier section are
						// cleared before rebuilding.
						linearLayout.RemoveAllViews();

						//Setup EmptySectionText && EditTitle
						if (ProfileSectionVM.Mode != ProfileDisplayMode.PersonalEditMode)
						{
							//Show empty state text
							if (ProfileSectionVM.Items == null || ProfileSectionVM.Items.Count == 0)
							{
								var emptyLabel = new TextView(this.Context);
								String emptyText = (Globalization.isArabic) ? ProfileSectionVM.EmptySectionText_ar : ProfileSectionVM.EmptySectionText;
								emptyLabel.SetText(emptyText, TextView.BufferType.Normal);
								FontHelper.SetCustomFont(emptyLabel, "TextView");

								linearLayout.RemoveView(emptyLabel);
								linearLayout.AddView(emptyLabel);
							}

						}
						else if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode && ProfileSectionVM.IsEditable == true)
						{
							sectionTitleLabel.Text = (Globalization.isArabic) ? ProfileSectionVM.EditTitle_ar : ProfileSectionVM.EditTitle;

							//Add New Item Cell				
							if (!String.IsNullOrEmpty(ProfileSectionVM.AddNewItemText))
							{

								DefaultSectionItemViewModel defaultItem = new DefaultSectionItemViewModel
								{
									Title = (Globalization.isArabic) ? ProfileSectionVM.AddNewItemText_ar : ProfileSectionVM.AddNewItemText,
									isAddNewItem = true
								};
								//Multivalue Editable Sections Default Setup
								if ((ProfileSectionVM.Items != null && ProfileSectionVM.Items.Count() == 0) || (ProfileSectionVM.Items.Count != 0 && !defaultItem.Equals(ProfileSectionVM.Items[0] as DefaultSectionItemViewModel) && ProfileSectionVM.MultiValued == true))
								{
									// Placeholder rows are inserted into the model's own Items
									// list, so they stay there across rebinds. For multi-valued
									// sections, comparing against the first item keeps a second
									// add-new row from being inserted when the list already starts
									// with one.
									ProfileSectionVM.Items.Insert(0, defaultItem);
								}
							}
							else
							{

								// Setup Empty State Text

								DefaultSectionItemViewModel defaultItem = new DefaultSectionItemViewModel
								{
									Title = (Globalization.isArabic) ? ProfileSectionVM.EmptySectionText_ar : ProfileSectionVM.EmptySectionText,
									isEmptyItem = true
								};

								//Single Value Editable Section Defaults Setup
								if (ProfileSectionVM.Items.Count == 0)
								{
									// A single-value section gets its empty-text placeholder only
									// when it has no items at all.
									ProfileSectionVM.Items.Insert(0, defaultItem);
								}

							}
						}

                        // Builds one view per item by its type. Items of any other type get no
                        // view, but they still count when separators are placed.
                        for (int i = 0; i < ProfileSectionVM.Items.Count; i++)
                        {
							ISectionItemViewModel item = ProfileSectionVM.Items[i];
							
							//Draw each item based on it's type
							if (item is IDefaultSectionItemViewModel) //Default row
							{
								IDefaultSectionItemViewModel defaultItem = item as DefaultSectionItemViewModel;
								var sectionItemLabel = new TextView(this.Context);
								sectionItemLabel.SetText(defaultItem.Title, TextView.BufferType.Normal);
								FontHelper.SetCustomFont(sectionItemLabel, "TextView");

								sectionItemLabel.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
							
								// Plain rows are clickable only in edit mode; otherwise they are
								// static text.
								if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
								{
									sectionItemLabel.SetBackgroundResource(Resource.Drawable.selectable_item_background_general);
									//Wire up click event
									EventHandler itemClick = (object sender, EventArgs e) =>
									{
										ProfileSectionItemClicked(ProfileSectionVM, item);
									};
									sectionItemLabel.Click -= itemClick;
									sectionItemLabel.Click += itemClick;
								}
								
								//Add to layout and remove first (this removes memory leaks)
								linearLayout.RemoveView(sectionItemLabel);
								linearLayout.AddView(sectionItemLabel);
							}
							else if (item is TestimonialSectionItemViewModel) //Testimonial row
							{
								TestimonialSectionItemViewModel testimonial = item as TestimonialSectionItemViewModel;

                                //build UI for testimonial
                                View testimonialView = mInflater.Inflate(Resource.Layout.doctor_profile_testimonial_itemlayout, null);

								// Testimonial rows show the recommender's name, text and picture,
								// falling back to the empty profile drawable.
								TextView recommenderLabel = testimonialView.FindViewById<TextView>(Resource.Id.tvRecommenderName);
								recommenderLabel.Text = testimonial.Name;
								FontHelper.SetCustomFont(recommenderLabel, "TextView");

								TextView recommenderTestimonialText = testimonialView.FindViewById<TextView>(Resource.Id.tvRecommenderText);
								recommenderTestimonialText.Text = testimonial.Testimonial;
								FontHelper.SetCustomFont(recommenderTestimonialText, "TextView");

								ImageView recommenderProfilePicture = testimonialView.FindViewById<ImageView>(Resource.Id.imgViewRecommender);
								RemoteImageHelper.Display(Context, testimonial.ProfilePic, recommenderProfilePicture, Resource.Drawable.profileempty);

								testimonialView.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

								if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
								{
									testimonialView.SetBackgroundResource(Resource.Drawable.selectable_item_background_general);
									//Wire up click event
									EventHandler itemClick = (object sender, EventArgs e) =>
									{
										ProfileSectionItemClicked(ProfileSectionVM, item);
									};
                                    testimonialView.Click -= itemClick;
                                    testimonialView.Click += itemClick;
								}

                                //Add to layout and remove first (this removes memory leaks)
                                linearLayout.RemoveView(testimonialView);
                                linearLayout.AddView(testimonialView);
							}
							else if (item is MediaIntroSectionItemViewModel) //MediaIntro row
							{


								MediaIntroSectionItemViewModel introVideo = item as MediaIntroSectionItemViewModel;

                                //build UI for media intro
                                View mediaIntroView = mInflater.Inflate(Resource.Layout.doctor_profile_mediaintro_itemlayout, null);

								// Media intro rows are wired for taps in every mode, because
								// outside edit mode a tap plays the video.
								ImageView mediaImage = mediaIntroView.FindViewById<ImageView>(Resource.Id.ImgViewMediaPreview);

								//set preview image
								RemoteImageHelper.Display(this.Context, introVideo.MediaItemThumbS3Key, mediaImage, -1, null, false, true);

								//remove linearpadding
								linearLayout.SetPadding(0, 0, 0, 0);

								//Wire up click event
								EventHandler itemClick = (object sender, EventArgs e) =>
								{
									ProfileSectionItemClicked(ProfileSectionVM, item);
								};
								mediaIntroView.Click -= itemClick;
								mediaIntroView.Click += itemClick;

                                //Add to layout and remove first (this removes memory leaks)
                                linearLayout.RemoveView(mediaIntroView);
                                linearLayout.AddView(mediaIntroView);

							}
							else if (item is PracticeDetailSectionItemViewModel) //PracticeDetail row
							{
								// Overwrites the shared fields, so with several practice detail
								// rows the map callback and map taps refer to the last one bound.
								practiceDetailItem = item as PracticeDetailSectionItemViewModel;


								//build UI for practicedetail
								practiceDetailItemView = mInflater.Inflate(Resource.Layout.doctor_profile_practicedetail_itemlayout, null);

								TextView addressLabel = practiceDetailItemView.FindViewById<TextView>(Resource.Id.tvAddress);
								addressLabel.Text = practiceDetailItem.Address;
								FontHelper.SetCustomFont(addressLabel, "TextView");

								mapView = practiceDetailItemView.FindViewById<ScrollableMapView>(Resource.Id.mapView);

								// The map is set up only when both coordinates are present.
								// OnCreate and GetMapAsync start the map's lifecycle, and
								// OnMapReady finishes it.
								if (!String.IsNullOrEmpty(practiceDetailItem.Latitude) && !String.IsNullOrEmpty(practiceDetailItem.Longitude))
								{
									mapView.Visibility = ViewStates.Visible;
									MapsInitializer.Initialize(Context);
									mapView.OnCreate(null);
									mapView.GetMapAsync(this);
                                    mapView.Clickable = false;
								}
								else
								{
									mapView.Visibility = ViewStates.Gone;
								}

								//remove linearpadding
								linearLayout.SetPadding(0, 0, 0, 0);

					

								//Wire up click event
								if (ProfileSectionVM.Mode == ProfileDisplayMode.PersonalEditMode)
								{
									// Only edit mode makes the practice detail row clickable;
									// OnMapClick forwards map taps to this handler.
									EventHandler itemClick = (object sender, EventArgs e) =>
								{
									ProfileSectionItemClicked(ProfileSectionVM, item);
								};
								practiceDetailItemView.Click -= itemClick;
								practiceDetailItemView.Click += itemClick;
								}
								

								//Add to layout and remove first (this removes memory leaks)
								linearLayout.RemoveView(practiceDetailItemView);
								linearLayout.AddView(practiceDetailItemView);
								
							}
							
							// build divisor separator
							if (Model.Items.Count > 1 && i < Model.Items.Count - 1)
							{
								// A separator goes after every row except the last. With 3 items,
								// separators follow rows 0 and 1 only.
								View viewSeperator = new View(Context);
								viewSeperator.SetBackgroundResource(Android.Resource.Drawable.DividerHorizontalBright);
								LinearLayout.LayoutParams SepratorLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
								SepratorLayoutParams.SetMargins(0, 10, 0, 10);
								viewSeperator.LayoutParameters = SepratorLayoutParams;
								linearLayout.AddView(viewSeperator);
							}

                        } // End loop items

						return convertView;
					});

					list.Adapter = mAdapter;
                } else
                {
                    // Later binds reuse the adapter and the header already in the list.
                    mAdapter.Items = this.ViewModel.Sections;
					mAdapter.NotifyDataSetChanged();
				}

				// Ends the pull-to-refresh animation once binding succeeds.
				mPtrFrame.RefreshComplete();
			}
			catch (Exception ex)
			{
				var errMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
				DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), errMsg);

			}
		}

		///Subclasses can overide if they need to know where exactly they clicked
		public virtual void ProfileSectionItemClicked(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
		{
            // Media intro rows play their video outside edit mode. In edit mode, and for every
            // other row type, an add-new row goes to NewItemWillBeginEditing and a real item goes
            // to ExistingItemWillBeginEditing, while empty placeholders are ignored.
            ProfileSectionViewModel parentSection = profileSection;

			//Special Handling for Intro Video
			if (sectionItem is MediaIntroSectionItemViewModel) 
			{
				MediaIntroSectionItemViewModel item = sectionItem as MediaIntroSectionItemViewModel;
				if (this.DisplayMode == ProfileDisplayMode.PersonalEditMode)
				{
					if (item.isAddNewItem)
					{
						NewItemWillBeginEditing(parentSection, sectionItem);
					}
					else if (!item.isEmptyItem)
					{
						ExistingItemWillBeginEditing(parentSection, sectionItem);
					}
				}
				else
				{
					//Not in edit mode, just play video
					#region Play Media
					
					String mediaPath = AmazonS3Helper.GetAWSPublicVideoUrl(item.MediaItemS3Key);
					// The public video URL is built from the item's stored media key.
					MediaHelpers.PlayVideo(Activity, mediaPath);

					#endregion

				}
			}
			else
			{
				// These row types are wired for clicks only in edit mode, so the display mode is
				// not checked again here.
				if (sectionItem.isAddNewItem)
				{
					NewItemWillBeginEditing(parentSection, sectionItem);
				}
				else if (!sectionItem.isEmptyItem)
				{
					ExistingItemWillBeginEditing(parentSection, sectionItem);
				}
			}
		}

		/// <summary>
		/// A map tap acts as a tap on the practice detail row. That row has a click handler only in
		/// edit mode.
		/// </summary>
		public void OnMapClick(LatLng point)
		{
            practiceDetailItemView?.CallOnClick();
		}

        /// <summary>
        /// Called when the map from GetMapAsync is ready. In edit mode it freezes the map's
        /// gestures; in other modes it adds a marker at the practice.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            // With gestures off, a tap reaches OnMapClick and opens the row's editor rather than
            // moving the map.
            if (this.DisplayMode == ProfileDisplayMode.PersonalEditMode )
            {
                googleMap.UiSettings.SetAllGesturesEnabled(false);
                googleMap.SetOnMapClickListener(this);
            }

            // Coordinates are parsed from the strings kept on the shared practice detail item.
            if (practiceDetailItem != null)
            {
                double lat = practiceDetailItem.Latitude.ToDouble();
                double lon = practiceDetailItem.Longitude.ToDouble();
                LatLng pLatLng = new LatLng(lat, lon);
                // Zoom level 13 centers the camera on the practice location.
                googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(pLatLng, 13));
                googleMap.MapType = GoogleMap.MapTypeNormal;
				
				if (this.DisplayMode != ProfileDisplayMode.PersonalEditMode)
				{
					MarkerOptions markerOpt = new MarkerOptions();
					markerOpt.SetPosition(position: pLatLng);
					if (!string.IsNullOrEmpty(practiceDetailItem.PointOfInterestTitle))
					{
						markerOpt.SetTitle(practiceDetailItem.PointOfInterestTitle);
                }
					googleMap.AddMarker(markerOpt);
            }
            }

			// A MapView draws only after its lifecycle reaches resume, so the lifecycle started in
			// BindData is completed here.
			if(mapView != null)
            {
				mapView.OnResume();
            }
        }

		/// <summary>
		/// Hook for a tapped add-new row. The base class does nothing here.
		/// </summary>
		public virtual void NewItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
		{
			//Implement in subclass
		}

		/// <summary>
		/// Hook for a tapped existing row that is not an empty placeholder. The base class does
		/// nothing here.
		/// </summary>
		public virtual void ExistingItemWillBeginEditing(ProfileSectionViewModel profileSection, ISectionItemViewModel sectionItem)
		{
			//Implement in subclass
		}
	}

	///https://stackoverflow.com/questions/17052445/android-mapview-inside-scrollview-gesture-conflict-eating-touch-events
	public class PassiveMapTouchListener : Java.Lang.Object, View.IOnTouchListener
	{
		/// <summary>
		/// The constructor accepts an action but does not store it.
		/// </summary>
		public PassiveMapTouchListener(System.Action a){ }
		/// <summary>
		/// Returning true consumes every touch, so the view this listener is attached to does not
		/// handle the touch itself.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e)
		{
			return true;
		}
	}

    ///https://stackoverflow.com/questions/17052445/android-mapview-inside-scrollview-gesture-conflict-eating-touch-events
    public class PassiveTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        /// <summary>
        /// Returning false leaves every touch unconsumed, so the view's own touch handling still
        /// runs.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            return false;
        }
    }
}
