using Android.App;
using Android.Content;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Picking a video from the device's gallery.
    /// </summary>
    public static class VideoIntentChooser
    {
        public static Intent GetPickVideoIntent(Context context)
        {
            return new Intent(Intent.ActionGetContent).SetType("video/*");
        }

        /// <summary>
        /// The picked video's address, or null when the user backed out.
        /// </summary>
        public static Android.Net.Uri GetVideoFromResult(Context context, int resultCode, Intent data)
        {
            return resultCode == (int)Result.Ok ? data?.Data : null;
        }
    }
}
