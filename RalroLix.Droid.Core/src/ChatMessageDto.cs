using System;
using Newtonsoft.Json;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// ChatMessage data transfer object for sending and receiving chat messages
    /// </summary>
    [Serializable()]
    public class ChatMessageDto
	{
        /// <summary>
        /// Both typing flags start false, so a message built here is a plain message unless a
        /// caller sets them.
        /// </summary>
        public ChatMessageDto()
        {
            ShowTypingIndicator = false;
            isTypingIndicatorSignal = false;
            // Starts false, so media on a new message counts as not yet downloaded.
            MediaHasBeenfetched = false;
        }

        /// <summary>
        /// Gets or sets the sender identifier.
        /// </summary>
        /// <value>The sender identifier.</value>
        public string SenderId { get; set; }

        /// <summary>
        /// Gets or sets the sender display name.
        /// </summary>
        /// <value>The sender display name.</value>
        public string SenderDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the message creation date.
        /// </summary>
        /// <value>The creation date.</value>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the type of the chat message. See <see cref="MessageType"/> enum
        /// </summary>
        /// <value>The type of the chat message.</value>
        public MessageType ChatMessageType { get; set; }

		/// <summary>
		/// Gets or sets the message text.
		/// </summary>
		/// <value>The message text.</value>
		public string MessageText { get; set; }

        /// <summary>
        /// Gets or sets the remote media item (picture, video or voice note) s3 address if any attached. Length is used to check if it contains one or more URL/s
        /// </summary>
        /// <value>The remote media item address.</value>
        public string RemoteMediaItemS3Url { get; set; }

        /// <summary>
        /// Gets or sets the local media item (picture, video or voice note) file name if any attached..
        /// </summary>
        /// <value>The media item file name.</value>
        public string LocalMediaItemFileUrl { get; set; }

        /// <summary>
        /// Gets or sets the media fuzzy thumbnail image if any attached. It is usually a low size, static placeholder that's meant to be seen until the real image loads. 
        /// </summary>
        /// <value>The media thumbnail image.</value>
        public byte[] MediaFuzzyThumbnailImage { get; set; }

        /// <summary>
        /// PubNub time token. Set by PubNub.
        /// </summary>
        /// <value>The delivery time token.</value>
        public long DeliveryTimeToken { get; set; }

        /// <summary>
        /// Gets or sets the chat message identifier.
        /// </summary>
        /// <value>The chat message identifier.</value>
        public int ChatMessageId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ChatMessageDto is a signal that the sender user is currently typing a message. 
        /// </summary>
        /// <value><c>true</c> if it is typing indicator signal; otherwise, <c>false</c>.</value>
        public bool isTypingIndicatorSignal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether <see cref="ChatMessageDto.isTypingIndicatorSignal"/> should be rendered. 
        /// This is a flag set by developers to force displaying the typing indicator row in ZenvoRioViewController. 
        /// </summary>
        /// <value><c>true</c> if show typing indicator; otherwise, <c>false</c>.</value>
        public bool ShowTypingIndicator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a video attached requires to be fetched from the backend. The back requires fetching when recived from other devces.
        /// </summary>
        /// <value><c>true</c> if local copy has been downloaded; otherwise, <c>false</c>.</value>
        public bool MediaHasBeenfetched { get; set; }

        /// <summary>
        /// Gets or sets the media duration in seconds.
        /// </summary>
        /// <value>The media duration in seconds.</value>
        public double MediaDurationInSeconds { get; set; }

        /// <summary>
        /// Gets or sets the push notification objects to be sent in push notifications when adding an item.
        /// </summary>
        /// <value>The push notification.</value>
        [JsonProperty(PropertyName = "pn_apns")]
        public pn_apns PushNotification { get; set; }

        /// <summary>
        /// Indicates whether we're in the debug environment
        /// </summary>
        /// <value><c>true</c> if debug mode; otherwise, <c>false</c>.</value>
        public bool pn_debug { get; set; }
	}

    /// <summary>
    /// Pn_apns, a wrapper for aps. PN's aps gets sent to iOS devices only in an item. 
    /// </summary>
    public class pn_apns
    {
        /// <summary>
        /// APNS (Apple Push Notification Service) object
        /// </summary>
        [JsonProperty(PropertyName = "aps")]
        public aps APNSMessag { get; set; }
    }

    /// <summary>
    /// Lower-case names match the JSON keys directly, since no JsonProperty renames these members.
    /// </summary>
    public class aps
    {
        /// <summary>
        /// Gets or sets the alert Message string
        /// </summary>
        /// <value>The alert.</value>
        public string alert { get; set; }

        /// <summary>
        /// Gets or sets the badge.
        /// </summary>
        /// <value>The badge.</value>
        public int badge { get; set; }

        /// <summary>
        /// Gets or sets the sound.
        /// </summary>
        /// <value>The sound.</value>
        public string sound { get; set; }
    }

    /// <summary>
    /// Represents the JSON PushNotification object sent to PubNub to send to APNS
    /// </summary>
    public class PubNubPushNotification
    {
        /// <summary>
        /// Gets or sets the pn_apns.
        /// </summary>
        /// <value>The pn_apns.</value>
        [JsonProperty(PropertyName = "pn_apns")]
        public pn_apns PushNotification { get; set; }

        /// <summary>
        /// Gets or sets the pn_debug.
        /// </summary>
        /// <value>The pn_debug level.</value>
        public bool pn_debug { get; set; }
    }
}
