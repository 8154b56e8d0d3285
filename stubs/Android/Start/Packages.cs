// Stand-in of Android's package manager as the app asks it: its own version (the app assembly's), and no app to open a store address (the device has no app store).
using DroidDevice;

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual Android.Content.PM.PackageManager PackageManager => new Android.Content.PM.PackageManager();
	}

	public partial class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException(string message) : base(message) { }
	}
}

namespace Android.Content.PM
{
	public enum PackageInfoFlags { Activities = 1 }

	public partial class PackageManager : Java.Lang.Object
	{
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			return new PackageInfo { VersionName = Device.App.GetName().Version.ToString(3) };
		}
	}

	public partial class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }
	}
}
