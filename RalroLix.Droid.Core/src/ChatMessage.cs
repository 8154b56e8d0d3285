using System;
using SQLite;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Stored row for one chat message; unlike ChatMessageDto it keeps delivery status, destination
    /// and local receive time.
    /// </summary>
    public class ChatMessage : IBusinessEntity
    {
        public ChatMessage()
        {

        }

        /// <summary>
        /// Declares its own auto-increment key instead of deriving from BusinessEntityBase, so the
        /// insert-or-update rule in SaveItem applies the same way.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Indexed because messages are always read and deleted per room.
        /// </summary>
        [Indexed]
        public int ChatRoomId { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Kept as text, whereas ChatMessageDto carries the delivery token as a long.
        /// </summary>
        public string TimeToken { get; set; }

        public MessageType Type { get; set; } // see ChatMessageDto

        public DeliveryStatusType Status { get; set; }

        public DestinationType Destination { get; set; }

        public string SenderId { get; set; }

        public string SenderDisplayName { get; set; }

        public string MessageText { get; set; }

        /// <summary>
        /// Relative, so it must be combined with the app storage folder before use.
        /// </summary>
        public string LocalMediaItemFileUrl { get; set; } //this is relative URL

        public string MediaThumbnailLocalUrl { get; set; } //this is relative URL

        public string RemoteMediaItemS3Url { get; set; }

        /// <summary>
        /// Used for videos, audio
        /// </summary>
        public bool MediaHasBeenfetched { get; set; }

        /// <summary>
        /// Used for videos, audio
        /// </summary>
        public double MediaDurationInSeconds { get; set; }

        public string AdditionalData { get; set; }

        public string ForTest { get; set; }

        /// <summary>
        /// The time stamp when received locally
        /// </summary>
        public DateTime ReceivedTimeStamp { get; set; }
    }
}
