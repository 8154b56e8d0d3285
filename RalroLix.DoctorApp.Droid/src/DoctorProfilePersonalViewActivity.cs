/*
 * Hosts DoctorProfilePersonalViewFragment in portrait, passing it the DocId (0 if absent) and
 * DocName (null if absent) intent extras. The layout is set before the fragment transaction
 * because the fragment is added into frame_fragment_container from that layout.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class DoctorProfilePersonalViewActivity : RalroLix.Droid.Core.BaseActivity 
    {                
        protected override void OnCreate(Bundle bundle)            
        {
            base.OnCreate(bundle);

            var DocId = Intent.GetIntExtra("DocId", 0);
            var DocName = Intent.GetStringExtra("DocName");

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                                                    
            SetContentView(Resource.Layout.layout_fragment_container);

            var frag = new DoctorProfilePersonalViewFragment();
            frag.DocId = DocId;
            frag.DocName = DocName;

            var trans = SupportFragmentManager.BeginTransaction();
            trans.Add(Resource.Id.frame_fragment_container, frag, "doctorprofile_fragment");
            trans.Commit();
        }
    }
}
