using Android.App;
using Android.Content;
using Android.Graphics;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Picking a photo from the device's gallery.
    /// </summary>
    public static class ImageIntentChooser
    {
        public static Intent GetPickImageIntent(Context context)
        {
            return new Intent(Intent.ActionGetContent).SetType("image/*");
        }

        /// <summary>
        /// The picked picture, or null when the user backed out or the file cannot be read.
        /// </summary>
        public static Bitmap GetImageFromResult(Context context, int resultCode, Intent data)
        {
            if (resultCode != (int)Result.Ok || data?.Data == null)
                return null;
            var path = PathHelper.GetPath(context, data.Data);
            return path == null ? null : BitmapFactory.DecodeFile(path);
        }
    }
}
