/*
 * Concrete chat message holding either text or media plus sender, date, delivery status,
 * destination and avatar key. Constructors chain together: the text ones start at DateTime.Now
 * with Pending status, and the media ones set isMediaMessage and Media. Each constructor turns an
 * empty avatar key into null.
 */
using System;

namespace ZenvoRio
{
    // Messages have (probably not all) the following data points
    public class ChatMessageBubble : ChatMessageBubbleBase
    {

        public override int Id {get; set;}
        public override string SenderId { get; set; }
        public override string SenderDisplayName{ get; set; }
        public override DateTime Date{ get; set; }
        public override bool isMediaMessage{ get; set; }
        public override string Text{ get; set; }
        public override IJSQMessageMediaData Media { get; set; }
        public override DeliveryStatusType Status { get; set; }
        public bool MediaDownloaded { get; set; }
        public override DestinationType Destination { get; set; }
        public override string AvatarImageAWSKey { get; set; }

        /// <summary>
        /// Text message constructor; it does not set Id, Media or Destination.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, string text, string AvatarAwsKey = "")
        {
            SenderId = senderId;
            SenderDisplayName = displayName;
            Text = text;
            isMediaMessage = false;
            Date = DateTime.Now;
            Status = DeliveryStatusType.Pending;
            // An empty key becomes null, so callers can test the key for null alone.
            AvatarImageAWSKey = AvatarAwsKey == String.Empty ? null : AvatarAwsKey; //Maybe nil
           
        }

        /// <summary>
        /// Runs the text constructor first, then overwrites the DateTime.Now it set with the given
        /// date.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, string text, string AvatarAwsKey = "") : this(senderId, displayName, text, AvatarAwsKey)
        {
            Date = date;
        }

        /// <summary>
        /// Base for the media constructors below; Text is left unset.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, bool isMedia, string AvatarAwsKey = "")
        {
            SenderId = senderId;
            SenderDisplayName = displayName;
            Date = date;
            isMediaMessage = isMedia;
            Status = DeliveryStatusType.Pending;
            AvatarImageAWSKey = AvatarAwsKey == String.Empty ? null : AvatarAwsKey; //Maybe nil

        }
        /// <summary>
        /// Chains to the isMedia constructor with true, then attaches the media.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, DateTime date, IJSQMessageMediaData media, string AvatarAwsKey = "") : this(senderId, displayName,date, true, AvatarAwsKey)
        {
            Media = media;
        }

        /// <summary>
        /// Uses the current time and no avatar key.
        /// </summary>
        public ChatMessageBubble(string senderId, string displayName, IJSQMessageMediaData media) : this(senderId, displayName, DateTime.Now, media, "")
        {

        }

        public ChatMessageBubble()
        {
        }

        public void LoadData()
        { }
    }
}
