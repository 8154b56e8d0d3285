/*
 * Declares the ServiceStack request and response DTOs for the call-center API and one video-call
 * route. Each request class gets its path and verb from a Route attribute: a {Name} segment fills
 * the property of the same name, and other properties come from the query string or body. Most
 * requests implement IReturn<T> so typed clients know which response class to deserialize into.
 * Every response implements IHasResponseStatus so ServiceStack can place error details in
 * ResponseStatus when a handler throws. The statistics, voice-callback and TwiML requests declare
 * no response type, and TwilioEnumExtensions maps the shared enums to fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    #region Call Center Operational Status

    /// <summary>
    /// Has no properties: a GET to this path is the whole query.
    /// </summary>
    [Route("/TwilioCC/Status/", "GET")]
    public class CCOperationalStatusRequest : IReturn<CCOperationalStatusResponse>
    {

    }

    public class CCOperationalStatusResponse : IHasResponseStatus
    {
        /// <summary>
        /// Each _ar/_en pair in this class holds the same message in Arabic and in English.
        /// </summary>
        public bool isCCAcceptingNewRequests { get; set; }

        /// <summary>
        /// Measured in seconds, so a client that sets a millisecond timer must multiply by 1000 (30
        /// becomes 30000).
        /// </summary>
        public int CCTaskTimeoutInSeconds { get; set; }
        public string CCNotAcceptingNewRequestsMessage_ar { get; set; }
        public string CCNotAcceptingNewRequestsMessage_en { get; set; }

        public bool CCRequestUserToPassInvitationCode { get; set; }
        public string CCRequestUserToPassInvitationCodeInfoMessage_ar { get; set; }
        public string CCRequestUserToPassInvitationCodeInfoMessage_en { get; set; }


        /// <summary>
        /// Fallback call settings: a phone number plus the dialog title and button captions, as
        /// plain strings with no Arabic/English pair, unlike the messages above.
        /// </summary>
        public bool CCActivateCallCenterCallFallback { get; set; }
        public string CCCallCenterFallbackPhoneNumber { get; set; }
        public string CCCallCenterFallbackMessageTitle { get; set; }
        public string CCCallCenterFallbackMessagePositiveButtonTitle { get; set; }
        public string CCCallCenterFallbackMessageNegativeButtonTitle { get; set; }

        /// <summary>
        /// ServiceStack serializes a TimeSpan as an XSD duration (five minutes becomes "PT5M"), so
        /// the phrase below carries a separate display-ready form.
        /// </summary>
        public TimeSpan EstimatedServingWaitingTime { get; set; }
        public string EstimatedServingWaitingTimePhrase { get; set; }

        /// <summary>
        /// Queue size and idle-worker count, reported next to the estimated wait.
        /// </summary>
        public int TasksPendingAssignmentCount { get; set; }
        public int IdleWorkersCount { get; set; }

        public bool AppointmentSchedulerIsEnabled { get; set; }

        /// <summary>
        /// Nullable, so a bound that is not set serializes as null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? AppointmentSchedulerBookingMinDateUtc { get; set; }
        public DateTime? AppointmentSchedulerBookingMaxDateUtc { get; set; }

        
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Call Center Operational Status

    #region Call Me Back - Bulk Add Task (OLD)

    [Route("/TwilioCC/CallMeBackBulkAddTask/", "POST")]
    public class CallMeBackBulkAddTask : IReturn<CallMeBackBulkAddTaskResponse>
    {
        /// <summary>
        /// The only field: unlike CallMeBackScheduledRequest, no user or case data travels with the
        /// time.
        /// </summary>
        public DateTime AppointmentDateTime { get; set; }
    }

    public class CallMeBackBulkAddTaskResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Call Me Back

    #region Call Me Back

    /// <summary>
    /// Patient and case details for a call-back. This whole class is reused as the nested
    /// CallMeBackRequestInfo of the scheduled and postpone requests.
    /// </summary>
    [Route("/TwilioCC/CallMeBack/", "POST")]
    public class CallMeBackRequest : IReturn<CallMeBackRequestResponse>
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string FullName { get; set; }

        public string FullName_ar { get; set; }

        public string Info { get; set; }

        public string Info_ar { get; set; }

        public string ProfilePic { get; set; }

        public int RequestedSpecialtyId { get; set; }

        public string RequestedSpecialtyTitle { get; set; }

        public string CaseBriefDescription { get; set; }

        public bool ConsultForSameUser { get; set; }

        public string PatientGender { get; set; }

        /// <summary>
        /// Age, weight and height are plain ints, so an omitted value binds as 0 and can't be told
        /// apart from an explicit 0.
        /// </summary>
        public int PatientAge { get; set; }

        public int PatientWeight { get; set; }

        public int PatientHeight { get; set; }

        public string PatientChronicDiseases { get; set; }

        public string PatientAllergies { get; set; }

        public string InvitationCode { get; set; }

        public DateTime Created { get; set; }
        /// <summary>
        /// These three nullable fields stay null when not sent, unlike the int fields above, which
        /// fall back to 0.
        /// </summary>
        public int? AppointmentID { get; set; }

        public int? ContactCenterRequestsId { get; set; }

        public DateTime? TaskAssignmentCallbackDate { get; set; }

    }

    public class CallMeBackRequestResponse : IHasResponseStatus
    {
        /// <summary>
        /// Returns both the request id and the TaskSid; later routes such as cancellation and
        /// timeout signalling take the same pair.
        /// </summary>
        public int RequestId { get; set; }

        public string TaskSid { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Call Me Back

    #region Call Scheduled Appointment Back

    /// <summary>
    /// Wraps a full CallMeBackRequest and adds the chosen appointment time, so scheduled requests
    /// share the immediate request's patient fields.
    /// </summary>
    [Route("/TwilioCC/CallMeBackScheduled/", "POST")]
    public class CallMeBackScheduledRequest : IReturn<CallMeBackScheduledResponse>
    {
        public CallMeBackRequest CallMeBackRequestInfo { get; set; }
        public DateTime AppointmentDateTime { get; set; }
    }

    [Route("/TwilioCC/PostponeScheduledAppointment/", "POST")]
    public class PostponeScheduledAppointmentRequest : IReturn<PostponeScheduledAppointmentResponse>
    {
        public CallMeBackRequest CallMeBackRequestInfo { get; set; }
        /// <summary>
        /// Non-nullable here, unlike CallMeBackRequest.AppointmentID, so an omitted id binds as 0.
        /// </summary>
        public int AppointmentID { get; set; }
        public DateTime AppointmentDateTime { get; set; }
    }

    
    public class CallMeBackScheduledResponse : IHasResponseStatus
    {
        public int RequestId { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    public class PostponeScheduledAppointmentResponse : IHasResponseStatus
    {
        public int RequestId { get; set; }

        /// <summary>
        /// Reports the slot id alongside the request id.
        /// </summary>
        public int ReservedSlotId { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Call Me Back

    #region Client Token

    /// <summary>
    /// Two routes for one request. The first takes UserName and UserId from the path; the second
    /// needs them in the query string, as in /TwilioCC/Token/?UserName=a&amp;UserId=5.
    /// </summary>
    [Route("/TwilioCC/Token/{UserName}/{UserId}", "GET")]
    [Route("/TwilioCC/Token/", "GET")]
    public class CapabilityToken : IReturn<CapabilityTokenResponse>
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
    }

    public class CapabilityTokenResponse : IHasResponseStatus
    {
        public string Token { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Client Token

    #region TaskAssignmentCallback

    /// <summary>
    /// Has the same five properties and the same response type as TaskAssignmentCallBackPrep; only
    /// the path differs, so a change to one usually needs the same change to the other.
    /// </summary>
    [Route("/TwilioCC/TaskAssignmentCallBack/", "POST")]
    public class TaskAssignmentCallback : IReturn<TaskAssignmentCallbackResponse>
    {
        public string WorkerSid { get; set; }

        /// <summary>
        /// Worker and task attributes arrive as raw strings here, whereas
        /// WorkerPendingReservationResponse exposes task attributes as a parsed dictionary.
        /// </summary>
        public string WorkerAttributes { get; set; }

        public string TaskSid { get; set; }

        public string TaskAttributes { get; set; }

        public string ReservationSid { get; set; }
    }

    [Route("/TwilioCC/TaskAssignmentCallBackPrep/", "POST")]
    public class TaskAssignmentCallBackPrep : IReturn<TaskAssignmentCallbackResponse>
    {
        public string WorkerSid { get; set; }

        public string WorkerAttributes { get; set; }

        public string TaskSid { get; set; }

        public string TaskAttributes { get; set; }

        public string ReservationSid { get; set; }
    }

    /// <summary>
    /// Property names are lowercase and snake_case. With ServiceStack's default serializer they
    /// appear verbatim as JSON keys, such as "status_callback_url", so renaming a property changes
    /// the wire format.
    /// </summary>
    public class TaskAssignmentCallbackResponse : IHasResponseStatus
    {
        public string instruction { get; set; }

        public string from { get; set; }

        public string to { get; set; }

        public string url { get; set; }

        public string record { get; set; }

        public string status_callback_url { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion TaskAssignmentCallback

    #region VideoCallRequest
    /// <summary>
    /// Sits under /Consultations/ rather than /TwilioCC/. All user and consultation ids are strings
    /// here, although other requests use int UserId.
    /// </summary>
    [Route("/Consultations/VideoCall/NewCallRequest/", "POST")]
    public class VideoCallRequest : IReturn<VideoCallResponse>
    {
        public string ConsultationId { get; set; }
        public string CallerUserId { get; set; }
        public string CallerDisplayName { get; set; }
        public string CalleeUserId { get; set; }
        public string CalleeDisplayName { get; set; }
        public bool isCallerDoctor { get; set; }
        public bool isOutgoing { get; set; }
    }

    public class VideoCallResponse : IHasResponseStatus
    {
        /// <summary>
        /// When Allowed is false, ErrorMessage explains why; the session token is the value used to
        /// join the video session.
        /// </summary>
        public bool Allowed { get; set; }

        public string ErrorMessage { get; set; }

        public string OpenTokSessionIdToken { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion VideoCallRequest

    #region Task Update
    /// <summary>
    /// TaskSid is bound from the path. AssignmentStatus and Reason are free strings taken from the
    /// body, with no enum to limit their values.
    /// </summary>
    [Route("/TwilioCC/Tasks/{TaskSid}", "PUT")]
    public class TaskUpdate : IReturn<TaskUpdateResponse>
    {
        public string TaskSid { get; set; }

        public string AssignmentStatus { get; set; }

        public string Reason { get; set; }
    }

    public class TaskUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Task Update

    #region DeleteAllTasks (DEBUG ONLY)

    /// <summary>
    /// Empty request: the path and the GET verb alone select the action, as with the other
    /// parameterless routes below.
    /// </summary>
    [Route("/TwilioCC/Tasks/All/Delete", "GET")]
    public class DeleteAllTasks:IReturn<DeleteAllTasksResponse>
    {
    }

    public class DeleteAllTasksResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion

    #region DeleteAllWorkers (DEBUG ONLY)
    [Route("/TwilioCC/Workers/All/Delete","GET")]
    public class DeleteAllWorkers : IReturn<DeleteAllWorkersResponse>
    {
        
    }

    public class DeleteAllWorkersResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion DeleteAllWorkers

    #region Reset Task Router (DEBUG ONLY)
    [Route("/TwilioCC/TaskRouter/Reset/", "GET")]
    public class ResetTaskRouter : IReturn<ResetTaskRouterResponse>
    {

    }

    public class ResetTaskRouterResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion DeleteAllWorkers

    #region Sync DoctorProfiles with Task Router Workers (DEBUG/DEV PHASE)
    
    /// <summary>
    /// Parameterless POST; the response reports nothing but ResponseStatus.
    /// </summary>
    [Route("/TwilioCC/Router/SyncDoctors/", "POST")]
    public class SyncDoctorsWithWorkers : IReturn<SyncDoctorsWithWorkersResponse>
    {
        
    }

    public class SyncDoctorsWithWorkersResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Sync DoctorProfiles with Task Router Workers (DEBUG/DEV PHASE)

    #region Voice Callback
    /// <summary>
    /// Does not implement IReturn&lt;T&gt;, so the handler alone decides what is returned.
    /// </summary>
    [Route("/TwilioCC/VoiceCallStatusCallback/", "POST")]
    public class TwilioVoiceCallbackRequest
    {
        /// <summary>
        /// Every field is a string, CallDuration included, so binding does no number parsing,
        /// unlike CallStatusCallbackRequest.
        /// </summary>
        public String CallDuration { get; set; }

        public String Caller { get; set; }

        public String Target { get; set; }

        public String CallSid { get; set; }

        public String From { get; set; }

        public String To { get; set; }

        public String CallStatus { get; set; }

        public String CallerName { get; set; }
    }
    #endregion Voice Callback

    #region Generate And Return New TwiML
    /// <summary>
    /// Only caller, target and call SID are bound. Like the voice callback, it declares no response
    /// type.
    /// </summary>
    [Route("/TwilioCC/BridgePeer2PeerTwiML/", "POST")]
    public class TwiMLGenerateRequest
    {
        public String Caller { get; set; }

        public String Target { get; set; }

        public String CallSid { get; set; }
    }
    #endregion Generate And Return New TwiML

    #region Call Info

    /// <summary>
    /// CallSid comes from the path; the call details come back in Result.
    /// </summary>
    [Route("/TwilioCC/Calls/Info/{CallSid}", "GET")]
    public class CallInfoRequest : IReturn<CallInfoResponse>
    {
        public String CallSid { get; set; }
    }

    public class CallInfoResponse : IHasResponseStatus
    {
        public Peer2PeerVoIPCallDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Call Info

    #region Worker Pending Reservation

    /// <summary>
    /// Only one route exists, so both UserName and UserId must be in the path.
    /// </summary>
    [Route("/TwilioCC/Worker/Reservation/Pending/{UserName}/{UserId}", "GET")]
    public class WorkerPendingReservation : IReturn<WorkerPendingReservationResponse>
    {
        public String UserName { get; set; }

        public int UserId { get; set; }
    }

    public class WorkerPendingReservationResponse:IHasResponseStatus
    {
        public String WorkerSid { get; set; }

        public String ReservationSid { get; set; }

        public String TaskSid { get; set; }

        /// <summary>
        /// Task attributes as a string-to-string dictionary, so nested values have to be flattened
        /// to strings.
        /// </summary>
        public Dictionary<string,string> TaskAttributes { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Worker Pending Reservation

    #region Worker Accept Reservation

    /// <summary>
    /// ReservationSid and ReservationStatus come from the path, with the enum parsed from the
    /// segment text; UserId and TaskSid come from the body.
    /// </summary>
    [Route("/TwilioCC/Worker/Reservation/{ReservationSid}/Reply/{ReservationStatus}", "POST")]
    public class WorkerReservationReply : IReturn<WorkerReservationReplyResponse>
    {
        public int UserId { get; set; }

        public String ReservationSid { get; set; }

        public String TaskSid { get; set; }

        /// <summary>
        /// When this value is passed on as text, ToFriendlyString gives the lowercase form, and
        /// Timedout becomes "timeout", not "timedout".
        /// </summary>
        public ReservationStatus ReservationStatus { get; set; }
    }

    public class WorkerReservationReplyResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Worker Accept Reservation

    #region Worker Activity Update
    /// <summary>
    /// No path variables: user and target status are all read from the POST body.
    /// </summary>
    [Route("/TwilioCC/Worker/Activity/", "POST")]
    public class WorkerActivityUpdate : IReturn<WorkerActivityUpdateResponse>
    {
        public String UserName { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// The status is an enum; the environment-specific activity SID string comes from
        /// ToFriendlyString with an EnvironmentType.
        /// </summary>
        public ActivityStatus ActivityStatus { get; set; }

        /// <summary>
        /// if worker setting their status to 'offline', reject any pending reservations
        /// if worker setting their status to 'busy', cancel any attempts to notify them so that they can rejet a pending reservation (auto rejection while app is force closed)
        /// Default is FALSE
        /// </summary>
        public bool RejectPendingReservationsIfAny { get; set; }
    }

    public class WorkerActivityUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Worker Activity Update

    #region Update All Workers Activity Status

    /// <summary>
    /// The status is part of the path, so each value is its own GET URL, such as
    /// .../ActivityUpdate/Idle.
    /// </summary>
    [Route("/TwilioCC/TaskRouter/Workers/All/ActivityUpdate/{ActivityStatus}", "GET")]
    public class UpdateAllWorkersActivityStatus : IReturn<UpdateAllWorkersActivityStatusResponse>
    {
        public ActivityStatus ActivityStatus { get; set; }
    }

    public class UpdateAllWorkersActivityStatusResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Update All Workers Activity Status

    #region Worker Activity Status

    /// <summary>
    /// As with the token route, the bare path needs UserName and UserId in the query string.
    /// </summary>
    [Route("/TwilioCC/Worker/Activity/{UserName}/{UserId}","GET")]
    [Route("/TwilioCC/Worker/Activity/", "GET")]
    public class WorkerActivityStatus : IReturn<WorkerActivityStatusResponse>
    {
        public String UserName { get; set; }

        public int UserId { get; set; }
    }

    public class WorkerActivityStatusResponse : IHasResponseStatus
    {
        /// <summary>
        /// Echoes the user name next to the current status.
        /// </summary>
        public String UserName { get; set; }

        public ActivityStatus ActivityStatus { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Worker Pending Reservation

    #region TaskAssignedWorker
    
    /// <summary>
    /// Looks up the worker assigned to a task by TaskSid and returns that worker's profile fields
    /// in English and Arabic.
    /// </summary>
    [Route("/TwilioCC/Clients/Info/{TaskSid}", "GET")]
    public class TaskAssignedWorkerRequest : IReturn<TaskAssignedWorkerResponse>
    {
        public String TaskSid { get; set; }
    }

    public class TaskAssignedWorkerResponse : IHasResponseStatus
    {
        public String UserName { get; set; }

        public int UserId { get; set; }

        public String FullName { get; set; }

        public String FullName_ar { get; set; }

        public String Info { get; set; }

        public String Info_ar { get; set; }

        public String ProfilePic { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion Worker Pending Reservation

    #region Cancel RalroLix Task
    
    /// <summary>
    /// TaskSid comes from the path; RequestId and Reason come from the body, so the caller sends
    /// both identifiers.
    /// </summary>
    [Route("/TwilioCC/Tasks/Cancellation/{TaskSid}", "POST")]
    public class CancelCallMeBackRequest : IReturn<CancelCallMeBackResponse>
    {
        public String TaskSid { get; set; }

        public int RequestId { get; set; }

        public String Reason { get; set; }
    }

    public class CancelCallMeBackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
    
    #endregion Cancel RalroLix Task

    #region SignalCallbackRequestTimeOut
    /// <summary>
    /// Same TaskSid and RequestId pairing as cancellation, with no reason text.
    /// </summary>
    [Route("/TwilioCC/Tasks/SignalClientTimeOut/{TaskSid}", "POST")]
    public class SignalClientCallBackRequestTimeOut : IReturn<SignalClientCallBackRequestTimeOutResponse>
    {
        public int RequestId { get; set; }

        public String TaskSid { get; set; }

    }

    public class SignalClientCallBackRequestTimeOutResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion SignalCallbackRequestTimeOut

    #region CallStatusCallback

    /// <summary>
    /// TaskSid comes from the path; the remaining fields are read from the posted call-status
    /// values.
    /// </summary>
    [Route("/TwilioCC/Calls/Status/{TaskSid}", "POST")]
    public class CallStatusCallbackRequest : IReturn<CallStatusCallbackResponse>
    {
        public string TaskSid { get; set; }    
        public string CallSid{ get; set; }
        public string From{ get; set; }
        public string To{ get; set; }
        public string Caller{ get; set; }
        public string Called{ get; set; }
        public string CallStatus{ get; set; }
        public string Direction{ get; set; }
        /// <summary>
        /// CallDuration and RecordingDuration are ints here, so the posted text must parse as a
        /// whole number, unlike the string fields of TwilioVoiceCallbackRequest.
        /// </summary>
        public int CallDuration{ get; set; }
        public string RecordingUrl{ get; set; }
        public string RecordingSid{ get; set; }
        public int RecordingDuration{ get; set; }
        public DateTime Timestamp{ get; set; }
        public string CallbackSource{ get; set; }
        public string SipResponseCode{ get; set; }
    }

    public class CallStatusCallbackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion CallStatusCallback

    #region Workspace Statistics

    /// <summary>
    /// StartDate, EndDate, Minutes are all optional, but at least 1 of them is required
    /// </summary>
    [Route("/TwilioCC/Statistics/Workspace/", "GET")]
    public class CCWorkspaceStatisticsRequest
    {
        /// <summary>
        /// None of the statistics requests implement IReturn&lt;T&gt;, so typed clients must state
        /// the response type themselves.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public int? Minutes { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Selects real-time or cumulative figures; ToFriendlyString turns it into "RealTime" or
        /// "Cumulative".
        /// </summary>
        public TwilioStatisticsType StatisticsType { get; set; }
    }
    #endregion Workspace Statistics

    #region TaskQueue Statistics

    /// <summary>
    /// StartDate, EndDate, Minutes are all optional, but at least 1 of them is required
    /// </summary>
    [Route("/TwilioCC/Statistics/TaskQueue/", "GET")]
    public class CCTaskQueueStatisticsRequest
    {
        public DateTime? EndDate { get; set; }

        public int? Minutes { get; set; }

        public DateTime? StartDate { get; set; }

        public TwilioStatisticsType StatisticsType { get; set; }
    }
    #endregion TaskQueue Statistics

    #region Worker Statistics
    
    /// <summary>
    /// StartDate, EndDate, Minutes are all optional, but at least 1 of them is required
    /// </summary>
    [Route("/TwilioCC/Statistics/Worker/{UserName}/{UserId}", "GET")]
    public class CCWorkerStatisticsRequest
    {
        /// <summary>
        /// The worker is named in the path; the time window fields come from the query string.
        /// </summary>
        public String UserName { get; set; }
        public int UserId { get; set; }

        public DateTime? EndDate { get; set; }

        public int? Minutes { get; set; }

        public DateTime? StartDate { get; set; }

        public TwilioStatisticsType StatisticsType { get; set; }

    }
    #endregion Worker Statistics

    #region Workers Combined Statistics

    /// <summary>
    /// StartDate, EndDate, Minutes are all optional, but at least 1 of them is required
    /// </summary>
    [Route("/TwilioCC/Statistics/Workers/Combined/", "GET")]
    public class CCWorkersCombinedStatisticsRequest
    {
        public DateTime? EndDate { get; set; }

        public int? Minutes { get; set; }

        public DateTime? StartDate { get; set; }

        public TwilioStatisticsType StatisticsType { get; set; }
    }
    #endregion Workers Combined Statistics

    #region Workers Detailed Statistics

    /// <summary>
    /// StartDate, EndDate, Minutes are all optional, but at least 1 of them is required
    /// </summary>
    [Route("/TwilioCC/Statistics/Workers/Detailed/", "GET")]
    public class CCWorkersDetailedStatisticsRequest
    {
        public DateTime? EndDate { get; set; }

        public int? Minutes { get; set; }

        public DateTime? StartDate { get; set; }

        public TwilioStatisticsType StatisticsType { get; set; }
    }
    #endregion Workers Detailed Statistics


    #region DoctorShiftsWorkerSwitching

    /// <summary>
    /// Parameterless POST that returns a Result flag and a report text.
    /// </summary>
    [Route("/TwilioCC/Worker/DoctorShiftsWorkerSwitching/", "POST")]
    public class DoctorShiftsWorkerSwitching : IReturn<DoctorShiftsWorkerSwitchingResponse>
    {
        
    }

    public class DoctorShiftsWorkerSwitchingResponse : IHasResponseStatus
    {
        public bool Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// Report text returned with the result, separate from ResponseStatus.
        /// </summary>
        public String AsanaReportContent { get; set; }
    }

    #endregion DoctorShiftsWorkerSwitching

    #region TwilioEnumExtensions

    /// <summary>
    /// Maps enums to fixed strings through switch statements. Any unmatched value gives an empty
    /// string rather than throwing, so callers must treat "" as "no mapping".
    /// </summary>
    public static class TwilioEnumExtensions
    {
        /// <summary>
        /// Returns the enum member's own name, so it matches ToString() for the two defined members
        /// and gives "" for anything else.
        /// </summary>
        public static String ToFriendlyString(this VoIPCallTypes me)
        {
            switch (me)
            {
                case VoIPCallTypes.ContactCenter:
                    return "ContactCenter";
                case VoIPCallTypes.Peer2Peer:
                    return "Peer2Peer";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Picks a string table by environment first, then by status; for example (Idle, Testing)
        /// gives "TESTING_IDLE_ACTIVITY_SID". An environment other than Staging, Testing or
        /// Production returns "" for every status.
        /// </summary>
        public static String ToFriendlyString(this ActivityStatus me,EnvironmentType enviornmentType)
        {
            //DEBUG-STATGING-QA SIDE - TEST SID
            if (enviornmentType == EnvironmentType.Staging)
            {
                switch (me)
                {
                    case ActivityStatus.Offline:
                        return "STAGING_OFFLINE_ACTIVITY_SID";
                    case ActivityStatus.Idle:
                        return "STAGING_IDLE_ACTIVITY_SID";
                    case ActivityStatus.Busy:
                        return "STAGING_BUSY_ACTIVITY_SID";
                    case ActivityStatus.Reserved:
                        return "STAGING_RESERVED_ACTIVITY_SID";
                    default:
                        return "";
                }
            }
                //UAT SIDE TEST SID
            else if (enviornmentType == EnvironmentType.Testing)
            {
                switch (me)
                {
                    case ActivityStatus.Offline:
                        return "TESTING_OFFLINE_ACTIVITY_SID";
                    case ActivityStatus.Idle:
                        return "TESTING_IDLE_ACTIVITY_SID";
                    case ActivityStatus.Busy:
                        return "TESTING_BUSY_ACTIVITY_SID";
                    case ActivityStatus.Reserved:
                        return "TESTING_RESERVED_ACTIVITY_SID";
                    default:
                        return "";
                }
            }
                //PROD SID
            else if (enviornmentType == EnvironmentType.Production)
            {
                switch (me)
                {
                    case ActivityStatus.Offline:
                        return "PRODUCTION_OFFLINE_ACTIVITY_SID"; 
                    case ActivityStatus.Idle:
                        return "PRODUCTION_IDLE_ACTIVITY_SID";
                    case ActivityStatus.Busy:
                        return "PRODUCTION_BUSY_ACTIVITY_SID"; 
                    case ActivityStatus.Reserved:
                        return "PRODUCTION_RESERVED_ACTIVITY_SID"; 
                    default:
                        return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Gives lowercase status words; for example Accepted gives "accepted" and Timedout gives
        /// "timeout".
        /// </summary>
        public static String ToFriendlyString(this ReservationStatus me)
        {
            switch (me)
            {
                case ReservationStatus.Pending:
                    return "pending";
                case ReservationStatus.Accepted:
                    return "accepted";
                case ReservationStatus.Rejected:
                    return "rejected";
                case ReservationStatus.Timedout:
                    return "timeout";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the member name for RealTime and Cumulative, and "" for any other value.
        /// </summary>
        public static String ToFriendlyString(this TwilioStatisticsType me)
        {
            switch (me)
            {
                case TwilioStatisticsType.RealTime:
                    return "RealTime";
                case TwilioStatisticsType.Cumulative:
                    return "Cumulative";
                default:
                    return "";
            }
        } 
    }
    #endregion TwilioEnumExtensions
}
