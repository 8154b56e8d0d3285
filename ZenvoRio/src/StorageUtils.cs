using Android.App;

namespace ZenvoRio
{
    /// <summary>
    /// The chat's folders in the app's storage, made when first asked for.
    /// </summary>
    public static class StorageUtils
    {
        /// <summary>
        /// Recordings in progress.
        /// </summary>
        public static string TempDir => Folder("temp");

        /// <summary>
        /// Media downloaded from the chat.
        /// </summary>
        public static string ImageDir => Folder("images");

        private static string Folder(string name)
        {
            var dir = new Java.IO.File(Application.Context.FilesDir, name);
            if (!dir.Exists())
                dir.Mkdirs();
            return dir.AbsolutePath;
        }
    }
}
