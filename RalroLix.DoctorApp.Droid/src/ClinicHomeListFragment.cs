/*
 * Loads the doctor's consultation sessions for one of three filters and shows them as a list with
 * state, follow-up and action-required badges. LoadRemoteData runs the fetch on a background
 * runnable, stores the result in the base class's tableItems and updates the badge on the second
 * tab. BindData pushes tableItems into a GenericAdapter, creating it on the first call and
 * refreshing it on later calls. isActionRequiredByAppUser decides from a session's last state
 * whether its row gets an action-required badge, and BindData tells it whether the session has a
 * follow-up. The base class owns the list, the pull-to-refresh frame, the empty view and the
 * segmented filter control used here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Content.Res;
using Android.Graphics;

using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Droid.Core;
using ServiceStack;


namespace RalroLix.DoctorApp.Droid
{
    public class ClinicHomeListFragment : RalroLix.Droid.Core.ClinicHomeListFragmentBase
    {
        public ClinicHomeListFragment()
        {
            // Set in the constructor, so the base class has the chat activity's Java class before
            // any lifecycle method of the fragment runs.
            ConsultationChatActivityClass = Java.Lang.Class.FromType(typeof(ConsultationChatActivity));
        }

        public override void OnActivityCreated(Android.OS.Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Runs after base.OnActivityCreated, so the base setup has finished before these
            // empty-state texts are assigned.
            EmptyTitle.Text = Core.Globalization.LocalizedString("ClinicDZNEmptyTitle");
            EmptyDescription.Text = Core.Globalization.LocalizedString("ClinicDZNEmptyDescription");

            // Starts with the waiting-confirmation segment selected, which is the one filter for
            // which LoadRemoteData applies a zero badge count.
            segmentedGroup.Check(Resource.Id.segment_waiting_confirmation);
        }

        /// <summary>
        /// Callback runs after a success or a server error, but not when the outer try catches an
        /// exception, which is only logged.
        /// </summary>
        public override void LoadRemoteData(Filters filter, Action Callback = null)
        {
            Core.BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                try
                {
                    var strUserId = AppPreferencesHelper.Get("UserId");

                    // Maps the filter to the server state name: WaitingConfirmation becomes "New",
                    // Accepted becomes "Open" and Closed becomes "Closed". Any other filter value
                    // leaves state as an empty string, and that string is sent unchanged.
                    var state = "";

                    if (filter == Filters.WaitingConfirmation)
                        state = "New";
                    else if (filter == Filters.Accepted)
                        state = "Open";
                    else if (filter == Filters.Closed)
                        state = "Closed";

                    // The user id is read from preferences as a string and passed as is.
                    Core.BLL.GetDoctorSessions(strUserId, state)
                    .Success(r =>
                    {
                        // Replaces tableItems without rebinding, so the list shows the new items
                        // only once BindData runs.
                        tableItems = r.Result;
                        try
                        {
                            
                            // count is an int?. When tableItems is null it is null, both
                            // comparisons below are false, and the badge is left unchanged. Only
                            // rows whose LastState string equals "SessionRequested" are counted,
                            // so 3 such rows out of 10 give a badge of 3.
                            var count = tableItems?.Count(x => x.LastState == "SessionRequested");

                            // Looked up from the hosting activity on each load. If the activity
                            // has no tabs view, the badge step is skipped.
                            TabLayout = Activity.FindViewById<TabLayout>(Resource.Id.tabs);
							if (TabLayout != null) {
                                if (count > 0 || (count == 0 && filter == Filters.WaitingConfirmation)) {
       	                            // The badge goes on the tab at index 1; a count of zero is
       	                            // applied only from the waiting-confirmation list.
       	                            TabHelper.UpdateTabBadge(TabLayout.GetTabAt(1), count.Value);
		                        }
                            }
                        }
						catch (Exception ex) {
                            // Badge failures are only logged, so Callback still runs.
                            Logger.LogException(ex);
                        }

                        if (Callback != null)
                            Callback();
                    }, true).Error(ex =>
                    {
                        // The error path completes the pull-to-refresh itself. On success, the
                        // only call in this file that completes it is in BindData.
                        mPtrFrame.RefreshComplete();

                        DialogHelper.ShowAlert(Context, Core.Globalization.LocalizedString("Error"),
                           Logger.HandleExceptionAndGetErrorMsg(ex));
                           
                        if (Callback != null)
                            Callback();
                    }, true);
                }
                catch (Exception ex)
                {
                    // Catches failures while starting the request. No alert is shown and Callback
                    // is not called.
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// Returns true for the requested, waiting-for-app-user and waiting-for-doctor states. An
        /// expired session counts only when it was not extended before, and every other state
        /// returns false. BindData passes LastFollowupId != 0 as wasExtendedBefore, so an expired
        /// session with LastFollowupId 0 returns true and one with 7 returns false.
        /// </summary>
        public override bool isActionRequiredByAppUser(ConsultationState LastState, bool wasExtendedBefore)
        {
            switch (LastState)
            {
                // These empty case labels fall through to the shared return true below.
                case ConsultationState.SessionRequested:
                    
                case ConsultationState.AppUserResponseRequested:
                    
                case ConsultationState.DoctorResponseRequested:
                    return true;
                    
                case ConsultationState.SessionExpired:
                    if (!wasExtendedBefore)
                        return true;
                    else
                        return false;
                    
                default:
                    return false;
            }             
        }

        /// <summary>
        /// The first call creates the adapter and attaches it together with the empty view. Later
        /// calls hand the current tableItems to the same adapter and notify it. Either way the
        /// pull-to-refresh frame is completed afterwards, unless an exception is thrown first, in
        /// which case an error alert is shown instead.
        /// </summary>
        public override void BindData()
        {
            try
            {
                // Captured once here and used for every row's image load.
                var contextAccess = Activity;

                if (list.Adapter == null)
                {
                    mAdapter = new GenericAdapter<ConsultationSessionDto>(tableItems,
                        convertView => //CreateView
                        {
                            // Inflated without a parent, so the row gets no layout parameters from
                            // the list at this point.
                            return ((LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService))
                                .Inflate(Resource.Layout.list_item_clinic_home, null);
                        },
                        (View convertView, ViewGroup parent, ConsultationSessionDto Model) => //BindView
                        {
                            convertView.FindViewById<TextView>(Resource.Id.txt_session).Text = $"{ Core.Globalization.LocalizedString("ConsultationTitle") }{ Model.ConsultationId.ToString() }";
                            // Shown in the device's local time as a two-digit day, month and year.
                            convertView.FindViewById<TextView>(Resource.Id.txt_created_date).Text = $"{ Model.Created.ToLocalTime().ToString("dd/MM/yy") }";
                            convertView.FindViewById<TextView>(Resource.Id.txt_customer_name).Text = $"{Model.CustomerFirstName} {Model.CustomerLastName}";

                            // Collects country, city, gender and age in that order, each only when
                            // present, and joins them with " | ". A row with only city and gender
                            // shows those two separated by one bar, and a row with none shows an
                            // empty line.
                            var lstExtraDetails = new List<string>();

                            // The presence check uses the English name in both languages, while an
                            // Arabic UI displays the Arabic name.
                            if (!string.IsNullOrEmpty(Model.CountryName_en))
                                lstExtraDetails.Add(Core.Globalization.isArabic ? Model.CountryName_ar : Model.CountryName_en);

                            if (!string.IsNullOrEmpty(Model.CityName_en))
                                lstExtraDetails.Add(Core.Globalization.isArabic ? Model.CityName_ar : Model.CityName_en);

                            if (!string.IsNullOrEmpty(Model.CustomerGender))
                                lstExtraDetails.Add(Core.Globalization.GetLocalizedGender(Model.CustomerGender));

                            // An unset birthdate equals default(DateTime), so no age is added for
                            // it.
                            if (Model.CustomerBirthdate != default(DateTime))
                                lstExtraDetails.Add($"{RalroLix.Mobile.Foundation.DateTimeHelper.GetAge(Model.CustomerBirthdate)} {RalroLix.Droid.Core.Globalization.LocalizedString("CliniYear")}");

                            convertView.FindViewById<TextView>(Resource.Id.txt_customer_extra_details).Text = string.Join(" | ", lstExtraDetails);

                            var imgView = convertView.FindViewById<ImageView>(Resource.Id.img_photo);
                            RemoteImageHelper.Display(contextAccess, Model.CustomerProfilePic, imgView,
                                Resource.Drawable.placeholder_default_female_round, null, true);

                            // Converts the server's state string into the ConsultationState enum
                            // that both GetConsultBadge and isActionRequiredByAppUser take.
                            var LastState = Model.LastState.ToEnum<RalroLix.Backend.Service.ServiceModel.ConsultationState>();
                            // A non-zero LastFollowupId is the follow-up signal used here and in
                            // the badge logic below.
                            var badgeModel = GetConsultBadge(LastState, Model.LastFollowupId != 0);

                            var badgesContainer = convertView.FindViewById<LinearLayout>(Resource.Id.container_badges);

                            var button_state = badgesContainer.FindViewById<Button>(Resource.Id.Button_State);
                            var button_followup = badgesContainer.FindViewById<Button>(Resource.Id.Button_Followup);
                            var button_action = badgesContainer.FindViewById<Button>(Resource.Id.Button_Action);

                            button_state.Text = badgeModel.StateTitle;

                            var drawable_state = button_state.Background;
                            // Mutate is called before tinting so the colour filter changes only
                            // this button's background, not the drawable state shared by every
                            // view loaded from the same resource. The follow-up and action badges
                            // use the same pattern.
                            drawable_state.Mutate();
                            drawable_state.SetColorFilter(badgeModel.StateBadgeColor, PorterDuff.Mode.SrcAtop);
                            button_state.Background = drawable_state;                                

                            // With no follow-up the badge is set to Gone, so it takes no space in
                            // the layout.
                            if (Model.LastFollowupId != 0)
                            {
                                button_followup.Text = Core.Globalization.LocalizedString("BadgeFollowup");

                                var drawable_followup = button_followup.Background;
                                drawable_followup.Mutate();
                                drawable_followup.SetColorFilter(Color.ParseColor("#95a5a6"), PorterDuff.Mode.SrcAtop);
                                button_followup.Background = drawable_followup;

                                button_followup.Visibility = ViewStates.Visible;
                            }
                            else
                                button_followup.Visibility = ViewStates.Gone;
                            
                            // When no action is required the badge is set to Invisible rather than
                            // Gone, so it keeps its space in the layout.
                            if (isActionRequiredByAppUser(LastState, Model.LastFollowupId != 0))
                            {
                                button_action.Text = Core.Globalization.LocalizedString("BadgeActionRequired");

                                var drawable_action = button_action.Background;
                                drawable_action.Mutate();
                                drawable_action.SetColorFilter(Color.ParseColor("#bfbfbf"), PorterDuff.Mode.SrcAtop);
                                button_action.Background = drawable_action;

                                button_action.Visibility = ViewStates.Visible;
                            }
                            else
                                button_action.Visibility = ViewStates.Invisible;

							return convertView;
                        });

                    // The empty view is attached together with the adapter, so the list shows it
                    // whenever the adapter has no items.
                    list.EmptyView = EmptyView;
                    list.Adapter = mAdapter;
                }
                else
                {
                    // Reuses the adapter from the first call, so its view callbacks stay the ones
                    // built then.
                    mAdapter.Items = tableItems;
                    mAdapter.NotifyDataSetChanged();
                }

                mPtrFrame.RefreshComplete();
            }
            catch (Exception ex)
            {
				DialogHelper.ShowAlert(Context, Core.Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
