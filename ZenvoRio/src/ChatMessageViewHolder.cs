/*
 * Looks up the views of one chat message row once, in the constructor, so callers can reach them
 * without repeated lookups. Media fields start null and are filled by one of the five
 * Inflate*ItemLayout methods, which all route through InflateMediaItemLayout with a different
 * layout resource. The loading-indicator methods check for null, so they also work on rows without
 * a media layout.
 */
using Android.Views;
using Android.Widget;

namespace ZenvoRio
{
    /// <summary>
    /// The views of a message row (chat_message_layout). The media views exist only after one of the
    /// Inflate*ItemLayout methods has put a media layout in place of the row's stub.
    /// </summary>
    public class ChatMessageViewHolder : Java.Lang.Object
    {
        /// <summary>
        /// Kept so the media stub can be found after construction and so RequestLayout can reach
        /// the row.
        /// </summary>
        private View row;

        public TextView MessageTextTextView;
        public TextView TimeStampTextView;
        public TextView MsgSendeerDisplayName;
        public TextView tvDateHeader;
        public ImageView imgViewAvatar;
        public ImageView ImgViewMessageStatus;
        public ImageView imgViewFailedActionButton;
        public View BubbleContainer;
        public ViewGroup chatRowContainer;
        public View frameActionButton;

        public ImageView ImgViewItemMedia;
        public View MediaItemLoaderContainer;
        public ProgressBar MediaItemLoaderProgressBar;
        public View mediaItemAudioBarContainer;
        public ImageView mPlayMedia;
        public ImageView mPauseMedia;
        public SeekBar mMediaSeekBar;
        public TextView mRunTime;
        public TextView mTotalTime;
        public TextView mPlaybackTime;
        public TextView tvMediaItemDiagnosisTitle;
        public ImageView imgMediaItemDiagnosisIcon;
        public View MediaItemDiagnosisDivider;
        public TextView tvMediaItemLeafletText;
        public TextView tvMediaItemLeafletContent;
        public View MediaItemLeafletDivider;

        /// <summary>
        /// FindViewById returns null for an id the row lacks, so any of these fields can be null if
        /// the layout omits it.
        /// </summary>
        public ChatMessageViewHolder(View row)
        {
            this.row = row;
            MessageTextTextView = row.FindViewById<TextView>(Resource.Id.tvMsgText);
            TimeStampTextView = row.FindViewById<TextView>(Resource.Id.tvTimestamp);
            MsgSendeerDisplayName = row.FindViewById<TextView>(Resource.Id.tvSenderDisplayName);
            tvDateHeader = row.FindViewById<TextView>(Resource.Id.tvDateHeader);
            imgViewAvatar = row.FindViewById<ImageView>(Resource.Id.imgViewAvatar);
            ImgViewMessageStatus = row.FindViewById<ImageView>(Resource.Id.imgViewStatus);
            imgViewFailedActionButton = row.FindViewById<ImageView>(Resource.Id.imgViewFailedActionButton);
            BubbleContainer = row.FindViewById(Resource.Id.bubbleLayoutContainer);
            chatRowContainer = row.FindViewById<ViewGroup>(Resource.Id.chatRowContainer);
            frameActionButton = row.FindViewById(Resource.Id.frameActionButton);
        }

        /// <summary>
        /// One of five thin wrappers that differ only in the layout resource given to
        /// InflateMediaItemLayout.
        /// </summary>
        public void InflateMediaPhotoItemLayout()
        {
            InflateMediaItemLayout(Resource.Layout.chat_media_photo_layout);
        }

        public void InflateMediaVideoItemLayout()
        {
            InflateMediaItemLayout(Resource.Layout.chat_media_video_layout);
        }

        public void InflateMediaAudioItemLayout()
        {
            InflateMediaItemLayout(Resource.Layout.chat_media_audio_layout);
        }

        public void InflateMediaDiagnosisItemLayout()
        {
            InflateMediaItemLayout(Resource.Layout.chat_media_diagnosis_layout);
        }

        public void InflateMediaLeafletItemLayout()
        {
            InflateMediaItemLayout(Resource.Layout.chat_media_leaflet_layout);
        }

        /// <summary>
        /// Puts the media layout in place of the stub and picks up whichever media views it has.
        /// </summary>
        private void InflateMediaItemLayout(int layoutResource)
        {
            // A ViewStub can be inflated only once; afterwards it is replaced in the hierarchy and
            // this lookup returns null. Only one Inflate* call per holder is possible.
            var stub = row.FindViewById<ViewStub>(Resource.Id.media_item_stub);
            // The layout must be set before Inflate, which reads it.
            stub.LayoutResource = layoutResource;
            // Inflate puts the new view where the stub was and returns it; the lookups below
            // search only this subtree.
            var media = stub.Inflate();

            // Every media field is assigned on each call. Fields whose ids the chosen layout lacks
            // become null, so callers must check the fields they use.
            ImgViewItemMedia = media.FindViewById<ImageView>(Resource.Id.imgViewItemMedia);
            MediaItemLoaderContainer = media.FindViewById(Resource.Id.mediaItemLoaderContainer);
            MediaItemLoaderProgressBar = media.FindViewById<ProgressBar>(Resource.Id.mediaItemLoaderProgressBar);
            mediaItemAudioBarContainer = media.FindViewById(Resource.Id.mediaItemAudioBarContainer);
            mPlayMedia = media.FindViewById<ImageView>(Resource.Id.play);
            mPauseMedia = media.FindViewById<ImageView>(Resource.Id.pause);
            mMediaSeekBar = media.FindViewById<SeekBar>(Resource.Id.media_seekbar);
            mRunTime = media.FindViewById<TextView>(Resource.Id.run_time);
            mTotalTime = media.FindViewById<TextView>(Resource.Id.total_time);
            tvMediaItemDiagnosisTitle = media.FindViewById<TextView>(Resource.Id.tvMediaItemDiagnosisTitle);
            imgMediaItemDiagnosisIcon = media.FindViewById<ImageView>(Resource.Id.imgMediaItemDiagnosisIcon);
            MediaItemDiagnosisDivider = media.FindViewById(Resource.Id.mediaItemDiagnosisDivider);
            tvMediaItemLeafletText = media.FindViewById<TextView>(Resource.Id.tvMediaItemLeafletText);
            tvMediaItemLeafletContent = media.FindViewById<TextView>(Resource.Id.tvMediaItemLeafletContent);
            MediaItemLeafletDivider = media.FindViewById(Resource.Id.mediaItemLeafletDivider);
        }

        public void ShowLoadingIndicators()
        {
            // Rows without an inflated media layout, or whose layout has no loader container, have
            // no such view; the call then does nothing.
            if (MediaItemLoaderContainer != null)
                MediaItemLoaderContainer.Visibility = ViewStates.Visible;
        }

        public void HideLoadingIndicators()
        {
            if (MediaItemLoaderContainer != null)
                MediaItemLoaderContainer.Visibility = ViewStates.Gone;
        }

        public void RequestLayout()
        {
            // Asks the whole row to re-measure, for example after media views change size or
            // visibility.
            row.RequestLayout();
        }
    }
}
