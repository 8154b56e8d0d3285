/*
 * A runnable that marks a given chat bubble as delivered and appends a new outgoing bubble, marked
 * sent and stamped with the current time, to the activity's message list. It then has the list
 * adapter refresh on the UI thread.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using Java.Util;
using System;


namespace ZenvoRio
{
    public class RunnableAnonymousInnerClassHelper : Java.Lang.Object, Java.Lang.IRunnable
    {
        private readonly ChatBaseActivity outerInstance;

        private string messageText;
        private ChatMessageBubble message;

        public RunnableAnonymousInnerClassHelper(ChatBaseActivity outerInstance, string messageText, ChatMessageBubble message)
        {
            this.outerInstance = outerInstance;
            this.messageText = messageText;
            this.message = message;
        }

        /// <summary>
        /// Hides the inherited Dispose with an empty body, so calls through this type release
        /// nothing.
        /// </summary>
        public new void Dispose()
        {
        }

        public new IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        public void Run()
        {
            message.Status = DeliveryStatusType.Delivered;
            ChatMessageBubble newMessage = new ChatMessageBubble();
            newMessage.Status = DeliveryStatusType.Sent;
            newMessage.Text = messageText;
            newMessage.Destination = DestinationType.Outgoing;
            newMessage.Date = DateTime.Now;
            outerInstance.Messages.Add(newMessage);

            // Run may be called off the UI thread, so the adapter refresh is posted to it; the
            // list itself is changed on the calling thread.
            outerInstance.RunOnUiThread(() => outerInstance.listAdapter.NotifyDataSetChanged());
        }
    }
}
