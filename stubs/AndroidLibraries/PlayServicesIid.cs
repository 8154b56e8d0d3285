// Stand-in of Google Play services Instance ID (Android.Gms.Iid): the device's messaging token, made once and kept in a file of the device's data folder.
using System;
using System.IO;
using Android.Content;
using Android.OS;

namespace Android.Gms.Iid
{
	public partial class InstanceID : Java.Lang.Object
	{
		static readonly InstanceID instance = new InstanceID();

		public static InstanceID GetInstance(Context context) => instance;

		/// <summary>The same token on every call and start; a new one only when the data folder is new.</summary>
		public string GetToken(string authorizedEntity, string scope, Bundle extras)
		{
			var file = Path.Combine(DroidDevice.Device.DataDir, "instance-id-token");
			lock (instance)
			{
				if (!File.Exists(file))
				{
					File.WriteAllText(file, "gcm-" + Guid.NewGuid().ToString("N"));
				}
				return File.ReadAllText(file);
			}
		}
	}
}
