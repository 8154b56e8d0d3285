// Stand-in of the Permissions plugin (Plugin.Permissions): activities hand it the answers to their permission requests; the app makes no request through the plugin, so it has none to complete.
using Android.Content.PM;

namespace Plugin.Permissions
{
	public partial class PermissionsImplementation
	{
		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

		public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
	}
}
