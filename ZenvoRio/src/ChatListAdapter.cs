/*
 * Backs a chat list with one freshly inflated row per position, choosing the layout through
 * GetItemViewType. Ordinary bubbles (type 0) get text, local time, avatar and clickable links from
 * CreateLinks. They also get a media sub-layout picked by the media item's runtime type, colours
 * set by direction, and a status icon or action button. Taps on that button are reported to
 * ChatBaseActivity.OnFailedMessageButtonClicked with the row's position, and SetMessageAlignment
 * then orders avatar, bubble and action frame for the direction. System bubbles (type 1) show
 * text, an optional media view moved into the row, and a periodic date header. Audio players are
 * kept in a dictionary across renders, so each audio item keeps one player while rows are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AudioWife;
using ZenvoRio.Chatbot;
using Java.IO;
using Java.Util.Regex;
using Square.Picasso;

namespace ZenvoRio
{
    public class ChatListAdapter : BaseAdapter
    {
        /// <summary>
        /// The caller's own list, not a copy; Count, GetItem, GetView and GetItemViewType all index
        /// it directly, so every position the list view asks for must be in its range.
        /// </summary>
        private List<ChatMessageBubbleBase> chatMessages;
        /// <summary>
        /// The activity's BaseContext, used to inflate rows, load images, build audio players and
        /// start link intents.
        /// </summary>
        private Context context;
        /// <summary>
        /// Used for drawable resources and as the target of action-button callbacks.
        /// </summary>
        private ChatBaseActivity activity;
        protected ViewStub MediaItemStub;
        /// <summary>
        /// One player per audio item, looked up by the item as the dictionary compares keys;
        /// nothing in this class removes an entry, so players live as long as the adapter.
        /// </summary>
        private readonly Dictionary<ChatAudioMediaItem, AudioWife.AudioWife> audioPlayers = new Dictionary<ChatAudioMediaItem, AudioWife.AudioWife>();
        /// <summary>
        /// Chatbot mode uses a fixed local avatar for incoming rows and hides the avatar on
        /// outgoing rows; any other mode loads each sender's avatar remotely.
        /// </summary>
        public ChatMode ChatMode { get; set; }
        /// <summary>
        /// Drawable resource id shown as the incoming avatar in chatbot mode; it should be set
        /// before rows are drawn in that mode.
        /// </summary>
        public int ChatbotSenderAvatarResourceId { get; set; }

        public ChatListAdapter (List<ChatMessageBubbleBase> chatMessages, ChatBaseActivity activity)
        {
            this.chatMessages = chatMessages;
            this.context = activity.BaseContext;
            this.activity = activity;
        }

        public override int Count
        {
            get { return chatMessages.Count; }
        }

        public override Java.Lang.Object GetItem (int position)
        {
            return chatMessages[position];
        }

        /// <summary>
        /// The id is just the position, so ids shift whenever an item is inserted or removed before
        /// a row.
        /// </summary>
        public override long GetItemId (int position)
        {
            return position;
        }

        /// <summary>
        /// Finds web URLs in the view's current text with Android's WebUrl pattern and wraps each
        /// match in a LinkSpan over a SpannableString of the same text. It then puts the spanned
        /// text back into the view and installs the shared movement method so taps reach the spans.
        /// Any exception is written to the console and tv is still returned, possibly with only
        /// some of these steps applied.
        /// </summary>
        public TextView CreateLinks (TextView tv)
        {
            try
            {
                //Get message text

                string linksMessageString = tv?.Text;
                //Create matcher here

                Matcher m = Android.Util.Patterns.WebUrl.Matcher(linksMessageString);

                //Create SpannableString here with complete message

                SpannableString ss = new SpannableString(linksMessageString);

                //Check arabic language using regular expression

                System.Text.RegularExpressions.Regex.IsMatch(linksMessageString, @"\p{IsArabic}");

                //Now check urls in loop using matcher
                while (m.Find())
                {
					// Group() with no argument is the whole match, so the span covers exactly the
					// matched URL text.
					var match = m.Group();
					if(!string.IsNullOrEmpty(match))
					{
						var strurl = match;
						//Set URL text
						LinkSpan clickableSpan = new LinkSpan();
						clickableSpan.SetContext(context);
						clickableSpan.SetUrl(strurl);

						//Now get starting and ending position of url in aspanble string

						var startPos = m.Start();
						// End is start plus match length: a 15-character match found at index 10
						// is spanned from 10 to 25, end exclusive.
						var endPos = startPos + strurl.Length;

						//Set Span- this will set given pattern in aspanble string
						ss.SetSpan(clickableSpan, startPos, endPos, SpanTypes.ExclusiveExclusive);
					}
                }

                //Now set SpannableString to your textview 

                tv.LinksClickable = true;
                // Replaces the plain text with the spanned copy; setting Text again later would
                // drop the link spans.
                tv.TextFormatted = ss;

                // Without a LinkMovementMethod a TextView does not pass taps to ClickableSpans;
                // one shared instance serves every row.
                tv.MovementMethod = CustomLinkMovementMethod.GetInstance();
            }
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.ToString());
			}

            return tv;
        }

        /// <summary>
        /// Inflates a new row on every call instead of reusing convertView, so each holder starts
        /// from the layout's default view state. The row type comes from GetItemViewType, and every
        /// item that is not a ChatSystemMessageBubble must be a ChatMessageBubble or the cast below
        /// yields null.
        /// </summary>
        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            View row = null;
            IJSQMessageData chatMessage = chatMessages[position];
            int viewType = GetItemViewType(position);
            if (viewType == 0)
            {
                ChatMessageBubble chatMsgMsg = chatMessage as ChatMessageBubble;
                // Inflated without a parent ViewGroup; the holder built next finds the child views
                // it exposes.
                row = LayoutInflater.From(context).Inflate(Resource.Layout.chat_message_layout, null, false);
                var holder = new ChatMessageViewHolder (row);
                row.Tag = holder;

                holder.MessageTextTextView.Text = chatMsgMsg.Text;
                // Stored date is converted to the device's local time and formatted with the
                // current culture's short time pattern.
                holder.TimeStampTextView.Text = chatMsgMsg.Date.ToLocalTime().ToShortTimeString ();

				// Must run after the text is assigned, because CreateLinks reads the view's
				// current text to find URLs.
				CreateLinks(holder.MessageTextTextView);
               
                if (this.ChatMode == ChatMode.Chatbot)
                {
                    if (chatMsgMsg.Destination == DestinationType.Outgoing)
                    {
                        holder.imgViewAvatar.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        holder.imgViewAvatar.SetImageResource(this.ChatbotSenderAvatarResourceId);
                    }
                }
                else
                {
                    // The remote avatar is loaded by key, with the profileempty drawable passed
                    // alongside it.
                    RalroLix.Droid.Core.RemoteImageHelper.Display(this.context, chatMsgMsg.AvatarImageAWSKey, holder.imgViewAvatar, Resource.Drawable.profileempty, null, true);
                }

                //************* Initialization for media singular or replied to a message 
                if (chatMsgMsg.isMediaMessage)
                {
                    // Media messages show their media layout in place of the text view.
                    holder.MessageTextTextView.Visibility = ViewStates.Gone;
                    if (chatMsgMsg.Media is ChatPhotoMediaItem)
                    {
                        ChatPhotoMediaItem mediaItem = chatMsgMsg.Media as ChatPhotoMediaItem;
                        holder.InflateMediaPhotoItemLayout();
                        // A null FileURL means the photo is not available yet; Invisible hides the
                        // image but keeps its space while the loaders show.
                        if (mediaItem.FileURL == null)
                        {
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (mediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            // The URL's path is read as a local file path and Picasso scales it to
                            // fill the image view, cropping from the centre.
                            File photoFile = new File(mediaItem.FileURL.Path);

                            Picasso.With(context)
                                   .Load(photoFile)
                                   .Fit()
                                   .CenterCrop()
                                   .Into(holder.ImgViewItemMedia);
                        }
                    }
                    else if (chatMsgMsg.Media is ChatVideoMediaItem)
                    {
                        ChatVideoMediaItem mediaItem = chatMsgMsg.Media as ChatVideoMediaItem;
                        holder.InflateMediaVideoItemLayout();
                        // When the video is ready but FileURL is null, neither branch runs and the
                        // inflated layout's defaults stay as they are.
                        if (!mediaItem.IsReadyToPlay)
                        {
                            holder.ShowLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Invisible;
                        }
                        else if (mediaItem.IsReadyToPlay && mediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.ImgViewItemMedia.Visibility = ViewStates.Visible;
                            holder.ImgViewItemMedia.SetImageBitmap(mediaItem.VideoThumbnail);
                        }
                    }
                    else if (chatMsgMsg.Media is ChatAudioMediaItem)
                    {
                        ChatAudioMediaItem mediaItem = chatMsgMsg.Media as ChatAudioMediaItem;
                        holder.InflateMediaAudioItemLayout();

                        // Audio rows hide the whole control bar until the item is ready and has a
                        // FileURL.
                        if (!mediaItem.IsReadyToPlay)
                        {
                            holder.mediaItemAudioBarContainer.Visibility = ViewStates.Invisible;
                            holder.ShowLoadingIndicators();
                        }
                        else if (mediaItem.IsReadyToPlay && mediaItem.FileURL != null)
                        {
                            holder.HideLoadingIndicators();
                            holder.mediaItemAudioBarContainer.Visibility = ViewStates.Visible;
                            // One player per audio message, made on its first ready render and
                            // kept by the adapter. Each render binds that player to the new row's
                            // controls.
                            if (!audioPlayers.TryGetValue(mediaItem, out AudioWife.AudioWife audioPlayer))
                                audioPlayers[mediaItem] = audioPlayer = new AudioWife.AudioWife().Init(this.context, mediaItem.FileURL);
                            // The cached player was created with the context and FileURL from its
                            // first ready render, so a later change to FileURL on the same item
                            // does not reach it.
                            audioPlayer.SetPlayView(holder.mPlayMedia)
                                .SetPauseView(holder.mPauseMedia)
                                .SetSeekBar(holder.mMediaSeekBar)
                                .SetRuntimeView(holder.mRunTime)
                                .SetTotalTimeView(holder.mTotalTime);
                        }
                    }
                    else if (chatMsgMsg.Media is ChatReportMediaItem)
                    {
                        // Report rows centre their title and hide the time stamp; colours follow
                        // the report's own ReportActionDestination, not the message's Destination.
                        ChatReportMediaItem mediaItem = chatMsgMsg.Media as ChatReportMediaItem;
                        holder.InflateMediaDiagnosisItemLayout();

                        holder.tvMediaItemDiagnosisTitle.Text = mediaItem.ReportActionDisplayTitle;
                        holder.tvMediaItemDiagnosisTitle.TextAlignment = TextAlignment.Center;
                        holder.TimeStampTextView.Visibility = ViewStates.Gone;

                        if (mediaItem.ReportActionDestination == DestinationType.Outgoing)
                        {
                            holder.tvMediaItemDiagnosisTitle.SetTextColor(Color.ParseColor("#FFFFFF"));
                            holder.MediaItemDiagnosisDivider.SetBackgroundColor(Color.ParseColor("#FFFFFF"));
                            holder.imgMediaItemDiagnosisIcon.SetImageResource(Resource.Drawable.media_diagnosis_document_icon_alternative);
                        }
                        else
                        {
                            holder.tvMediaItemDiagnosisTitle.SetTextColor(Color.ParseColor("#118656"));
                            holder.MediaItemDiagnosisDivider.SetBackgroundColor(Color.ParseColor("#F4F4F4"));
                            holder.imgMediaItemDiagnosisIcon.SetImageResource(Resource.Drawable.media_diagnosis_document_icon);
                        }
                    }
                    else if (chatMsgMsg.Media is ChatLeafletMediaItem)
                    {
                        ChatLeafletMediaItem mediaItem = chatMsgMsg.Media as ChatLeafletMediaItem;
                        // Leaflet rows show a title and body text and hide the time stamp; colours
                        // again follow the leaflet's own destination value.
                        holder.InflateMediaLeafletItemLayout();

                        holder.tvMediaItemLeafletText.SetTextColor(Color.ParseColor("#118656"));

                        holder.tvMediaItemLeafletText.Text = mediaItem.LeafletActionDisplayTitle;
                        holder.tvMediaItemLeafletContent.Text = mediaItem.LeafletActionMessageText;
                        holder.TimeStampTextView.Visibility = ViewStates.Gone;

                        if (mediaItem.LeafletActionDestination == DestinationType.Outgoing)
                        {
                            holder.tvMediaItemLeafletText.SetTextColor(Color.ParseColor("#FFFFFF"));
                            holder.tvMediaItemLeafletContent.SetTextColor(Color.ParseColor("#FFFFFF"));

                            holder.MediaItemLeafletDivider.SetBackgroundColor(Color.ParseColor("#FFFFFF"));
                        }
                        else
                        {
                            holder.tvMediaItemLeafletText.SetTextColor(Color.ParseColor("#118656"));
                            holder.tvMediaItemLeafletContent.SetTextColor(Color.ParseColor("#000000"));

                            holder.MediaItemLeafletDivider.SetBackgroundColor(Color.ParseColor("#F4F4F4"));
                            
                        }
                    }
                }
                //******************************************************************************
                holder.imgViewFailedActionButton.Visibility = ViewStates.Gone;
                // The shared action button is hidden and its listener cleared first, so only a
                // branch below that matches this message makes it visible and clickable.
                holder.imgViewFailedActionButton.SetOnClickListener (null);
                // Outgoing rows tint the media controls and loader white; the ?. calls let this
                // run on rows where those controls are null.
                if (chatMsgMsg.Destination == DestinationType.Outgoing)
                {
                    holder.mMediaSeekBar?.ProgressDrawable.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
                    holder.MediaItemLoaderProgressBar?.IndeterminateDrawable.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
                    holder.mMediaSeekBar?.Thumb.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
                    holder.mRunTime?.SetTextColor(Color.White);
                    holder.mTotalTime?.SetTextColor(Color.White);
                    holder.mPlaybackTime?.SetTextColor(Color.White);

                    holder.mPlayMedia?.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);
                    holder.mPauseMedia?.SetColorFilter(Color.White, PorterDuff.Mode.SrcIn);

                    // The sender's name is shown only on incoming rows.
                    holder.MsgSendeerDisplayName.Visibility = ViewStates.Gone;

                    var drw = this.activity.Resources.GetDrawable(Resource.Drawable.balloon_outgoing_normal);
                    //0F87FF

                    Color.ParseColor("#F3F3F3");
                    Color mAccentColor = Color.ParseColor("#0F87FF");
                    drw.SetColorFilter(mAccentColor, PorterDuff.Mode.SrcAtop);
                    // The bubble background comes straight from the outgoing balloon resource.
                    holder.BubbleContainer.SetBackgroundResource(Resource.Drawable.balloon_outgoing_normal);
                    holder.MessageTextTextView.SetTextColor(Color.White);
                    holder.TimeStampTextView.SetTextColor(Color.White);
                    // Status icon by delivery state: Pending shows white dots and Sent a single
                    // tick. UploadFailed and Failed blank the icon and show the action button
                    // instead.
                    if (chatMsgMsg.Status == DeliveryStatusType.Pending)
                    {
                        var d = this.activity.Resources.GetDrawable(Resource.Drawable.ic_dots);
                        Color lightColor = Color.White;
                        d.SetColorFilter(lightColor, PorterDuff.Mode.SrcAtop);
                        holder.ImgViewMessageStatus.SetImageDrawable(d);
                    }
                    else if (chatMsgMsg.Status == DeliveryStatusType.Sent)
                    {
                        holder.ImgViewMessageStatus.SetImageResource(Resource.Drawable.ic_single_tick);
                    }
                    else if (chatMsgMsg.Status == DeliveryStatusType.UploadFailed)
                    {
                        if (holder.imgViewFailedActionButton != null)
                        {
                            holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                            holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                            var onClickListener = new LocalOnclickListener()
                            {
                                HandleOnClick = () => {
                                    // The lambda captures the holder and the position at bind
                                    // time, so the activity gets this row's button view and the
                                    // item index it had when drawn.
                                    this.activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                                }
                            };
                            holder.imgViewFailedActionButton.SetOnClickListener(onClickListener);
                        }
                    }
                    else if (chatMsgMsg.Status == DeliveryStatusType.Failed)
                    {
                        if (holder.imgViewFailedActionButton != null)
                        {
                            holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                            holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                            var onClickListener = new LocalOnclickListener()
                            {
                                HandleOnClick = () => {
                                    this.activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                                }
                            };
                            holder.imgViewFailedActionButton.SetOnClickListener(onClickListener);
                        }
                    }
                    // Checked after the delivery status, so any of these flags overrides the
                    // failed-state image and listener set above on the same button. Icon
                    // precedence is Undoable, then Rateable, then Reportable. For example, a
                    // Failed message that is also Rateable shows the rate icon, and its click
                    // still goes to the same activity callback.
                    if (chatMsgMsg.Undoable || chatMsgMsg.Rateable || chatMsgMsg.Reportable)
                    {
                        if(chatMsgMsg.Undoable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.undoableIcon);

                            // A disabled undo is only drawn at half opacity; the click listener
                            // below is attached either way.
                            if(chatMsgMsg.UndoableEnabled)
                            {
                                holder.imgViewFailedActionButton.Alpha = 1.0f;
                            }
                            else
                            {
                                holder.imgViewFailedActionButton.Alpha = 0.5f;
                            }
                        }
                        else if(chatMsgMsg.Rateable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.chatRateIcon);
                        }
                        else if (chatMsgMsg.Reportable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.otherActionsIcon);
                        }
                        holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                        var onClickListener = new LocalOnclickListener()
                        {
                            HandleOnClick = () => {
                                this.activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                            }
                        };
                        holder.imgViewFailedActionButton.SetOnClickListener(onClickListener);
                    }
                    else
                    {
                        // This keeps the status icon chosen above visible whenever no action flag
                        // is present.
                        holder.ImgViewMessageStatus.Visibility = ViewStates.Visible;
                    }
                }
                else if (chatMsgMsg.Destination == DestinationType.Incoming)
                {
                    holder.MessageTextTextView.SetTextColor(Color.Black);
                    holder.mMediaSeekBar?.ProgressDrawable.SetColorFilter(Color.ParseColor("#4755A4"), PorterDuff.Mode.SrcIn);
                    holder.mMediaSeekBar?.Thumb.SetColorFilter(Color.ParseColor("#4755A4"), PorterDuff.Mode.SrcIn);
                    holder.MediaItemLoaderProgressBar?.IndeterminateDrawable.SetColorFilter(Color.ParseColor("#4755A4"), PorterDuff.Mode.SrcIn);
                    holder.mRunTime?.SetTextColor(Color.Black);
                    holder.mTotalTime?.SetTextColor(Color.Black);
                    holder.mPlaybackTime?.SetTextColor(Color.Black);

                    holder.mPlayMedia?.SetColorFilter(Color.ParseColor("#4755A4"), PorterDuff.Mode.SrcIn);
                    holder.mPauseMedia?.SetColorFilter(Color.ParseColor("#4755A4"), PorterDuff.Mode.SrcIn);

                    holder.MessageTextTextView.SetTextColor(Color.Black);
                    holder.TimeStampTextView.SetTextColor(Color.Black);
                    
                    holder.MsgSendeerDisplayName.Visibility = ViewStates.Visible;
                    holder.MsgSendeerDisplayName.Text = chatMsgMsg.SenderDisplayName;

                    holder.ImgViewMessageStatus.Visibility = ViewStates.Gone;

                    // Unlike outgoing rows, a download failure here wins over the action flags,
                    // because they are tested only in the else branch.
                    if (chatMsgMsg.Status == DeliveryStatusType.DownloadFailed)
                    {
                        if (holder.imgViewFailedActionButton != null)
                        {
                            holder.ImgViewMessageStatus.SetImageResource(Resource.Color.transparent);
                            holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                            var onClickListener = new LocalOnclickListener()
                            {
                                HandleOnClick = () => {
                                    this.activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                                }
                            };
                            holder.imgViewFailedActionButton.SetOnClickListener(onClickListener);
                        }
                    }
                    else if (chatMsgMsg.Undoable || chatMsgMsg.Rateable || chatMsgMsg.Reportable)
                    {
                        if (chatMsgMsg.Undoable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.undoableIcon);

                            if (chatMsgMsg.UndoableEnabled)
                            {
                                holder.imgViewFailedActionButton.Alpha = 1.0f;
                            }
                            else
                            {
                                holder.imgViewFailedActionButton.Alpha = 0.5f;
                            }
                        }
                        else if (chatMsgMsg.Rateable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.chatRateIcon);
                        }
                        else if (chatMsgMsg.Reportable)
                        {
                            holder.imgViewFailedActionButton.SetImageResource(Resource.Drawable.otherActionsIcon);
                        }
                        holder.imgViewFailedActionButton.Visibility = ViewStates.Visible;
                        var onClickListener = new LocalOnclickListener()
                        {
                            HandleOnClick = () => {
                                this.activity.OnFailedMessageButtonClicked(holder.imgViewFailedActionButton, position);
                            }
                        };
                        holder.imgViewFailedActionButton.SetOnClickListener(onClickListener);
                    }
                    else
                    {
                        holder.ImgViewMessageStatus.Visibility = ViewStates.Gone;
                    }
                    
                    var drw = this.activity.Resources.GetDrawable(Resource.Drawable.balloon_incoming_normal);
                    Color lightColor = Color.LightGray;
                    drw.SetColorFilter(lightColor, PorterDuff.Mode.SrcIn);
                    // The bubble background comes from the incoming balloon resource.
                    holder.BubbleContainer.SetBackgroundResource(Resource.Drawable.balloon_incoming_normal);
                }

                holder.RequestLayout ();
				
                // Run after all content is set; it rearranges the row's child views for the
                // message direction.
                SetMessageAlignment(holder, chatMsgMsg.Destination == DestinationType.Outgoing);

                // The date header depends on position, not on dates: rows 0, 6, 12 and so on show
                // the long date ("D" pattern), and a row at position 7 hides it.
                if (position % 6 == 0)
                {
                    holder.tvDateHeader.Text = chatMsgMsg.Date.ToString("D");
                    holder.tvDateHeader.Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.tvDateHeader.Visibility = ViewStates.Gone;
                }
            }
            else if (viewType == 1)
            {
                // Type 1 rows are always ChatSystemMessageBubble, as GetItemViewType decides.
                ChatSystemMessageBubble chatMsgMsg = chatMessage as ChatSystemMessageBubble;
                row = LayoutInflater.From(context).Inflate(Resource.Layout.chat_system_msg_layout, null, false);
                var systemMsgViewHolder = CreateSystemMessageViewHolder(row);

                //Add the system message media action to the global action stack
                if (chatMsgMsg.Media != null && systemMsgViewHolder.mediaActionsContainer.ChildCount == 0)
                {
                    // MediaView is one view object owned by the media item and reused on every
                    // render. Android allows a view only one parent, so it is detached from the
                    // row it was last added to before joining this one.
                    if (chatMsgMsg.Media.MediaView.Parent != null)
                    {
                        ((ViewGroup)chatMsgMsg.Media.MediaView.Parent).RemoveView(chatMsgMsg.Media.MediaView);
                    }
                    systemMsgViewHolder.mediaActionsContainer.AddView(chatMsgMsg.Media.MediaView);
                }

                systemMsgViewHolder.tvMsgText.Text = chatMsgMsg.Text;

                // System rows show a header on every third position (0, 3, 6 and so on), using the
                // full date and short time "f" pattern.
                if (position % 3 == 0)
                {
                    systemMsgViewHolder.tvDateHeader.Text = chatMsgMsg.Date.ToString("f");
                    systemMsgViewHolder.tvDateHeader.Visibility = ViewStates.Visible;
                }
                else
                {
                    systemMsgViewHolder.tvDateHeader.Visibility = ViewStates.Gone;
                }
            }

            return row;
        }

        /// <summary>
        /// Must match the distinct values GetItemViewType returns: 0 for ordinary bubbles and 1 for
        /// system bubbles.
        /// </summary>
        public override int ViewTypeCount
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Anything that is not a ChatSystemMessageBubble counts as an ordinary bubble, type 0.
        /// </summary>
        public override int GetItemViewType (int position)
        {
            IJSQMessageData chatMessage = chatMessages[position];
            if (chatMessage is ChatSystemMessageBubble)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Builds new RelativeLayout params with the source's size, margins, direction, animation
        /// parameters and rules. Each index of the rules array is treated as a LayoutRules verb,
        /// and only entries with a positive value are added again, with that value as the anchor;
        /// zero means the rule is not set.
        /// </summary>
        private RelativeLayout.LayoutParams CopyRelativeLayoutParameters (RelativeLayout.LayoutParams source)
        {
            var parameters = new RelativeLayout.LayoutParams (source.Width, source.Height);
            parameters.AlignWithParent = source.AlignWithParent;
            parameters.BottomMargin = source.BottomMargin;
            parameters.LayoutDirection = source.LayoutDirection;
            parameters.LeftMargin = source.LeftMargin;
            parameters.MarginEnd = source.MarginEnd;
            parameters.MarginStart = source.MarginStart;
            parameters.RightMargin = source.RightMargin;
            parameters.TopMargin = source.TopMargin;
            parameters.LayoutAnimationParameters = source.LayoutAnimationParameters;

            var rules = source.GetRules ();

            for (var i = 0; i < rules.Length; i++)
            {
                LayoutRules layoutRule = unchecked((LayoutRules)(-1));
                int anchor = 0;
                try
                {
                    layoutRule = (LayoutRules)i;
                    anchor = rules[i];
                    if (anchor > 0)
                    {
                        parameters.AddRule (layoutRule, anchor);
                    }
                    else if (anchor == 1)
                    {
                        parameters.AddRule (layoutRule);
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            return parameters;
        }

        /// <summary>
        /// Same copy for LinearLayout params, carrying gravity and weight in place of relative
        /// rules.
        /// </summary>
        private LinearLayout.LayoutParams CopyLinearLayoutParameters(LinearLayout.LayoutParams source)
        {
            var parameters = new LinearLayout.LayoutParams(source.Width, source.Height)
            {
                Gravity = source.Gravity,
                Weight = source.Weight
            };
            
            parameters.BottomMargin = source.BottomMargin;
            parameters.LayoutDirection = source.LayoutDirection;
            parameters.LeftMargin = source.LeftMargin;
            parameters.MarginEnd = source.MarginEnd;
            parameters.MarginStart = source.MarginStart;
            parameters.RightMargin = source.RightMargin;
            parameters.TopMargin = source.TopMargin;
            parameters.LayoutAnimationParameters = source.LayoutAnimationParameters;

            return parameters;
        }

        /// <summary>
        /// Same copy for FrameLayout params, carrying gravity in place of relative rules.
        /// </summary>
        private FrameLayout.LayoutParams CopyFrameLayoutParameters(FrameLayout.LayoutParams source)
        {
            var parameters = new FrameLayout.LayoutParams(source.Width, source.Height)
            {
                Gravity = source.Gravity
            };

            parameters.BottomMargin = source.BottomMargin;
            parameters.LayoutDirection = source.LayoutDirection;
            parameters.LeftMargin = source.LeftMargin;
            parameters.MarginEnd = source.MarginEnd;
            parameters.MarginStart = source.MarginStart;
            parameters.RightMargin = source.RightMargin;
            parameters.TopMargin = source.TopMargin;
            parameters.LayoutAnimationParameters = source.LayoutAnimationParameters;

            return parameters;
        }

        /// <summary>
        /// Orders the three children of the row container: incoming rows get avatar, bubble, action
        /// frame; outgoing rows get action frame, bubble, avatar. The container is also pinned to
        /// the start or end of its parent. The container's LayoutParameters must be RelativeLayout
        /// params, or the cast gives null and AddRule throws.
        /// </summary>
        private void SetMessageAlignment (ChatMessageViewHolder holder, bool isOutgoing)
        {

            if (holder.chatRowContainer.ChildCount > 1)
            {
                // Indexes shift after the first removal: with children [A, B, C], removing 0
                // leaves [B, C], and removing 1 leaves [B]. That is, the original first and third
                // children go and the middle one stays. With one child or none nothing is removed.
                holder.chatRowContainer.RemoveViewAt (0);
                holder.chatRowContainer.RemoveViewAt (1);
            }
            if (!isOutgoing)
            {
                (holder.chatRowContainer.LayoutParameters as RelativeLayout.LayoutParams).AddRule (LayoutRules.AlignParentStart);
                // Indexes 0 then 2 rebuild three children around the remaining middle view; each
                // added view must not still have a parent.
                holder.chatRowContainer.AddView (holder.imgViewAvatar, 0);
                holder.chatRowContainer.AddView (holder.frameActionButton, 2);
            }
            else
            {
                (holder.chatRowContainer.LayoutParameters as RelativeLayout.LayoutParams).AddRule (LayoutRules.AlignParentEnd);
                holder.chatRowContainer.AddView (holder.frameActionButton, 0);
                holder.chatRowContainer.AddView (holder.imgViewAvatar, 2);
            }
        }

        /// <summary>
        /// Builds the system-row holder by looking up the text, media-container and date-header
        /// views by id in the inflated row.
        /// </summary>
        private ChatSystemMessageViewHolder CreateSystemMessageViewHolder (View v){
            return new ChatSystemMessageViewHolder
            {
                tvMsgText = v.FindViewById<TextView>(Resource.Id.tvSystemMsg),
                mediaActionsContainer = v.FindViewById<LinearLayout>(Resource.Id.mediaActionsContainer),
                tvDateHeader = v.FindViewById<TextView>(Resource.Id.tvDateHeader)
            };
        }

        /// <summary>
        /// Span that opens its URL with a generic view intent when tapped and draws the link in
        /// light blue. SetContext and SetUrl must both be called before a tap, since OnClick reads
        /// both.
        /// </summary>
        public class LinkSpan : ClickableSpan
        {
            private String url;
            private Context context;
            private String src;
            public void SetContext(Context context)
            {
                this.context = context;
            }

            public void SetUrl(String url)
            {
                this.url = url;
            }

            public override void OnClick(View view)
            {
                try
                {
                    Android.Net.Uri linkUri = Android.Net.Uri.Parse(this.url);
                    Intent linkIntent = new Intent(Intent.ActionView, linkUri);
                    // NewTask is needed because the stored context is the activity's BaseContext,
                    // and starting an activity from a context that is not an Activity requires
                    // this flag.
                    linkIntent.AddFlags(ActivityFlags.NewTask);
                    // If no app can handle the intent, or the context or URL is null, the
                    // exception is written to the console and the tap does nothing.
                    context.StartActivity(linkIntent);
                }
				catch(Exception ex)
				{
					System.Console.WriteLine(ex.ToString());
				}
               
            }

            public override void UpdateDrawState(TextPaint ds)
            {
                // The base call applies the standard link colour and underline; the colour is then
                // replaced, keeping the underline.
                base.UpdateDrawState(ds);
                ds.Color = Color.LightBlue;
            }
        }

        /// <summary>
        /// Link movement method shared by all rows; any exception during touch handling is
        /// swallowed and the touch is reported as unhandled.
        /// </summary>
        public class CustomLinkMovementMethod : LinkMovementMethod
        {
            public static CustomLinkMovementMethod sInstance;
            /// <summary>
            /// Created lazily on first use without locking, so it relies on being called from the
            /// UI thread.
            /// </summary>
            public static CustomLinkMovementMethod GetInstance()
            {
                if (sInstance == null)
                {
                    sInstance = new CustomLinkMovementMethod();
                }

                return sInstance;
            }
            public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e)
            {
                try
                {
                    return base.OnTouchEvent(widget, buffer, e);
                }
                catch (Exception)
                {
                    // Returning false tells the TextView this touch was not consumed, so normal
                    // touch handling continues.
                    return false;
                }

            }
        }

    }
}
