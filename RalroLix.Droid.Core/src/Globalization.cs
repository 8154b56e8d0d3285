// The app's language: texts from the string resources of the active locale (values/ or values-ar/), and the switch between English and Arabic.
using Android.Content;
using Java.Util;

namespace RalroLix.Droid.Core
{
	public static partial class Globalization
	{
		public const string LanguagePreferenceKey = "AppLanguage";

		public static string ActiveLocaleId => Locale.Default.Language;

		public static bool isArabic => ActiveLocaleId == "ar";

		/// <summary>
		/// The string resource named key in the active language; the key itself when the app has no such string.
		/// </summary>
		public static string LocalizedString(string key)
		{
			var context = MainApplicationBase.GlobalContext;
			var id = context.Resources.GetIdentifier(key, "string", context.PackageName);
			return id == 0 ? key : context.Resources.GetString(id);
		}

		/// <summary>
		/// The server's gender ("Male", "Female") in the active language, through the GenderItemMale/GenderItemFemale strings.
		/// </summary>
		public static string GetLocalizedGender(string gender)
		{
			return LocalizedString("GenderItem" + gender);
		}

		public static string LocalizedString(int resId)
		{
			return MainApplicationBase.GlobalContext.Resources.GetString(resId);
		}

		/// <summary>
		/// Makes langId ("en", "ar") the default locale, keeps it in the preferences for the next start, applies it to
		/// the resources of the application and of baseContext, and returns baseContext.
		/// </summary>
		public static Context ChangeLang(Context activity, Context baseContext, string langId)
		{
			var locale = new Locale(langId);
			Locale.Default = locale;
			AppPreferencesHelper.Put(LanguagePreferenceKey, langId);
			foreach (var context in new[] { MainApplicationBase.GlobalContext, activity, baseContext })
			{
				if (context == null)
					continue;
				var configuration = context.Resources.Configuration;
				configuration.SetLocale(locale);
				context.Resources.UpdateConfiguration(configuration, context.Resources.DisplayMetrics);
			}
			return baseContext;
		}
	}
}
