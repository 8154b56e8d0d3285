// Stand-in of the window manager service and its display: the device's screen as its display metrics give it.
namespace Android.Views
{
	public partial interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	public partial class Display
	{
		public int Width => DroidDevice.Device.DisplayMetrics.WidthPixels;
		public int Height => DroidDevice.Device.DisplayMetrics.HeightPixels;

		public void GetSize(Android.Graphics.Point outSize) => outSize.Set(Width, Height);
	}

	/// <summary>What Context.GetSystemService(Context.WindowService) stands for.</summary>
	internal sealed partial class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}
}
