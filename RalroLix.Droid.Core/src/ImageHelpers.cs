// Bitmaps the app draws itself.
using Android.Graphics;

namespace RalroLix.Droid.Core
{
	public static class ImageHelpers
	{
		/// <summary>A width x height bitmap filled with one colour (e.g. a status dot).</summary>
		public static Bitmap ImageFromColor(int width, int height, Color color)
		{
			var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
			bitmap.EraseColor(color);
			return bitmap;
		}
	}
}
