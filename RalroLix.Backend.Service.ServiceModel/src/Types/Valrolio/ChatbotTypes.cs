using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    /// <summary>
    /// Marks the classes a choice action's "data" can hold; the concrete class travels as __type.
    /// </summary>
    public interface IBInputChoiceActionType
    {
    }

    [DataContract]
    public class Conversation
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// One chatbot message. Value holds a BTextMessageValue, BLeafletMessageValue or
    /// BDiagnosisMessageValue, picked by the __type the client writes from "type".
    /// </summary>
    [DataContract]
    public class Messages
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "value")]
        public object Value { get; set; }
        [DataMember(Name = "input")]
        public BInput Input { get; set; }
    }

    [DataContract]
    public class BTextMessageValue
    {
        [DataMember(Name = "text")]
        public string Text { get; set; }
    }

    [DataContract]
    public class BLeafletMessageValue
    {
    }

    [DataContract]
    public class BDiagnosisMessageValue
    {
    }

    /// <summary>
    /// The answer a message asks for; Params holds BChoicesInputParams or BDateInputParams.
    /// </summary>
    [DataContract]
    public class BInput
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "params")]
        public object Params { get; set; }
    }

    [DataContract]
    public class BChoicesInputParams
    {
        [DataMember(Name = "choices")]
        public List<BInputChoice> Choices { get; set; }
    }

    [DataContract]
    public class BDateInputParams
    {
    }

    [DataContract]
    public class BInputChoice
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "label")]
        public string Label { get; set; }
        [DataMember(Name = "action")]
        public BInputChoiceAction Action { get; set; }
    }

    [DataContract]
    public class BInputChoiceAction
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "data")]
        public IBInputChoiceActionType Data { get; set; }
    }

    /// <summary>
    /// What the user says to the bot; Value is sent without type information.
    /// </summary>
    [DataContract]
    public class BSayInpuMessageReply
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "value")]
        public object Value { get; set; }
    }

    /// <summary>
    /// Body that starts a healthcheck conversation on a given flow.
    /// </summary>
    [DataContract]
    public class BHealthcheckRequest
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "data")]
        public HealthcheckDataParams Data { get; set; }
    }

    [DataContract]
    public class HealthcheckDataParams
    {
        [DataMember(Name = "flow_id")]
        public string Flow_id { get; set; }
        [DataMember(Name = "flags")]
        public HealthcheckFlags Flags { get; set; }
    }

    [DataContract]
    public class HealthcheckFlags
    {
        [DataMember(Name = "skip_previously_answered")]
        public bool SkipPreviously_answered { get; set; }
    }

    [DataContract]
    public class Flow
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }

    public class Status
    {
    }

    public class Params
    {
    }

    public class HealthCategories
    {
    }

    public class ConditionRisk
    {
    }

    public class ConditionActions
    {
    }

    public class ConditionRiskInfluence
    {
    }

    public class BotSuggestion
    {
    }
}
