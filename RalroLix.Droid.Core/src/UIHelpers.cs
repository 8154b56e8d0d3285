// Shared looks of the app's widgets.
using Android.Support.V7.Widget;

namespace RalroLix.Droid.Core
{
	public static class UIHelpers
	{
		/// <summary>The app's rating stars: five, filled in half steps, shown only (the user cannot rate on them).</summary>
		public static void ApplyStarStyle(AppCompatRatingBar ratingBar)
		{
			ratingBar.NumStars = 5;
			ratingBar.StepSize = 0.5f;
			ratingBar.IsIndicator = true;
		}
	}
}
