/*
 * Media item that carries a report action (display title, URL, URL title and destination)
 * alongside a bitmap. FileURL, IsReadyToPlay and Image hide the base members and keep their own
 * backing fields. Each of their setters, and the mask override, clears _cachedImageView, so
 * changing any of them drops a previously cached view. MediaView returns null while Image is null
 * and otherwise returns that cache.
 */
using System;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using RoundedImageViewLibrary;

namespace ZenvoRio
{
    public class ChatReportMediaItem : JSQMediaItem, IJSQMessageMediaData
    {
        public string ReportActionDisplayTitle { get; set; }
        public string ReportActionUrl { get; set; }
        public string ReportActionUrlTitle { get; set; }
        public DestinationType ReportActionDestination { get; set; }

        private global::Android.Net.Uri _fileURL;
        /// <summary>
        /// Because this uses new rather than override, reading FileURL through a JSQMediaItem
        /// reference reaches the base property, not this backing field.
        /// </summary>
        public new global::Android.Net.Uri FileURL {
            get { return _fileURL; }
            set {
                _fileURL = value;
                _cachedImageView = null;
            }
        }

        private bool _isReadyToPlay;
        public new bool IsReadyToPlay {
            get { return _isReadyToPlay; }
            set {
                _isReadyToPlay = value;
                _cachedImageView = null;
            }
        }

        public ImageView _cachedImageView
        {
            get;
            set;
        }

        private global::Android.Views.View _view;
        private Android.Graphics.Bitmap _image;

        public new Bitmap Image {
            get { return _image; }
            set {
                _image = value;
                _cachedImageView = null;
            }
        }

        public override bool AppliesMediaViewMaskAsOutgoing {
            get {
                return base.AppliesMediaViewMaskAsOutgoing;
            }
            set {
                base.AppliesMediaViewMaskAsOutgoing = value;
                _cachedImageView = null;
            }
        }

        public override global::Android.Views.View MediaView
        {
            get
            {
                // A null Image returns null even when a cached view is set.
                if (Image == null) {
                    return null;
                }

                if (_cachedImageView != null) {
                    return _cachedImageView;
                }

                return _cachedImageView;
            }
        }

        public ChatReportMediaItem() : base()
        {
        }

        public ChatReportMediaItem(Bitmap image)
        {
            Image = image;

            _cachedImageView = null;
        }
    }
}
