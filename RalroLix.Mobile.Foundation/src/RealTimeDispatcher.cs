/*
 * Decodes live messages from one subscribed channel and routes each to handlers either as a
 * real-time event or as chat. StartListening subscribes through PubnubHelper and hands a callback
 * that turns each message into JSON. The callback tries the event type first and falls back to
 * chat, then raises the matching event through OnRealTimeMessageReceived or
 * OnChatMessagesReceived. Handlers live in static fields, so every subscriber in the process
 * shares them.
 */
using System;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Mobile.Foundation;
using Newtonsoft.Json;
using PubNubMessaging.Core;
using ChatMessageDto = RalroLix.Droid.Core.ChatMessageDto;

namespace RalroLix.Mobile.Foundation
{
    /// <summary>
    /// Carries one decoded real-time event whose Data was non-null.
    /// </summary>
    public class GenericRealTimeMessageReceivedEventArgs : EventArgs
    {
        public RealTimeEventDto Message { get; set; }
    }

    /// <summary>
    /// StartListening fills this list with exactly one message per raise.
    /// </summary>
    public class ChatMessagesReceivedEventArgs : EventArgs
    {
        public System.Collections.Generic.List<ChatMessageDto> Messages { get; set; }
    }

    public static class RealTimeDispatcher
    {
        /// <summary>
        /// Backing delegates for the custom event accessors below.
        /// </summary>
        private static EventHandler<GenericRealTimeMessageReceivedEventArgs> _realTimeMessageReceived;
        private static EventHandler<ChatMessagesReceivedEventArgs> _chatMessagesReceived;
        /// <summary>
        /// Keeps the whole array passed to StartListening, although only its first entry is
        /// subscribed.
        /// </summary>
        private static string[] Channels;

        #region Event handling
        /// <summary>
        /// The add accessor ignores a handler that is already subscribed, so it runs once per
        /// message.
        /// </summary>
        public static event EventHandler<GenericRealTimeMessageReceivedEventArgs> RealTimeMessageReceived
        {
            add
            {
                // Delegate equality compares target and method, so a new delegate wrapping the
                // same method on the same instance is still rejected.
                if (_realTimeMessageReceived == null || !_realTimeMessageReceived.GetInvocationList().Contains(value))
                {
                    _realTimeMessageReceived += value;
                }
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged.
                _realTimeMessageReceived -= value;
            }
        }

        public static event EventHandler<ChatMessagesReceivedEventArgs> ChatMessagesReceived
        {
            add
            {
                if (_chatMessagesReceived == null || !_chatMessagesReceived.GetInvocationList().Contains(value))
                {
                    _chatMessagesReceived += value;
                }
            }
            remove
            {
                _chatMessagesReceived -= value;
            }
        }

        /// <summary>
        /// Public, so code outside this class can raise the event with its own arguments.
        /// </summary>
        public static void OnRealTimeMessageReceived(GenericRealTimeMessageReceivedEventArgs e)
        {
            if (_realTimeMessageReceived != null)
            {
                // Handlers always get a null sender.
                _realTimeMessageReceived(null, e);
            }
        }
        #endregion

        public static void OnChatMessagesReceived(ChatMessagesReceivedEventArgs e)
        {
            if (_chatMessagesReceived != null)
            {
                _chatMessagesReceived(null, e);
            }
        }

        /// <summary>
        /// Only the first channel is subscribed. An empty array throws IndexOutOfRangeException.
        /// </summary>
        public static void StartListening(string[] channelsToListenTo)
        {
            Channels = channelsToListenTo;

            // The task from Subscribe is not awaited, so this method returns before the
            // subscription completes.
            PubnubHelper.Subscribe(Channels[0], (msg) =>
            {
                // Payloads that are not a List<object> are dropped.
                if (msg is System.Collections.Generic.List<object>)
                {
                    // The message body is taken from the first element of the list.
                    var message = JsonConvert.SerializeObject(((System.Collections.Generic.List<object>)msg)[0]);

                    // The event type is tried first. Chat parsing runs only when it yields no event data.
                    var rt = JsonConvert.DeserializeObject<RealTimeEventDto>(message);

                    // A message that deserializes to null, or whose Data is null, goes on to chat
                    // parsing.
                    if (rt?.Data != null)
                    {
                        OnRealTimeMessageReceived(new GenericRealTimeMessageReceivedEventArgs { Message = rt });
                        return;
                    }

                    var chatMessage = JsonConvert.DeserializeObject<ChatMessageDto>(message);

                    // A JSON object with no matching fields still deserializes to a non-null
                    // ChatMessageDto with default values, so it is raised as chat.
                    if (chatMessage != null)
                    {
                        OnChatMessagesReceived(new ChatMessagesReceivedEventArgs
                        {
                            Messages = new System.Collections.Generic.List<ChatMessageDto> { chatMessage }
                        });
                    }
                }

                return;
            });
        }

        public static void EndListerning()
        {
            return;
        }
    }
}
