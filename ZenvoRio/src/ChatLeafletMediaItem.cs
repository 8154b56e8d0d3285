/*
 * Media item that carries a leaflet action (display title, URL, URL title, message text and
 * destination) alongside a bitmap. FileURL, IsReadyToPlay and Image hide the base members with
 * new, so only code that holds this type sees these versions. The FileURL, IsReadyToPlay and Image
 * setters and the AppliesMediaViewMaskAsOutgoing override each clear _cachedImageView, so a view
 * tied to old values is not handed out. MediaView gives null while Image is null and otherwise
 * returns the cached view.
 */
using System;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using RoundedImageViewLibrary;
using Square.Picasso;

namespace ZenvoRio
{
	public class ChatLeafletMediaItem : JSQMediaItem, IJSQMessageMediaData
	{
		public string LeafletActionDisplayTitle { get; set; }
		public string LeafletActionUrl { get; set; }
		public string LeafletActionUrlTitle { get; set; }
		public string LeafletActionMessageText { get; set; }
        public DestinationType LeafletActionDestination { get; set; }

        private global::Android.Net.Uri _fileURL;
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
				// With no image there is no media view, whatever the cache holds.
				if (Image == null) {
					return null;
				}

				if (_cachedImageView != null) {
					return _cachedImageView;
				}

				return _cachedImageView;
			}
		}

		public ChatLeafletMediaItem()
		{
		}

		public ChatLeafletMediaItem(Bitmap image)
		{
			Image = image;

			_cachedImageView = null;
		}
	}
}
