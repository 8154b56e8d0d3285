// Stand-in of what the call screens use of Android: pending intents (started with a fill-in intent's extras), the audio manager's call routing, colour state lists and tints, CoordinatorLayout's layout params, and Java's string-to-object conversion.
using System;
using Android.Content;
using Android.Views;
using DroidDevice;

namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object(string value) => value == null ? null : new String(value);
	}
}

namespace Android.App
{
	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 134217728 }

	public sealed partial class PendingIntent
	{
		Intent intent;

		PendingIntent() { }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
			new PendingIntent { intent = new Intent(intent) };

		/// <summary>Starts the activity as the app would, with the fill-in intent's extras added.</summary>
		public void Send(Context context, int code, Intent fillIn)
		{
			var started = new Intent(intent).AddFlags(ActivityFlags.NewTask);
			if (fillIn?.Extras != null)
				started.PutExtras(fillIn.Extras);
			Device.Application.StartActivity(started);
		}
	}
}

namespace Android.Content.Res
{
	public partial class ColorStateList : Java.Lang.Object
	{
		public Android.Graphics.Color DefaultColor { get; private set; }

		public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList { DefaultColor = color };
	}
}

namespace Android.Views
{
	public partial class View
	{
		public virtual Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
	}
}

namespace Android.Support.Design.Widget
{
	public partial class CoordinatorLayout : ViewGroup
	{
		public CoordinatorLayout(Context context) : base(context) { }

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
			public int AnchorGravity { get; set; }
		}
	}
}

namespace Android.Media
{
	public enum Mode { Normal = 0, InCall = 2, InCommunication = 3 }

	/// <summary>The device's one audio manager: the call mode and whether calls play through the speaker.</summary>
	public partial class AudioManager : Java.Lang.Object
	{
		internal static readonly AudioManager Device = new AudioManager();

		public Mode Mode { get; set; }
		public bool SpeakerphoneOn { get; set; }
	}
}
