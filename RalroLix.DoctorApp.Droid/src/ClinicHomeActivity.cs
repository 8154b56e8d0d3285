/*
 * Hosts the clinic home list: a portrait-only activity that inflates a single container layout
 * and, on first creation, places a ClinicHomeListFragment into it.
 */
using Android.App;
using Android.Support.V4.App;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(Label = "ClinicHomeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClinicHomeActivity : Android.Support.V7.App.AppCompatActivity
    {
        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create your application here
            SetContentView(Resource.Layout.container);

            // The fragment is added only on a fresh start, because on recreation the fragment
            // manager restores the one added earlier and adding it again would stack a duplicate.
            if (bundle == null)
            {
                var fragment = new ClinicHomeListFragment();
                var trans = SupportFragmentManager.BeginTransaction();
                trans.Add(Resource.Id.container, fragment, "ClinicHomeListActivity_fragment");
                trans.Commit();
            }
        }
    }
}
