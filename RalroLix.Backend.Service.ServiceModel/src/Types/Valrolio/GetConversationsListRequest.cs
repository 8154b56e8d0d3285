/*
 * Paged request and response for listing chat-bot conversations. Limit, offset and order page the
 * results, and the response echoes them beside the conversations, a More flag, an ETag and a
 * ServiceStack ResponseStatus.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    [DataContract]
    public class GetConversationsListRequest
    {
        /// <summary>
        /// This member has no DataMember, so a serializer that honours the class's DataContract
        /// leaves it out of the serialized request.
        /// </summary>
        public string Access_token { get; set; }
        [DataMember(Name = "limit")]
        public int Limit { get; set; }
        [DataMember(Name = "offset")]
        public int Offset { get; set; }
        [DataMember(Name = "order")]
        public string Order { get; set; }
    }
    public class GetConversationsListResopnse
    {
        [DataMember(Name = "conversations")]
        public List<Conversation> Conversations { get; set; }
        [DataMember(Name = "limit")]
        public int Limit { get; set; }
        [DataMember(Name = "offset")]
        public int Offset { get; set; }
        [DataMember(Name = "more")]
        public bool More { get; set; }
        [DataMember(Name = "order")]
        public string Order { get; set; }
        public string ETag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
