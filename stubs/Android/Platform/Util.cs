// Stand-in of android.util: the log (written to standard error), display metrics and AndroidRuntimeException.
using System;

namespace Android.Util
{
	public static partial class Log
	{
		static int Write(string level, string tag, string msg)
		{
			// The device's log (logcat) is a file in its data folder, not the screen.
			lock (typeof(Log))
				System.IO.File.AppendAllText(System.IO.Path.Combine(DroidDevice.Device.DataDir, "logcat.txt"), level + "/" + tag + ": " + msg + Environment.NewLine);
			return 0;
		}

		public static int Verbose(string tag, string msg) => Write("V", tag, msg);
		public static int Debug(string tag, string msg) => Write("D", tag, msg);
		public static int Info(string tag, string msg) => Write("I", tag, msg);
		public static int Warn(string tag, string msg) => Write("W", tag, msg);
		public static int Error(string tag, string msg) => Write("E", tag, msg);
	}

	public partial class DisplayMetrics
	{
		/// <summary>A 1080 x 1920 phone at 420 dpi.</summary>
		public float Density { get; set; } = 2.625f;
		public int DensityDpi { get; set; } = 420;
		public float ScaledDensity { get; set; } = 2.625f;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}

	public partial class AndroidRuntimeException : Java.Lang.RuntimeException
	{
		public AndroidRuntimeException(string message) : base(message)
		{
		}
	}
}
