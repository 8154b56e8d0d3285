/*
 * Abstract base for chat messages shown in the list. It derives from Java.Lang.Object so instances
 * can be handed to Java-side APIs. Subclasses must implement Id, sender, date and media flag; the
 * other properties are virtual with plain defaults.
 */
using System;
namespace ZenvoRio
{
    public abstract class ChatMessageBubbleBase : Java.Lang.Object, IJSQMessageData
    {
        public abstract int Id { get; set; }
        public abstract string SenderId { get; set; }
        public abstract string SenderDisplayName { get; set; }
        public abstract DateTime Date { get; set; }
        public abstract bool isMediaMessage { get; set; }
        public virtual string Text { get; set; }
        public virtual IJSQMessageMediaData Media { get; set; }
        public virtual DeliveryStatusType Status { get; set; }
        public virtual DestinationType Destination { get; set; }
        public virtual string AvatarImageAWSKey { get; set; }
        /// <summary>
        /// Virtual auto-properties left at their defaults (0, null, false) unless a subclass or
        /// caller assigns them.
        /// </summary>
        public virtual uint Hash { get; set; }
        public virtual string ValrolioMsgId { get; set; }
        public virtual bool Undoable { get; set; }
        public virtual bool UndoableEnabled { get; set; }
        public virtual bool Reportable { get; set; }
        public virtual bool Rateable { get; set; }

        protected ChatMessageBubbleBase()
        {
        }
    }
}
