/*
 * Reads and writes key/value settings in the Config table through one static instance, which the
 * static constructor builds and which opens its own connection to the app database file in the
 * personal folder. A key lookup accepts a row only when exactly one matches. The string form turns
 * a missing or ambiguous key into an empty string. Saving by key looks the key up first, so an
 * existing row keeps its Id and is updated instead of inserted again.
 */
using System;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using SQLite;
using Android.OS;
using Java.Lang;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Same singleton pattern, serving the Config key/value table.
    /// </summary>
    public class ConfigRepository
    {
        private RalroLixDatabase db;
        protected static string dbLocation;
        protected static ConfigRepository me;

        static ConfigRepository()
        {
            me = new ConfigRepository();
        }

        protected ConfigRepository()
        {
            dbLocation = DatabaseFilePath;
            this.db = new RalroLixDatabase(dbLocation);
        }

        public static string DatabaseFilePath
        {
            get
            {
                var sqliteFilename = "CaaSDB.db3";
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sqliteFilename);
            }
        }

        public static Config GetKeyValue(string key)
        {
            var queryResult = me.db.Query<Config>("SELECT * from Config where Key = ?", key);
            if (queryResult.Count == 1)
                return queryResult[0];
            else
                return null;
        }

        public static string GetConfigString(string key)
        {
            var config = GetKeyValue(key);
            // An empty result cannot be told apart from a key stored with an empty value.
            if (config != null)
                return config.Value;
            else
                return string.Empty;
        }

        /// <summary>
        /// Always inserts when Id is zero, so adding an existing key creates a duplicate, and after
        /// that GetKeyValue no longer finds the key.
        /// </summary>
        public static int AddConfigKey(Config item)
        {
            return me.db.SaveItem(item);
        }

        public static int AddConfigKey(string key, string value)
        {
            var existing = GetKeyValue(key);
            if (existing != null)
            {
                existing.Value = value;
                // The existing row has a nonzero Id, so SaveItem updates it and returns that Id.
                return AddConfigKey(existing);
            }
            // SaveItem inserts when Id is zero and then returns the inserted-row count, not the
            // new key.
            return AddConfigKey(new Config { Key = key, Value = value });
        }

        public static int DeleteConfig(int id)
        {
            return me.db.DeleteItem<Config>(id);
        }


    }
}
