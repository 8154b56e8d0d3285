/*
 * Hosts DoctorProfilePersonalEditFragment for the doctor whose DocId comes in the intent (0 if
 * absent), locked to portrait. DocId is set on the fragment before it is added to the container
 * from the layout set just before. The title is set in OnResume, so it is applied again each time
 * the screen returns to the foreground.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;

using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class DoctorProfilePersonalEditActivity : RalroLix.Droid.Core.BaseActivity 
    {       
		protected override void OnCreate(Bundle bundle)
        {          
			base.OnCreate(bundle);

            FontHelper.ApplyFontForToolbarTitle(this);
            var DocId = Intent.GetIntExtra("DocId", 0);
            var DocName = Intent.GetStringExtra("DocName");

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			SetContentView(Resource.Layout.layout_fragment_container);

			var frag = new DoctorProfilePersonalEditFragment();
			frag.DocId = DocId;

			var trans = SupportFragmentManager.BeginTransaction();
			trans.Add(Resource.Id.frame_fragment_container, frag, "doctorprofile_edit_fragment");
			trans.Commit();
		}

        protected override void OnResume()
        {
            base.OnResume();

            Title = Globalization.LocalizedString("EditProfile");
        }
	}
}
