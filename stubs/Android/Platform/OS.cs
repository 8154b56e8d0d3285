// Stand-in of android.os.Build and android.os.Environment: the emulated phone (Android 9) and its shared storage folder inside the device's data folder.
namespace Android.OS
{
	public enum BuildVersionCodes { Base = 1, Honeycomb = 11, HoneycombMr2 = 13, IceCreamSandwich = 14, JellyBean = 16, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

	public static partial class Build
	{
		public static string Manufacturer => "RalroLix";
		public static string Model => "AndroidHost";

		public static partial class VERSION
		{
			public static string Release => "9";
			public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
		}
	}

	public static partial class Environment
	{
		public static Java.IO.File ExternalStorageDirectory => DroidDevice.Device.Folder("sdcard");
	}
}
