// Where views are on the screen.
using Android.Graphics;
using Android.Views;

namespace RalroLix.Droid.Core
{
	public static class LocationHelper
	{
		/// <summary>The view's top-left corner in screen coordinates.</summary>
		public static Point GetCoordinates(View view)
		{
			var location = new int[2];
			view.GetLocationOnScreen(location);
			return new Point(location[0], location[1]);
		}
	}
}
