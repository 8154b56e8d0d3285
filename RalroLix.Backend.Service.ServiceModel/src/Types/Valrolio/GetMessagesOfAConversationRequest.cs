/*
 * Paged request for the messages of one conversation, with its response returning the messages,
 * limit, offset, order, a More flag, an ETag and a ServiceStack ResponseStatus. The request pages
 * by limit and offset only, while the response also reports an order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    /// <summary>
    /// The IReturn type names the response class declared below, so typed
    /// clients deserialize into that type.
    /// </summary>
    [DataContract]
    public class GetExistingConversationMessagesRequest: IReturn<GetExistingConversationMessagesRseponse>
    {
        /// <summary>
        /// Without a DataMember attribute, a serializer that honours DataContract leaves the token
        /// out of the serialized request.
        /// </summary>
        public string Access_token { get; set; }
        [DataMember(Name = "conversation_id")]
        public string ConversationId { get; set; }
        [DataMember(Name = "limit")]
        public int Limit { get; set; }
        [DataMember(Name = "offset")]
        public int Offset { get; set; }
    }
    /// <summary>
    /// Carries the Messages, ETag and ResponseStatus members of IValrolioChatBotSharedResponse but
    /// does not implement that interface.
    /// </summary>
    public class GetExistingConversationMessagesRseponse
    {
        [DataMember(Name = "messages")]
        public List<Messages> Messages { get; set; }
        [DataMember(Name = "limit")]
        public int Limit { get; set; }
        [DataMember(Name = "more")]
        public bool More { get; set; }
        [DataMember(Name = "offset")]
        public int Offset { get; set; }
        [DataMember(Name = "order")]
        public string Order { get; set; }
        public string ETag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
