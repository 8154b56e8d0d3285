/*
 * Action payloads that a chat-bot input choice can carry, each marked by IBInputChoiceActionType:
 * a phone number with confirmation text, an email address, or an app view to open. DataMember
 * names give the snake-case JSON keys.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    [DataContract]
    public class BInputChoicePhoneAction : IBInputChoiceActionType
    {
        [DataMember(Name = "number")]
        public string Number { get; set; }
        [DataMember(Name = "confirmation_text")]
        public string ConfirmationText { get; set; }
    }
    [DataContract]
    public class BInputChoiceEmailAction : IBInputChoiceActionType
    {
        [DataMember(Name = "email")]
        public string Email { get; set; }
    }
    [DataContract]
    public class BInputChoiceAppViewAction : IBInputChoiceActionType
    {
        [DataMember(Name = "view")]
        public string ViewType { get; set; }
    }
}
