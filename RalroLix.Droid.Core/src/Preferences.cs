/*
 * Wraps Android default SharedPreferences. The static helper holds one AppPreferences built from
 * the application's global context and forwards to it. Each write commits immediately.
 */
using Android.Content;
using Android.Preferences;

namespace RalroLix.Droid.Core
{
    public static class AppPreferencesHelper
    {
        private static AppPreferences AppPreferences;

        /// <summary>
        /// Requires MainApplicationBase.GlobalContext to be set before any member of the helper is
        /// first used.
        /// </summary>
        static AppPreferencesHelper()
        {
            AppPreferences = new AppPreferences(MainApplicationBase.GlobalContext);
        }

        public static string Get(string key)
        {
            return AppPreferences.Get(key);
        }

        /// <summary>
        /// Reads the value stored as a string and parses it, unlike AppPreferences.GetInt, which
        /// reads an int-typed entry. A missing or empty value gives 0, and non-numeric text makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public static int GetInt(string key)
        {
            var val = AppPreferences.Get(key);
            if (!string.IsNullOrEmpty(val))
            {
                return System.Convert.ToInt32(val);
            }

            return 0;
        }

        /// <summary>
        /// Reads a long-typed entry with default 0. Values saved through Put as strings are not
        /// seen here.
        /// </summary>
        public static long GetLong(string key)
        {
            return AppPreferences.GetLong(key);
        }

        public static void Put(string key, string value)
        {
            AppPreferences.Put(key, value);
        }

        public static void PutLong(string key, long value)
        {
            AppPreferences.PutLong(key, value);
        }

        public static void Remove(string key)
        {
            AppPreferences.Remove(key);
        }
    }

    public class AppPreferences
    {
        private ISharedPreferences mSharedPrefs;
        /// <summary>
        /// A single editor is reused for every write. Each Put or Remove calls Commit, which writes
        /// synchronously.
        /// </summary>
        private ISharedPreferencesEditor mPrefsEditor;
        private Context mContext;
        private static string PREFERENCE_ACCESS_KEY = "PREFERENCE_ACCESS_KEY";

        public AppPreferences(Context context)
        {
            this.mContext = context;
            mSharedPrefs = PreferenceManager.GetDefaultSharedPreferences(this.mContext);
            mPrefsEditor = mSharedPrefs.Edit();
        }

        public void SaveAccessKey(string key)
        {
            mPrefsEditor.PutString(PREFERENCE_ACCESS_KEY, key);
            mPrefsEditor.Commit();
        }

        public string GetAccessKey()
        {
            return mSharedPrefs.GetString(PREFERENCE_ACCESS_KEY, "");
        }

        public void Put(string key, string value)
        {
            mPrefsEditor.PutString(key, value);
            mPrefsEditor.Commit();
        }

        public void PutLong(string key, long value)
        {
            mPrefsEditor.PutLong(key, value);
            mPrefsEditor.Commit();
        }

        public void PutInt(string key, int value)
        {
            mPrefsEditor.PutInt(key, value);
            mPrefsEditor.Commit();
        }

        /// <summary>
        /// Missing keys return an empty string, not null.
        /// </summary>
        public string Get(string key)
        {
            return mSharedPrefs.GetString(key, "");
        }

        public int GetInt(string key)
        {
            return mSharedPrefs.GetInt(key, 0);
        }

        public long GetLong(string key)
        {
            return mSharedPrefs.GetLong(key, 0);
        }

        public void Remove(string key)
        {
            mPrefsEditor.Remove(key);
            mPrefsEditor.Commit();
        }
    }
}
