/*
 * Common shape for chat-bot responses: the conversation, its messages, a status, an ETag and a
 * ServiceStack ResponseStatus for errors, so any implementing response can be filled the same way.
 */
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;
using ServiceStack;
using System.Collections.Generic;

namespace RalroLix.Backend.Service.ServiceModel
{
    public interface IValrolioChatBotSharedResponse
    {
        Conversation Conversation { get; set; }
        List<Messages> Messages { get; set; }
        Status Status { get; set; }
        string ETag { get; set; }
        ResponseStatus ResponseStatus { get; set; }
    }
}
