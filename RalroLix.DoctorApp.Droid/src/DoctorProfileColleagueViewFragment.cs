/*
 * Shows another doctor's profile through the shared base, adding a settings menu and an action-bar
 * button for writing a recommendation about that doctor. The base builds the view first;
 * OnCreateView then fills the base's action-bar stub with the colleague layout and wires the
 * button. A click packs an insert-mode edit view model as JSON, plus form labels and flags, into
 * an intent for the generic edit activity. DocId and DocName are inherited and identify the doctor
 * being viewed.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

using RalroLix.Droid.Core;
using Android.Runtime;
using ServiceStack.Text;

namespace RalroLix.DoctorApp.Droid
{    
    /// <summary>
    /// Profile of another doctor, with a recommend button reusing the btn_edit id of its action bar
    /// layout.
    /// </summary>
    public class DoctorProfileColleagueViewFragment : RalroLix.Droid.Core.DoctorProfileViewFragmentBase
    {
        Android.Views.View ColleagueViewActionBar; // i.e. View Mode actionbar
        Button btnRecommend;

        public override ProfileDisplayMode DisplayMode => ProfileDisplayMode.ColleageViewMode;

        public DoctorProfileColleagueViewFragment() 
        {}
        /// <summary>
        /// Used by the Xamarin runtime when it wraps an existing Java instance of this fragment.
        /// </summary>
        public DoctorProfileColleagueViewFragment(IntPtr handle, JniHandleOwnership transfer) 
            : base(handle, transfer)
        {}

        #region Override

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Adds the general settings menu, whose settings item is handled in
            // OnOptionsItemSelected.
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

            // Any other item falls back to the base handling.
            return base.OnOptionsItemSelected(item);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The layout must be set before Inflate, and a stub can be inflated only once, so this
            // relies on the base making a fresh stub on each view creation.
            ActionBarStub.LayoutResource = Resource.Layout.layout_docprofileviewcolleague_actionbar;
            ColleagueViewActionBar = ActionBarStub.Inflate();

            btnRecommend = ColleagueViewActionBar.FindViewById<Button>(Resource.Id.btn_edit);
            btnRecommend.Click += (sender, e) => {
                // The sender is cast to View so the public handler can also be called directly
                // with a view.
                btnRecommendClicked((View)sender);
            };

            // A doctor viewing their own profile cannot recommend themselves; Invisible keeps the
            // action bar layout fixed.
            if (AppPreferencesHelper.GetInt("UserId") == DocId)
            {
                btnRecommend.Visibility = ViewStates.Invisible;
            }
                        
            return view;
        }
            
        public void btnRecommendClicked(View sender)
        {
			// The click is tracked before the form opens, so it is counted even if no
			// recommendation is sent.
			Analytics.Track("Clicked Recommend Colleague", null);

			Intent intent = new Intent(Activity, typeof(EditFormBaseActivity));
			var UserId = AppPreferencesHelper.GetInt("UserId");
			// Insert mode, with the current user as originator and the viewed doctor as target,
			// opens an empty recommendation form.
			var _Model = new DoctorProfileEditItemViewModel { OriginatorUserId = UserId, DocId = DocId, SectionType = DoctorProfileSectionTypes.Recommendations, Mode = EditMode.New };
			// The view model goes as JSON text because intent extras carry only primitives and
			// strings.
			intent.PutExtra("ViewModel", JsonSerializer.SerializeToString<DoctorProfileEditItemViewModel>(_Model));
			intent.PutExtra("EntityValueSingleLine", false);
			intent.PutExtra("EntityTitleLabel", Globalization.LocalizedString("WriteYourRecommendation"));
			// A new model has no ItemValue, so the form field opens empty.
			intent.PutExtra("EntityValue", _Model.ItemValue);
			// The examples text is empty, and the next flag hides that area.
			intent.PutExtra("EntityExamplesValue", string.Empty);
			intent.PutExtra("HideEntityExamples", true);
			intent.PutExtra("SuccessMessage", Globalization.LocalizedString("RecommendationSentMsg"));
            intent.PutExtra("DocName", DocName);
			StartActivity(intent);
        }

        #endregion Override
        #region override
        public override void BindHeader()
        {
            base.BindHeader();
        }

        public override void BindData()
        {
            base.BindData();
        }

        #endregion
    }
}
