// Facts about the device and the installed app, sent with feedback and to the chatbot service.
using System.Collections.Generic;
using Android.OS;

namespace RalroLix.Droid.Core
{
	public static class DeviceHelper
	{
		public static Dictionary<string, string> GetDeviceInfo()
		{
			return new Dictionary<string, string>
			{
				{ "Platform", "Android" },
				{ "Manufacturer", Build.Manufacturer },
				{ "Model", Build.Model },
				{ "OSVersion", Build.VERSION.Release },
				{ "SDK", ((int)Build.VERSION.SdkInt).ToString() },
				{ "AppVersion", AppPreferencesHelper.Get("X-ClientVersion") },
				{ "Language", Java.Util.Locale.Default.Language }
			};
		}
	}
}
