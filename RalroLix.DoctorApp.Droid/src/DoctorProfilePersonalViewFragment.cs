/*
 * Shows a doctor's profile through the shared profile view base in personal view mode. It adds a
 * small action bar with an edit button, a change-status button shown only to contact center
 * agents, and a settings menu item. Each resume starts an automatic refresh through the
 * pull-to-refresh frame. Edit opens DoctorProfilePersonalEditActivity with DocId. Change status
 * first fetches availability status types in the background, then opens ChangeStatusActivity with
 * them as a JSON string and the current availability id. The base supplies the view, the action
 * bar stub, ViewModel, DocId and the refresh frame.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

using RalroLix.Droid.Core;
using Android.Runtime;
using ServiceStack;
using ServiceStack.Text;

namespace RalroLix.DoctorApp.Droid
{    
    public class DoctorProfilePersonalViewFragment : RalroLix.Droid.Core.DoctorProfileViewFragmentBase
    {
        Android.Views.View PersonalViewActionBar; // i.e. View Mode actionbar

        Button btnEditProfile;
        Button btnChangeStatus;

        /// <summary>
        /// Tells the base which display mode to build the profile in.
        /// </summary>
        public override ProfileDisplayMode DisplayMode => ProfileDisplayMode.PersonalViewMode;

        /// <summary>
        /// Used by the Xamarin.Android runtime when it has to wrap an existing Java instance of
        /// this fragment.
        /// </summary>
        public DoctorProfilePersonalViewFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {}

        public DoctorProfilePersonalViewFragment()
        {}

        #region Override

        public override void OnResume()
        {            
            base.OnResume();

            // Runs on every resume, so coming back from the edit, status or settings screens
            // starts a fresh refresh.
            mPtrFrame.AutoRefresh();
        }
            
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.settings_general, menu);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_settings)
            {
                var intent = new Intent(Activity, typeof(SettingsActivity));
                StartActivity(intent);

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Android calls OnCreateOptionsMenu on this fragment only when this is true.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The stub's layout must be set before Inflate, which replaces the stub with the
            // inflated view and returns it.
            ActionBarStub.LayoutResource = Resource.Layout.layout_docprofileviewstatus_actionbar;
            PersonalViewActionBar = ActionBarStub.Inflate();

            btnEditProfile = PersonalViewActionBar.FindViewById<Button>(Resource.Id.btn_edit);
            btnChangeStatus = PersonalViewActionBar.FindViewById<Button>(Resource.Id.btn_change_status);
            
            btnEditProfile.Click += BtnEditProfile_Click;
            btnChangeStatus.Click += btnChangeStatus_Clicked;

            // The click handler stays attached when the button is hidden; only the button's
            // visibility depends on the agent flag.
            if (!Core.CurrentUser.isContactCenterAgent)
            {
                btnChangeStatus.Visibility = ViewStates.Gone;
            }

            return view;
        }

        void BtnEditProfile_Click(object sender, EventArgs e)
        {
			btnEditProfileClicked((View)sender);			
		}

		public void btnEditProfileClicked(View sender)
		{
			Intent intent = new Intent(Context, typeof(DoctorProfilePersonalEditActivity));
            intent.PutExtra("DocId", DocId);
            StartActivity(intent);
		}

        void btnChangeStatus_Clicked(object sender, EventArgs e)
        {
            btnChangeStatusClicked((View)sender);
        }

        public void btnChangeStatusClicked(View sender)
        {
            LoadStatusTypes();            
        }

        public void LoadStatusTypes(Action Completion = null)
        {
            // The HUD is dismissed in both the success and the error callbacks.
            ProgressHud.Show(Context, null, Globalization.LocalizedString("Loading"), true);

            Core.BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                // The user id is read from preferences as an int here.
                Core.BLL.GetAvailabilityStatusTypes(AppPreferencesHelper.GetInt("UserId"))
                .Success(r =>
                {
                    var intent = new Intent(Context, typeof(ChangeStatusActivity));
                    // The status types go across as a JSON string, together with the doctor's
                    // current AvailabilityId from the loaded ViewModel.
                    intent.PutExtra("ViewModel", JsonSerializer.SerializeToString(r.Result));
                    intent.PutExtra("OldStatusId", ViewModel.AvailabilityId);

                    StartActivity(intent);

                    ProgressHud.Dismiss();
                }, true).Error(ex =>
                {    
                    ProgressHud.Dismiss();
                    DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"),
                       Logger.HandleExceptionAndGetErrorMsg(ex));
                }, true);
            });
        }

        #endregion Override

        #region Override

        public override void BindHeader()
        {
            base.BindHeader();
        }

        public override void BindData()
        {
            base.BindData();
        }
        #endregion Override
    }
}
