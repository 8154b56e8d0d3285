// Stand-in of android.media.MediaMetadataRetriever: the device has no media decoders, so files open but carry no metadata.
namespace Android.Media
{
	public enum MetadataKey { Duration = 9 }

	public partial class MediaMetadataRetriever : Java.Lang.Object
	{
		/// <summary>Throws IllegalArgumentException when the URI names no file.</summary>
		public void SetDataSource(Android.Content.Context context, Android.Net.Uri uri)
		{
			if (uri.Scheme == "file" && !System.IO.File.Exists(uri.Path))
				throw new Java.Lang.IllegalArgumentException("No such file: " + uri);
		}

		public string ExtractMetadata(MetadataKey keyCode) => null;
	}
}
