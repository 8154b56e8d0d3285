using Android.Graphics;
using Android.Views;

namespace ZenvoRio
{
    /// <summary>
    /// The media data every chat media item carries: its file, whether it can be played, an image,
    /// the view that shows it and the upload or download progress in percent.
    /// </summary>
    public abstract class JSQMessageMediaData : IJSQMessageMediaData
    {
        public virtual int Progress { get; set; }
        public virtual View MediaView { get; set; }
        public virtual View MediaPlaceholderView { get; set; }
        public virtual uint Hash { get; set; }
        public virtual Android.Net.Uri FileURL { get; set; }
        public virtual bool IsReadyToPlay { get; set; }
        public virtual Bitmap Image { get; set; }
    }
}
