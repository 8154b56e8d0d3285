// Stand-in of the media content provider: images saved through MediaStore get content: URIs that ContentResolver.Query resolves to their files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Content
{
	public partial class ContentResolver : Java.Lang.Object
	{
		static readonly Dictionary<string, string> files = new Dictionary<string, string>();

		/// <summary>Gives the file a content: URI in the collection (e.g. content://media/external/images/media/3).</summary>
		internal static Android.Net.Uri Register(Android.Net.Uri collection, string path)
		{
			lock (files)
			{
				var uri = collection + "/" + (files.Count + 1);
				files[uri] = path;
				return Android.Net.Uri.Parse(uri);
			}
		}

		/// <summary>
		/// One row with the "_id" and "_data" columns for a registered content URI, or for "_id=?" in a collection;
		/// no rows for anything else.
		/// </summary>
		public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			var key = selection == "_id=?" && selectionArgs?.Length == 1 ? uri + "/" + selectionArgs[0] : uri.ToString();
			string path;
			lock (files)
				files.TryGetValue(key, out path);
			var rows = path == null ? new List<string[]>() : new List<string[]> { new[] { key.Substring(key.LastIndexOf('/') + 1), path } };
			return new Android.Database.MatrixCursor(new[] { "_id", "_data" }, rows);
		}
	}
}

namespace Android.Database
{
	public partial interface ICursor : Android.Runtime.IJavaObject
	{
		int Count { get; }
		int GetColumnIndexOrThrow(string columnName);
		bool MoveToFirst();
		string GetString(int columnIndex);
	}

	public partial class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columns;
		readonly List<string[]> rows;
		int position = -1;

		public MatrixCursor(string[] columnNames, List<string[]> rows)
		{
			columns = columnNames;
			this.rows = rows;
		}

		public int Count => rows.Count;

		public int GetColumnIndexOrThrow(string columnName)
		{
			var index = Array.IndexOf(columns, columnName);
			if (index < 0)
				throw new Java.Lang.IllegalArgumentException("column '" + columnName + "' does not exist");
			return index;
		}

		public bool MoveToFirst()
		{
			position = 0;
			return rows.Count > 0;
		}

		/// <summary>Throws CursorIndexOutOfBoundsException when the cursor is not on a row.</summary>
		public string GetString(int columnIndex)
		{
			if (position < 0 || position >= rows.Count)
				throw new CursorIndexOutOfBoundsException("Index " + position + " requested, with a size of " + rows.Count);
			return rows[position][columnIndex];
		}
	}

	public partial class CursorIndexOutOfBoundsException : Java.Lang.RuntimeException
	{
		public CursorIndexOutOfBoundsException(string message) : base(message)
		{
		}
	}
}

namespace Android.Provider
{
	public static partial class MediaStore
	{
		public static partial class MediaColumns
		{
			public const string Data = "_data";
		}

		public static partial class Images
		{
			public static partial class Media
			{
				public static partial class InterfaceConsts
				{
					public const string Data = "_data";
					public const string Id = "_id";
				}

				public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse("content://media/external/images/media");

				/// <summary>Saves the bitmap as a JPEG in the shared Pictures folder and returns its content: URI as text.</summary>
				public static string InsertImage(Android.Content.ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
				{
					var folder = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory, "Pictures");
					Directory.CreateDirectory(folder.Path);
					var path = Path.Combine(folder.Path, (string.IsNullOrEmpty(title) ? "IMG_" + DateTime.UtcNow.Ticks : title) + ".jpg");
					using (var stream = File.Create(path))
						source.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
					return Android.Content.ContentResolver.Register(ExternalContentUri, path).ToString();
				}
			}
		}
	}

	public static partial class DocumentsContract
	{
		/// <summary>The decoded segment after "document/" (e.g. "image:42"); throws IllegalArgumentException for other URIs.</summary>
		public static string GetDocumentId(Android.Net.Uri documentUri)
		{
			var segments = (documentUri.Path ?? "").Split('/');
			var index = Array.IndexOf(segments, "document");
			if (index < 0 || index + 1 >= segments.Length)
				throw new Java.Lang.IllegalArgumentException("Invalid URI: " + documentUri);
			return segments[index + 1];
		}
	}
}
