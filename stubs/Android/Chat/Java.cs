// Stand-in of the Java runtime parts the chat uses: boxed ints as Java objects (a view's tag), System.currentTimeMillis, File.mkdirs, and Uri being a Parcelable.
using System;

namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object(int value) => new Integer(value);
		public static explicit operator int(Object value) => ((Integer)value).IntValue();
	}

	public sealed partial class Integer : Object
	{
		readonly int value;

		public Integer(int value) { this.value = value; }

		public int IntValue() => value;

		public override bool Equals(object obj) => obj is Integer other && other.value == value;
		public override int GetHashCode() => value;
		public override string ToString() => value.ToString();
	}

	public static partial class JavaSystem
	{
		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}
}

namespace Java.IO
{
	public partial class File
	{
		/// <summary>Makes the folder and its missing parents; false when it exists already or cannot be made.</summary>
		public bool Mkdirs()
		{
			if (Exists())
				return false;
			try
			{
				System.IO.Directory.CreateDirectory(Path);
				return true;
			}
			catch (System.IO.IOException)
			{
				return false;
			}
		}
	}
}

namespace Android.Net
{
	public partial class Uri : Android.OS.IParcelable { }
}

namespace Android.Support.V4.Content
{
	public static partial class ContextCompat
	{
		public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Context context, int id) => context.Resources.GetDrawable(id);
	}
}

namespace Android.Widget
{
	public partial class ImageView
	{
		public void SetColorFilter(Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) => SetColorFilter(color);
	}
}

namespace Android.App
{
	public partial class Activity
	{
		/// <summary>The content provider's rows for the query (the activity keeps nothing more).</summary>
		public Android.Database.ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) =>
			ContentResolver.Query(uri, projection, selection, selectionArgs, sortOrder);
	}
}
