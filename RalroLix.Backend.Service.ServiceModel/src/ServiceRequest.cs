/*
 * Declares the ServiceStack request and response message types for the backend's HTTP API: cache
 * administration, appointments, Valrolio sign-in and token handling, health-check flows,
 * triage-bot conversations, privacy notices, user profiles, consultations, call logs and SMS. Each
 * Route attribute maps a URL template and verb to its request class. A placeholder in braces is
 * filled from the path into the property of that name, and the other properties come from the
 * query string or body. IReturn<T> ties a request to its response type so typed ServiceStack
 * clients can deserialize the reply without being told the type. Most responses implement
 * IHasResponseStatus, whose ResponseStatus is where ServiceStack puts the error code, message and
 * field errors when a call fails.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using ServiceStack.DataAnnotations;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;

namespace RalroLix.Backend.Service.ServiceModel
{
    #region ServiceMgmt
    /// <summary>
    /// The provider name is a path segment, so GET /Admin/Cache/Clear/Memory binds CacheProvider to
    /// "Memory"; a URL without that segment does not match this route.
    /// </summary>
    [Route("/Admin/Cache/Clear/{CacheProvider}", "GET")]
    public class ClearCacheRequest : IReturn<ClearCacheResponse>
    {
        public string CacheProvider { get; set; }
    }

    /// <summary>
    /// Carries nothing but ResponseStatus, so a reply whose ResponseStatus is not set is the only
    /// sign of success.
    /// </summary>
    public class ClearCacheResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region AppointmentMgmt

    /// <summary>
    /// Declares no fields, so this message narrows nothing about which appointments come back.
    /// </summary>
    [Route("/Appointments/GetUpcoming/", "GET")]
    public class GetUpcomingAppointmentsRequest : IReturn<GetUpcomingAppointmentsResponse>
    {
    }

    public class GetUpcomingAppointmentsResponse : IHasResponseStatus
    {
        public List<UpComingAppointmentDTO> UpcomingAppointments { get; set; }
        /// <summary>
        /// Being a non-nullable bool, result reads false whenever a reply is built without setting
        /// it.
        /// </summary>
        public bool result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }


    /// <summary>
    /// AppointmentId comes from the path, e.g. POST /Appointments/42/Cancel/ binds 42; a
    /// non-numeric segment cannot bind to the int.
    /// </summary>
    [Route("/Appointments/{AppointmentId}/Cancel/", "POST")]
    public class CancelAppointmentRequest : IReturn<CancelAppointmentResponse>
    {
        public int AppointmentId { get; set; }
    }

    public class CancelAppointmentResponse : IHasResponseStatus
    {
        public bool result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region Valrolio authenticate resource operators
    /// <summary>
    /// The JWT travels as a path segment while Profile_data comes from the request body. The class
    /// implements IPost but not IReturn&lt;T&gt;, so a typed client must be told
    /// RegisterNewValrolioUserResponse explicitly when calling it.
    /// </summary>
    [Route("/ai-auth/v2/register/jwt/{jwt}", "POST")]
    public class RegisterNewValrolioUserRequest : IPost
    {
        public BRegisterProfileData Profile_data { get; set; }
        public string Jwt { get; set; }
    }
    public class RegisterNewValrolioUserResponse : IHasResponseStatus
    {
        public ValrolioUserDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }
    /// <summary>
    /// The Route lists no verb, so ServiceStack matches it for any HTTP method. The IPost marker
    /// makes typed clients send it as POST, with Jwt in the body.
    /// </summary>
    [Route("/ai-auth/v2/login/jwt")]
    public class LoginValrolioUserRequest : IReturn<LoginValrolioUserResponse>, IPost
    {
        public string Jwt { get; set; }
    }
    /// <summary>
    /// Has no ResponseStatus property, so on failure typed clients get ServiceStack's error as a
    /// thrown exception rather than in this object.
    /// </summary>
    public class LoginValrolioUserResponse
    {
        public ValrolioUserDto Result { get; set; }
    }

    /// <summary>
    /// Exchanges Refresh_token for a renewed ValrolioSession returned in Result. ServiceStack
    /// upper-cases route verbs, so "Post" matches POST.
    /// </summary>
    [Route("/RefreshBablonToken/", "Post")]
    public class RefreshTokenRequest : IReturn<RefreshTokenResponse>
    {
        public string Refresh_token { get; set; }
    }
    public class RefreshTokenResponse : IHasResponseStatus
    {
        public ValrolioSession Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    /// <summary>
    /// Sends only the Access_token; the reply carries no data beyond ResponseStatus.
    /// </summary>
    [Route("/LogoutValrolioUser/", "Post")]
    public class LogoutValrolioUserRequest : IReturn<LogoutValrolioUserResponse>
    {
        public string Access_token { get; set; }
    }
    public class LogoutValrolioUserResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

    }
    #endregion Valrolio authenticate end-points

    #region Valrolio health-checkup ressource operators

    /// <summary>
    /// Identifies the user solely by Access_token, which here and in most Valrolio requests below
    /// travels as an ordinary property rather than an HTTP header.
    /// </summary>
    [Route("/HealthcheckInitialFlows/", "Post")]
    public class HealthcheckInitialFlowsRequest : IReturn<HealthcheckInitialFlowsResponse>
    {
        public string Access_token { get; set; }

    }
    public class HealthcheckInitialFlowsResponse : IHasResponseStatus
    {
        public List<Flow> Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    [Route("/HealthcheckFlowStatus/", "Post")]
    public class HealthcheckFlowStatusRequest : IReturn<HealthcheckFlowStatusResponse>
    {
        public string Access_token { get; set; }

    }
    public class HealthcheckFlowStatusResponse : IHasResponseStatus
    {
        /// <summary>
        /// Both the status and the most recent instance id are returned as plain strings, not typed
        /// values.
        /// </summary>
        public string Status { get; set; }
        public string Most_Recent_Instance_Id { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    /// <summary>
    /// Category_Id, Types, Categories and Fields are all strings, passed through unparsed by this
    /// type.
    /// </summary>
    [Route("/HealthCategories/", "Post")]
    public class HealthCategoriesRequest : IReturn<HealthCategoriesResponse>
    {
        public string Access_token { get; set; }
        public string Category_Id { get; set; }
        public string Types { get; set; }
        public string Categories { get; set; }
        public string Fields { get; set; }
    }
    public class HealthCategoriesResponse : IHasResponseStatus
    {
        /// <summary>
        /// Two shapes are declared: a map keyed by string and a single HealthCategories entry. A
        /// client should check both for null, since nothing here says which is filled for a given
        /// request.
        /// </summary>
        public Dictionary<string,HealthCategories> HealthCategories { get; set; }
        public HealthCategories HealthCategory { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }
    /// <summary>
    /// Condition_Id selects the condition whose description, overview, risk, actions and risk
    /// influences come back in MedicalConditionResponse.
    /// </summary>
    [Route("/GetMedicalCondition/", "Post")]
    public class MedicalConditionRequest : IReturn<MedicalConditionResponse>
    {
        public string Access_token { get; set; }
        public string Condition_Id { get; set; }

    }
    public class MedicalConditionResponse : IHasResponseStatus
    {
        public string Description { get; set; }
        public string Overview { get; set; }
        public ConditionRisk Risk { get; set; }
        public ConditionActions Actions { get; set; }
        public List<ConditionRiskInfluence> Risk_Influence { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    #endregion Valrolio health-checkup end-points

    #region Valrolio TriageBot Session ContainerRequestObjects
    [Route("/InitiateNewTriageBot/", "Post")]
    public class InitiateNewTriageBotRequest : IReturn<InitiateNewTriageBotResponse>
    {
        public string Access_token { get; set; }
        public string Healthcheck_FlowId { get; set; }
        /// <summary>
        /// A non-nullable bool, so omitting it sends false.
        /// </summary>
        public bool HealthcheckSkipPreviousAnswered { get; set; }
        /// <summary>
        /// Optional opening message, of the same type that SendMessagetoBotSessionRequest carries.
        /// </summary>
        public BSayInpuMessageReply Message { get; set; }
    }
    public class InitiateNewTriageBotResponse : IHasResponseStatus
    {
        /// <summary>
        /// Result nests the whole conversation container, and Status and ETag also appear at this
        /// top level, so the same fields exist at two depths of the reply.
        /// </summary>
        public ConversationJsonContainer Result { get; set; }
        public Status Status { get; set; }
        public string ETag { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }
    /// <summary>
    /// Has the same members as SendMessagetoBotSessionResponse and shares the
    /// IValrolioChatBotSharedResponse interface with it, so code written against that interface can
    /// read either. This one arrives nested in InitiateNewTriageBotResponse.Result rather than as a
    /// reply of its own.
    /// </summary>
    public class ConversationJsonContainer : IValrolioChatBotSharedResponse
    {
        public Conversation Conversation { get; set; }
        public List<Messages> Messages { get; set; }
        public Status Status { get; set; }
        public string ETag { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }



    /// <summary>
    /// A GET, so Conversation_ID, Limit, Offset and Order come from the query string. Limit and
    /// Offset are ints, so when absent they arrive as 0 rather than null.
    /// </summary>
    [Route("/GetUserTriageInteractions/", "Get")]
    public class GetUserTriageInteractionsRequest : IReturn<GetUserTriageInteractionsResponse>
    {
        public string Conversation_ID { get; set; }
        public string Access_token { get; set; }
        public int Limit { get; set; }
        public int Offset { get; set; }
        public string Order { get; set; }
    }
    public class GetUserTriageInteractionsResponse : IHasResponseStatus
    {
        /// <summary>
        /// Besides the requested lists, the reply echoes Limit, Offset and Order and adds the More
        /// flag and an ETag.
        /// </summary>
        public List<Conversation> Conversations { get; set; }
        public List<Messages> Messages { get; set; }

        public int Limit { get; set; }
        public bool More { get; set; }
        public int Offset { get; set; }
        public string Order { get; set; }
        public string ETag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Same paging inputs as GetUserTriageInteractionsRequest, but the reply carries only messages,
    /// without a conversation list.
    /// </summary>
    [Route("/GetTriageSessionMessages/", "Get")]
    public class GetTriageSessionMessagesRequest : IReturn<GetTriageSessionMessagesResponse>
    {
        public string Conversation_ID { get; set; }
        public string Access_token { get; set; }
        public int Limit { get; set; }
        public int Offset { get; set; }
        public string Order { get; set; }
    }
    public class GetTriageSessionMessagesResponse : IHasResponseStatus
    {
        public List<Messages> Messages { get; set; }
        public int Limit { get; set; }
        public bool More { get; set; }
        public int Offset { get; set; }
        public string Order { get; set; }

        public string ETag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/SendMessagetoBotSession/", "Post")]
    public class SendMessagetoBotSessionRequest : IReturn<SendMessagetoBotSessionResponse>
    {
        public BSayInpuMessageReply Message { get; set; }
        public string Access_token { get; set; }
        /// <summary>
        /// Spelled Etag here but ETag in the response. ServiceStack binding ignores case, so both
        /// refer to the same name on the wire.
        /// </summary>
        public string Etag { get; set; }
        /// <summary>
        /// Written Conversation_ID, whereas the delete, revert, rate and report requests use
        /// ConversationId. The underscore is part of the name, so clients must match each request's
        /// spelling exactly.
        /// </summary>
        public string Conversation_ID { get; set; }
    }
    public class SendMessagetoBotSessionResponse : IValrolioChatBotSharedResponse, IHasResponseStatus
    {
        public Conversation Conversation { get; set; }
        public List<Messages> Messages { get; set; }
        public Status Status { get; set; }
        public string ETag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    /// <summary>
    /// Identifies the conversation to delete by ConversationId and Access_token; the reply holds
    /// only ResponseStatus.
    /// </summary>
    [Route("/DeletBotSession/", "Delete")]
    public class DeletBotSessionRequest : IReturn<DeletBotSessionResponse>
    {
        public string ConversationId { get; set; }
        public string Access_token { get; set; }
    }

    public class DeletBotSessionResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    /// <summary>
    /// Takes the conversation, token and Etag. The reply returns a fresh ETag, the updated
    /// Conversation and the ids of the removed messages.
    /// </summary>
    [Route("/RevertLastMessage/", "Delete")]
    public class RevertLastMessageRequest : IReturn<RevertLastMessageResponse>
    {
        public string ConversationId { get; set; }
        public string Access_token { get; set; }
        public string Etag { get; set; }
    }

    public class RevertLastMessageResponse : IHasResponseStatus
    {
        public string ETag { get; set; }
        public Conversation Conversation { get; set; }
        /// <summary>
        /// Ids come back as strings in a lower-case, underscored property, unlike the other
        /// members.
        /// </summary>
        public List<string> deleted_message_ids { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    [Route("/RateBotMessage/", "Post")]
    public class RateBotMessageRequest : IReturn<RateBotMessageResponse>
    {
        public string Etag { get; set; }
        public string ConversationId { get; set; }
        public string MessageId { get; set; }
        /// <summary>
        /// Value is an int with no range enforced by this type, so any integer, including 0 when
        /// omitted, reaches the handler.
        /// </summary>
        public int Value { get; set; }
        public string Access_token { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// The language is sent as a request property; this type does not read the HTTP
        /// Accept-Language header.
        /// </summary>
        public string Accept_Language { get; set; }
    }
    public class RateBotMessageResponse : IHasResponseStatus
    {
        public Messages Messages { get; set; }

        public string Etag { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/ReportBotMessage/", "Post")]
    public class ReportBotMessageRequest : IReturn<ReportBotMessageResponse>
    {
        /// <summary>
        /// Issue and Comment are free strings; the reply carries only ResponseStatus.
        /// </summary>
        public string Issue { get; set; }
        public string Comment { get; set; }
        public string ConversationId { get; set; }
        public string MessageId { get; set; }
        public string Access_token { get; set; }
        public string Accept_Language { get; set; }
    }
    public class ReportBotMessageResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    [Route("/BotInputSuggestion/", "Post")]
    public class BotInputSuggestionRequest : IReturn<BotInputSuggestionResponse>
    {
        public string Conversation_Id { get; set; }
        /// <summary>
        /// Query is the partial user input for which suggestions are requested within
        /// Conversation_Id.
        /// </summary>
        public string Query { get; set; }
        public string Access_token { get; set; }

    }
    public class BotInputSuggestionResponse : IHasResponseStatus
    {
        /// <summary>
        /// Type is a string that travels beside the lower-case value property, which holds a
        /// BotSuggestion.
        /// </summary>
        public string Type { get; set; }
        public BotSuggestion value { get; set; }
        
        public Status Status { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion


    #region Valrolio Privacy Notices
    /// <summary>
    /// The one privacy request without Access_token; notices are selected by Action and
    /// ConsumerNetworkId.
    /// </summary>
    [Route("/GetValrolioPrivacyNoticeVersions/", "Get")]
    public class GetValrolioPrivacyNoticeVersionsRequest : IReturn<GetValrolioPrivacyNoticeVersionsResponse>
    {
        public string Action { get; set; }
        public string ConsumerNetworkId { get; set; }
    }
    public class GetValrolioPrivacyNoticeVersionsResponse : IHasResponseStatus
    {
        public List<ValrolioPrivacyNotice> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


    [Route("/AcceptValrolioNoticeVersion/", "Post")]
    public class AcceptValrolioNoticeVersionRequest : IReturn<AcceptValrolioNoticeVersionResponse>
    {
        public string Access_token { get; set; }
        public string NoticeVersionId { get; set; }
        /// <summary>
        /// A non-nullable bool, so a request that omits Accepted records false for the notice
        /// version.
        /// </summary>
        public bool Accepted { get; set; }
    }
    public class AcceptValrolioNoticeVersionResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/GetValrolioMandatoryPrivacyNotices/", "Get")]
    public class GetValrolioMandatoryPrivacyNoticesRequest : IReturn<GetValrolioMandatoryPrivacyNoticesResponse>
    {
        public string Access_token { get; set; }
    }
    public class GetValrolioMandatoryPrivacyNoticesResponse : IHasResponseStatus
    {
        public List<ValrolioPrivacyNotice> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Declares no Route attribute, so no custom URL template maps to this request.
    /// </summary>
    public class GetUserPrivacySettingsRequest : IReturn<GetUserPrivacySettingsResponse>
    {
        public string Access_token { get; set; }
    }
    public class GetUserPrivacySettingsResponse : IHasResponseStatus
    {
        public List<UserPrivacySettings> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
    #region Valrolio User Profile
    [Route("/GetValrolioUser/", "Get")]
    public class GetValrolioUserRequest : IReturn<GetValrolioUserResponse>
    {
        public string Access_token { get; set; }
        /// <summary>
        /// UUID is sent alongside the token.
        /// </summary>
        public string UUID { get; set; }
    }
    public class GetValrolioUserResponse : IHasResponseStatus
    {
        public ValrolioUserProfileDTO Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


    [Route("/UpdateValrolioUser/", "Get")]
    public class UpdateValrolioUserRequest : IReturn<UpdateValrolioUserResponse>
    {
        public string Access_token { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// The full profile object travels with Access_token and UUID, and the reply returns a
        /// profile in Result.
        /// </summary>
        public ValrolioUserProfileDTO ValrolioUserProfile { get; set; }
    }
    public class UpdateValrolioUserResponse : IHasResponseStatus
    {
        public ValrolioUserProfileDTO Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }


    #endregion
    #region Consults
    [Route("/CreateNewConsultation/", "POST")]
    public class ConsultationSession: IReturn<ConsultationSessionResponse>
    {
        /// <summary>
        /// All three inputs are strings here; SessionType is a string, unlike the int SessionType
        /// in ConsultationSessionFinder.
        /// </summary>
        public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string SessionType { get; set; }


    }
    public class ConsultationSessionResponse : IHasResponseStatus
    {
        public ConsultationSessionDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }

    /// <summary>
    /// All three ids come from the path. For example,
    /// /Consultations/Create/Support/UserId/u1/DoctorId/d7/Mode/2 binds SubscriberCustomerId "u1",
    /// SubscriberDocId "d7" and MediaMode 2, while SessionType can only come from the query string.
    /// </summary>
    [Route("/Consultations/Create/Support/UserId/{SubscriberCustomerId}/DoctorId/{SubscriberDocId}/Mode/{MediaMode}", "GET")]
    public class ConsultationSessionSupport : IReturn<ConsultationSessionResponse>
    {
        public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string SessionType { get; set; }
        /// <summary>
        /// Nullable so it can be absent when the request is built in code, though this route's URL
        /// always supplies it.
        /// </summary>
        public int? MediaMode { get; set; }


    }


    [Route("/ConsultationSessions/", "POST")]
    public class ConsultationSessionFinder : IReturn<ConsultationSessionsResponse>
    {
        
        /// <summary>
        /// ConsultationId and SessionType are plain ints, so leaving them out sends 0, which cannot
        /// be told apart from an explicit 0.
        /// </summary>
        public int ConsultationId { get; set; }

        public string SubscriberDocId { get; set; }
        public string SubscriberCustomerId { get; set; }
        public string ChannelName { get; set; }

        public int SessionType { get; set; }

        public string Status { get; set; }
    }
    public class ConsultationSessionsResponse : IHasResponseStatus
    {
        public List<ConsultationSessionDto> Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }


    [Route("/Admin/ConsultationSessions/", "POST")]
    public class ConsultationSessionListing : IReturn<ConsultationSessionListingResponse>
    {
        /// <summary>
        /// All three are nullable, so an omitted page number or size arrives as null rather than 0.
        /// </summary>
        public int? ConsultationId { get; set; }
        public int? PageNumber { get; set; }
        public int? PageSize { get; set; }
    }
    public class ConsultationSessionListingResponse : IHasResponseStatus
    {
        public List<ConsultationSessionDtoAdmin> Result { get; set; }
        /// <summary>
        /// TotalRecords sits beside the page of results so a caller can work out the page count,
        /// e.g. 45 records at size 20 gives 3 pages.
        /// </summary>
        public int TotalRecords { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }



    [Route("/ConsultationSessions", "PUT")]
    public class ConsultationSessionUpdate : IReturn<ConsultationSessionUpdateResponse>
    {
        /// <summary>
        /// Id selects the session to update; Id and CompletionPercentage are non-nullable ints,
        /// while DidRate is nullable.
        /// </summary>
        public int Id { get; set; }

        public string LastState { get; set; }

        public int CompletionPercentage { get; set; }

        /// <summary>
        /// Nullable so that "not sent" stays distinct from an explicit false.
        /// </summary>
        public bool? DidRate { get; set; }

        public string Rating { get; set; }

        public string Review { get; set; }

        public string RejectionReason { get; set; }

        public string TaskSID { get; set; }
    }

    public class ConsultationSessionUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

    }


    /// <summary>
    /// Both Id and the flag come from the path, e.g. GET /Consultations/15/true binds Id 15 and
    /// isEligibleForPayment true. The reviewer fields come from the query string.
    /// </summary>
    [Route("/Consultations/{Id}/{isEligibleForPayment}", "GET")]
    public class ConsultationPaymentEligibilityUpdate : IReturn<ConsultationPaymentEligibilityUpdateResponse>
    {
        //Update payment eligibility via URL request
        public int Id { get; set; }
        public bool isEligibleForPayment { get; set; }

        public string EligibilityReviewer { get; set; }
        public string EligibilityReviewNotes { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so when absent it is DateTime.MinValue, not null.
        /// </summary>
        public DateTime EligiblityReviewDate { get; set; }
    }

    public class ConsultationPaymentEligibilityUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

    }


    [Route("/ConsultationSessions/{Id}", "GET")]
    public class ConsultationSessionState : IReturn<ConsultationSessionStateResponse>
    {
        public int Id { get; set; }
        /// <summary>
        /// Id comes from the path; ChannelName can only come from the query string.
        /// </summary>
        public string ChannelName { get; set; }

    }


    public class ConsultationSessionStateResponse : IHasResponseStatus
    {
        public ConsultationSessionStateDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }


    /// <summary>
    /// Carries no inputs; it returns the same response type as the secondary listing below.
    /// </summary>
    [Route("/ConsultationClassifications/", "GET")]
    public class ConsultationClassificationsListing : IReturn<ConsultationClassificationsListingResponse> 
    {

    }


    [Route("/ConsultationClassifications/{id}", "GET")]
    public class ConsultationClassificationsSecondaryListing : IReturn<ConsultationClassificationsListingResponse>
    {
        /// <summary>
        /// The {id} placeholder binds to Id regardless of case. The reply is the same
        /// MedicalClassificaitonDto list type as the primary listing.
        /// </summary>
        public int Id { get; set; }

    }

    [Route("/ConsultationClassification/", "PUT")]
    public class SubmitConsultationClassification : IReturn<ClassificationSubmitResponse>
    {
        public int Id { get; set; }
        /// <summary>
        /// Both classification ids are ints, so an omitted one is sent as 0.
        /// </summary>
        public int  PrimaryClassificationId { get; set; }
        public int  SecondaryClassificationId { get; set; }
        /// <summary>
        /// Free-text details sent together with the chosen classifications.
        /// </summary>
        public string ClassificationOtherReasonDetails { get; set; } 
    }

    public class ClassificationSubmitResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }



    public class ConsultationClassificationsListingResponse : IHasResponseStatus
    {
        public List<MedicalClassificaitonDto> Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }
    #endregion

    #region Calls
    [Route("/Calls/CallInfo", "POST")]
    public class CallLogRequest: IReturn<CallLogResponse>
    {
        public string CallSid { get; set; }
        /// <summary>
        /// From, To, CallStatus, CallType and CallDuration are ints, so any that are omitted arrive
        /// as 0.
        /// </summary>
        public int From { get; set; }
        public int To { get; set; }
        public int ConsultId { get; set; }
        public int CallStatus { get; set; }
        public int CallDuration { get; set; }
        public int CallType { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted date is DateTime.MinValue.
        /// </summary>
        public DateTime CallDate { get; set; }
    }

    public class CallLogResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

    }
    #endregion

    #region SMS

    /// <summary>
    /// Declares no Route attribute. It names a template by TemplateCode and fills it from
    /// TemplateValues, and IsArabic is a bool that defaults to false.
    /// </summary>
    public class SendSmsRequest : IReturn<SendSmsResponse>
    {
        public string MobileNo { get; set; }
        public string RefrenceId { get; set; }
        public string TemplateCode { get; set; }
        public string[] TemplateValues { get; set; }
        public bool IsArabic { get; set; }
    }

    public class SendSmsResponse : IHasResponseStatus
    {
        /// <summary>
        /// An int id returned for the send request, next to the usual ResponseStatus.
        /// </summary>
        public int RequestId { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

    }


    #endregion







    /// <summary>
    /// Calendar slots
    /// </summary>
    [Route("/Appointments/Slot/")]
    public class AppointmentsSlotsRequest : IReturn<AppointmentsSlotsResponse>
    {
        /// <summary>
        /// The sole input. The Route above lists no verb, so ServiceStack matches this request for
        /// any HTTP method.
        /// </summary>
        public FetchMode SlotFetchMode { get; set; }
    }
}
