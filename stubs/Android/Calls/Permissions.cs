// Stand-in of Android's runtime permissions (Manifest.Permission, ContextCompat.CheckSelfPermission, ActivityCompat.RequestPermissions): the device granted the app's permissions at install, so a request is answered at once with all granted.
using Android.App;
using Android.Content;
using Android.Content.PM;
using DroidDevice;

namespace Android
{
	public static partial class Manifest
	{
		public static partial class Permission
		{
			public const string Internet = "android.permission.INTERNET";
			public const string Camera = "android.permission.CAMERA";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.Support.V4.Content
{
	public static partial class ContextCompat
	{
		public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
	}
}

namespace Android.Support.V4.App
{
	public static partial class ActivityCompat
	{
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
			UiLoop.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, System.Array.ConvertAll(permissions, p => Permission.Granted)));
	}
}
