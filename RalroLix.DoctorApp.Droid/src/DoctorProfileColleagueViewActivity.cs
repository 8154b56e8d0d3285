/*
 * Hosts a DoctorProfileColleagueViewFragment for one doctor, locked to portrait. The DocId and
 * DocName intent extras are copied onto the fragment before it is added; a missing DocId becomes 0
 * and a missing DocName becomes null. The content view is set before the transaction because the
 * fragment goes into frame_fragment_container from that layout.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class DoctorProfileColleagueViewActivity : RalroLix.Droid.Core.BaseActivity 
    {                
        protected override void OnCreate(Bundle bundle)            
        {
            base.OnCreate(bundle);

            var DocId = Intent.GetIntExtra("DocId", 0);
            var DocName = Intent.GetStringExtra("DocName");

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                                                    
            SetContentView(Resource.Layout.layout_fragment_container);
            
            var frag = new DoctorProfileColleagueViewFragment();
            frag.DocId = DocId;
            frag.DocName = DocName;

            var trans = SupportFragmentManager.BeginTransaction();
            trans.Add(Resource.Id.frame_fragment_container, frag, "doctorprofile_fragment");
            trans.Commit();
        }
    }
}
