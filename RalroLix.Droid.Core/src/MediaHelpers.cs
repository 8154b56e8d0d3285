/*
 * Android media utilities. They resolve content URIs to file paths through MediaStore queries,
 * read a video's duration with MediaMetadataRetriever, and open a video in an external player.
 * They also insert a bitmap into the device gallery and return its path or URI. Resolution
 * failures mostly come back as null or an empty string rather than as exceptions.
 */
using System;
using System.Text;
using Android.Content;
using Android.Database;
using Java.IO;
using Android.Provider;
using Android.Net;
using Android.Media;
using Android.Graphics;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Media helpers.
    /// </summary>
    public static class MediaHelpers
    {
        /// <summary>
        /// Image file selected event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="filePath">File path.</param>
        /// <param name="uri">URI.</param>
        public delegate void ImageFileSelected(object sender, string filePath, Android.Net.Uri uri);

        /// <summary>
        /// Returns null when context is null and an empty string when MediaStore has no matching
        /// image. For a document id such as "image:42", the part after the colon ("42") is used as
        /// the image _ID in the external images table. An id without a colon makes the split index
        /// throw.
        /// </summary>
        public static string GetRealFilePath(Context context, Android.Net.Uri uri)
        {
            if (context == null)
                return null;
            string file_path = "";
            string wholeID = DocumentsContract.GetDocumentId(uri);

            // Split at colon, use second item in the array
            string id = wholeID.Split(':')[1];

            string[] column = { MediaStore.Images.Media.InterfaceConsts.Data };
            string sel = MediaStore.Images.Media.InterfaceConsts.Id + "=?";
            using (var cursor = context.ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri, column, sel, new[] { id }, null))
            {
                if (cursor != null)
                {
                    int columnIndex = cursor.GetColumnIndexOrThrow(column[0]);
                    // The path is read only when MoveToFirst finds a row.
                    if (cursor.MoveToFirst())
                        file_path = cursor.GetString(columnIndex);
                }
            }
            return file_path;
        }

        /// <summary>
        /// Returns whole seconds. A missing or unreadable file is logged through the logger, and
        /// whatever millisecond value was already read (0 by default) is used.
        /// </summary>
        public static double GetVideoDurationInSeconds(string videoFilePath, Android.Content.Context context)
        {
            long timeInMilliseconds = 0;
            try
            {
                Java.IO.File file = new Java.IO.File(videoFilePath);
                if (file != null)
                {
                    MediaMetadataRetriever retreiver = new MediaMetadataRetriever();
                    retreiver.SetDataSource(context, Android.Net.Uri.FromFile(file));
                    string time = retreiver.ExtractMetadata(MetadataKey.Duration);
                    timeInMilliseconds = Java.Lang.Long.ParseLong(time);
                }
            }
            catch (System.Exception ex)
            {
                Logger.HandleExceptionAndGetErrorMsg(ex);
            }

            // Integer division truncates before the value becomes a double: 2500 ms gives 2, not
            // 2.5.
            return timeInMilliseconds / 1000;
        }

        /// <summary>
        /// Queries the given URI itself for its data column. Returns null when the resolver gives
        /// no cursor or the cursor has no rows.
        /// </summary>
        public static string GetPathToImage(Context context, Android.Net.Uri uri)
        {
            string path = null;

            // The projection contains the columns we want to return in our query.
            string[] projection = new[] { Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data };
            using (ICursor cursor = context.ContentResolver.Query(uri, projection, null, null, null))
            {
                if (cursor != null)
                {
                    var columnIndex = cursor.GetColumnIndexOrThrow(Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data);
                    if (cursor.MoveToFirst())
                        path = cursor.GetString(columnIndex);
                }
            }
           
            return path;
        }

        public static void PlayVideo(Context context, string videoUrl)
        {
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.Parse(videoUrl), "video/*");
                context.StartActivity(intent);
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null, "Could not find a video player that could play the selected media."));
            }
        }
        
        /// <summary>
        /// Stores the bitmap in the gallery through MediaStore.InsertImage and then resolves the
        /// returned content URI to a file path with PathHelper. Any failure is logged and yields an
        /// empty string.
        /// </summary>
        public static string GetImagePathFromBitmap(Context inContext, Bitmap inImage) 
        {
            string path = "";

            try {
                var bytes = new System.IO.MemoryStream();
                inImage.Compress(Bitmap.CompressFormat.Jpeg, 100, bytes);

                // Makes sure DCIM/Camera exists before the MediaStore insert.
                MediaHelpers.FixMediaDir();
                var result = Android.Provider.MediaStore.Images.Media.InsertImage(inContext.ContentResolver, inImage, "", null);
                if (result != null) {
                    Android.Net.Uri url = Android.Net.Uri.Parse(result);
                    path = PathHelper.GetPath(inContext, url);
                }
            } catch (System.Exception ex) {
				Logger.LogException(ex); 
            }
			return path;
        }

        /// <summary>
        /// Mkdir creates only the last directory level, so Camera is created only when DCIM already
        /// exists on external storage.
        /// </summary>
        public static void FixMediaDir() 
        {
            Java.IO.File sdcard = Android.OS.Environment.ExternalStorageDirectory;
            if (sdcard != null) 
            {
                Java.IO.File dcimDir = new Java.IO.File(sdcard, "DCIM");
                if (dcimDir != null) {
                    Java.IO.File cameraDir = new Java.IO.File (dcimDir, "Camera");
                    if (!cameraDir.Exists ()) {
                        cameraDir.Mkdir ();
                    }
                }
            }
        }

        /// <summary>
        /// When the path lookup fails, the empty string is parsed, so callers get an empty URI
        /// rather than null.
        /// </summary>
        public static Android.Net.Uri GetImageUriFromBitmap(Context inContext, Bitmap inImage) 
        {
            string path = MediaHelpers.GetImagePathFromBitmap(inContext, inImage);
            return Android.Net.Uri.Parse(path);
        }
    }
}
