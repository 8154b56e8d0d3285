// The file behind a file: or content: URI.
using Android.Content;
using Android.Provider;

namespace RalroLix.Droid.Core
{
	public static class PathHelper
	{
		/// <summary>The file path of uri, or null when it names no file.</summary>
		public static string GetPath(Context context, Android.Net.Uri uri)
		{
			if (uri.Scheme == "file")
				return uri.Path;
			if (uri.Scheme == "content")
			{
				using (var cursor = context.ContentResolver.Query(uri, new[] { MediaStore.MediaColumns.Data }, null, null, null))
				{
					if (cursor != null && cursor.MoveToFirst())
						return cursor.GetString(cursor.GetColumnIndexOrThrow(MediaStore.MediaColumns.Data));
				}
			}
			return null;
		}
	}
}
