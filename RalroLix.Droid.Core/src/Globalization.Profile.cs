// Doctors' names and the category icons in the active language.
using Android.Graphics.Drawables;

namespace RalroLix.Droid.Core
{
	public static partial class Globalization
	{
		/// <summary>
		/// First and last name in the active language (the English ones where the Arabic are missing), after the
		/// doctor's title when the doctor is designated as one and withTitle is set.
		/// </summary>
		public static string GetLocalizedDoctorName(string firstName, string firstName_ar, string lastName, string lastName_ar, int id, int primarySpecialtyId, bool designateAsDoctor, bool withTitle = true)
		{
			var first = isArabic && !string.IsNullOrEmpty(firstName_ar) ? firstName_ar : firstName;
			var last = isArabic && !string.IsNullOrEmpty(lastName_ar) ? lastName_ar : lastName;
			var name = $"{first} {last}".Trim();
			return designateAsDoctor && withTitle ? (isArabic ? "د. " : "Dr. ") + name : name;
		}

		/// <summary>The drawable resource of that name; null when the app has none.</summary>
		public static Drawable GetDrawable(string name)
		{
			var context = MainApplicationBase.GlobalContext;
			var id = context.Resources.GetIdentifier(name, "drawable", context.PackageName);
			return id == 0 ? null : context.Resources.GetDrawable(id);
		}
	}
}
