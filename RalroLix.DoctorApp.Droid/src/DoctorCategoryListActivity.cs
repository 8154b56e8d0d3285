/*
 * Shows the doctors in one category: the category id and title arrive as intent extras and are
 * passed to a DoctorCategoryListFragment placed in the container layout.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Widget;
using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DoctorCategoryListActivity : BaseActivity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Create your application here
            SetContentView(Resource.Layout.container);

            // A missing CategoryId yields -1 and a missing title yields null, and both are passed
            // to the fragment unchanged.
            var doctorCategoryId = Intent.GetIntExtra("CategoryId", -1);
            var doctorCategoryTitle = Intent.GetStringExtra("CategoryTitle");

            // On recreation the restored fragment is kept, so a new one is built only when there
            // is no saved state.
            if (bundle != null)
                return;

            var fragment = new DoctorCategoryListFragment(doctorCategoryId, doctorCategoryTitle);
            var trans = SupportFragmentManager.BeginTransaction();
            trans.Add(Resource.Id.container, fragment, "doctorcategorylist_fragment");
            trans.Commit();
        }
    }
}
