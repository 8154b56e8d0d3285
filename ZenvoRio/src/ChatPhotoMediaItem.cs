namespace ZenvoRio
{
    /// <summary>
    /// A photo; it shows once FileURL points at the local file (the adapter loads it from there).
    /// </summary>
    public class ChatPhotoMediaItem : JSQMediaItem
    {
        private Android.Net.Uri _fileURL;
        /// <summary>
        /// A new file drops the cached placeholder, as a new mask direction does.
        /// </summary>
        public override Android.Net.Uri FileURL
        {
            get { return _fileURL; }
            set
            {
                _fileURL = value;
                _cachedPlaceholderView = null;
            }
        }
    }
}
