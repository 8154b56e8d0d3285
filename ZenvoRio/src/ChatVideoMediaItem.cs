using Android.Content;
using Android.Graphics;
using Android.Media;

namespace ZenvoRio
{
    /// <summary>
    /// A video; it can be played once IsReadyToPlay is set and FileURL points at the local file.
    /// </summary>
    public class ChatVideoMediaItem : JSQMediaItem
    {
        private Context context;
        private Bitmap _videoThumbnail;
        private Android.Net.Uri _fileURL;

        public ChatVideoMediaItem(Context context, Android.Net.Uri fileURL)
        {
            this.context = context;
            FileURL = fileURL;
        }

        /// <summary>
        /// A new file drops the thumbnail taken from the old one.
        /// </summary>
        public override Android.Net.Uri FileURL
        {
            get { return _fileURL; }
            set
            {
                _fileURL = value;
                _videoThumbnail = null;
            }
        }

        /// <summary>
        /// The first frame of the file, read once; null while there is no file.
        /// </summary>
        public Bitmap VideoThumbnail
        {
            get
            {
                if (_videoThumbnail == null && FileURL != null)
                {
                    var retriever = new MediaMetadataRetriever();
                    retriever.SetDataSource(context, FileURL);
                    _videoThumbnail = retriever.GetFrameAtTime(0);
                }
                return _videoThumbnail;
            }
        }
    }
}
