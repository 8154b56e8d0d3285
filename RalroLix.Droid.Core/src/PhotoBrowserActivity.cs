// Shows one photo full screen: a file on the device ("LocalPath", its Uri) or an image on S3 ("RemoteS3Path").
using Android.App;
using Android.OS;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class PhotoBrowserActivity : BaseActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SetContentView(Resource.Layout.photo_broswer_activity);

			var photo = FindViewById<ImageView>(Resource.Id.imgViewPhoto);
			var localPath = (Intent.GetParcelableExtra("LocalPath") as Android.Net.Uri)?.Path;
			if (localPath != null)
				RemoteImageHelper.DisplayFromPath(this, localPath, photo, -1, null, false, true);
			else
				RemoteImageHelper.Display(this, Intent.GetStringExtra("RemoteS3Path"), photo, Resource.Drawable.profileempty, null, false, true);
		}
	}
}
