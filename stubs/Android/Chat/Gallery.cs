// Stand-in of the device's gallery: a request for a result to pick a picture or a video (ACTION_PICK or ACTION_GET_CONTENT) waits for the user, who names a file on the host ("pick FILE"); the file is copied into the device's storage and the app gets its content: address.
using System;
using System.IO;
using Android.App;
using Android.Content;

namespace DroidDevice
{
	public static class Gallery
	{
		static (Activity Caller, int RequestCode, string Type)? pending;

		/// <summary>Takes the request when it asks for a picked file; false for any other intent.</summary>
		internal static bool Open(Activity caller, Intent intent, int requestCode)
		{
			if (caller == null || requestCode < 0 || (intent.Action != Intent.ActionPick && intent.Action != Intent.ActionGetContent))
				return false;
			pending = (caller, requestCode, intent.Type ?? "*/*");
			Device.Event($"gallery: pick a file of {pending.Value.Type} (pick FILE)");
			return true;
		}

		/// <summary>The user picks the file (null: backs out of the gallery); the activity that asked gets the result.</summary>
		public static void Pick(string file)
		{
			var request = pending ?? throw new InvalidOperationException("no gallery is open");
			if (file == null)
			{
				pending = null;
				request.Caller.ActivityResult(request.RequestCode, Result.Canceled, null);
				return;
			}
			if (!File.Exists(file))
				throw new FileNotFoundException("no file " + file, file);
			pending = null;
			var video = request.Type.StartsWith("video");
			var folder = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, video ? "Movies" : "DCIM");
			Directory.CreateDirectory(folder);
			var copy = Path.Combine(folder, Path.GetFileName(file));
			File.Copy(file, copy, true);
			var uri = ContentResolver.Register(Android.Net.Uri.Parse("content://media/external/" + (video ? "video" : "images") + "/media"), copy);
			request.Caller.ActivityResult(request.RequestCode, Result.Ok, new Intent().SetData(uri));
		}
	}
}
