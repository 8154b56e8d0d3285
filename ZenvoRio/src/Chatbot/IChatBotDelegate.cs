/*
 * Asynchronous callbacks a host implements for chatbot requests. They cover starting or resuming
 * conversations and healthchecks, undoing, rating or acting further on a message by id, and
 * opening leaflet or diagnosis links by URL and title.
 */
using System.Threading.Tasks;
using Android.Widget;
using Android.Views;

namespace ZenvoRio.Chatbot
{
    public interface IChatBotDelegate
    {
        Task ChatbotNewConversationRequested();
        Task ChatbotExistingConversationRequested(string existingConversationId);
        Task ChatbotUndoChatMessage(string messageId);
        Task ChatbotRateChatMessage(string messageId, bool rateable);
        Task ChatbotFurtherActionsOnChatMessage(string messageId, bool reportable);
        Task ChatbotClickLeafletMessage(string url, string title);
        Task ChatbotClickDiagnosisMessage(string url, string title);
        Task ChatbotExistingHealthcheckConversationRequested(string conversationId);
        Task ChatbotNewHealthcheckConversationRequested(string healthcheckFlowId, bool healthcheckSkipPreviouslyAnswered);
    }
}
