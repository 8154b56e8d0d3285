/*
 * System message whose sender id and display name always read "System", whatever a caller assigns
 * to them.
 */
using System;
namespace ZenvoRio
{
    public class ChatSystemMessageBubble : ChatMessageBubble
    {
        public override string SenderId
        {
            get { return "System"; }
            // Assignments are ignored, including those made by the base constructors, so the
            // getter's fixed value always wins.
            set { }
        }

        public override string SenderDisplayName
        {
            get { return "System"; }
            set { }
        }

        public ChatSystemMessageBubble(string text) : base("System", "System", text, "")
        {
            isMediaMessage = false;
            Media = null;
        }

        public ChatSystemMessageBubble(IJSQMessageMediaData media) : base("System", "System", DateTime.Now, media, "")
        {
            isMediaMessage = true;
        }

        public ChatSystemMessageBubble()
        {
        }
    }
}
