/*
 * Base media item that caches a placeholder view and discards that cache when the outgoing-mask
 * flag changes.
 */
using Android.Graphics;
using Java.Interop;

namespace ZenvoRio
{
    public abstract class JSQMediaItem : JSQMessageMediaData
    {
        public bool _appliesMediaViewMaskAsOutgoing;
        public virtual bool AppliesMediaViewMaskAsOutgoing
        {
            get => _appliesMediaViewMaskAsOutgoing;
            set
            {
                _appliesMediaViewMaskAsOutgoing = value;
                // Clears the cached placeholder so a view built for the old mask setting is not
                // reused.
                _cachedPlaceholderView = null;
            }
        }
        public virtual Android.Views.View _cachedPlaceholderView { get; set; }
        public JSQMediaItem()
        {
            // Defaults to the outgoing mask; the setter also clears the cache.
            AppliesMediaViewMaskAsOutgoing = true;
        }

        public JSQMediaItem(bool appliesMediaViewMaskAsOutgoing)
        {
            AppliesMediaViewMaskAsOutgoing = appliesMediaViewMaskAsOutgoing;
            _cachedPlaceholderView = null;
        }
    }
}
