using System.Linq;
using ServiceStack;
using ServiceStack.DataAnnotations;

namespace RalroLix.Backend.Service.ServiceModel
{
    /// <summary>
    /// No explicit values are given, so the order fixes the numbers, with RealTime as 0.
    /// </summary>
    public enum TwilioStatisticsType
    {
        RealTime,
        Cumulative
    }
    /// <summary>
    /// There is no 0 member, so default(CallType) is not a named value.
    /// </summary>
    public enum CallType
    {
        Voice = 1,
        Video = 2
    }
    public enum PaymentMethods
    {
        RalroLixCredit,
        CreditCard,
        SMS
    }


    /// <summary>
    /// The members are implicitly numbered from 0 in the order listed, so reordering changes stored
    /// values.
    /// </summary>
    public enum TwilioVoiceCallStatuses
    {
        /// <summary>
        /// The call is queued, waiting to be delivered.
        /// </summary>
        Queued,
        /// <summary>
        /// The phone is ringing.
        /// </summary>
        Ringing,
        /// <summary>
        /// TTwilio has connected the call and is delivering audio from one end of the call to the other.
        /// </summary>
        Inprogress,
        /// <summary>
        /// The voice-enabled phone on the other end of the call completed the call.
        /// </summary>
        Completed,
        /// <summary>
        /// The person on the voice-enabled handset on the other end of the call is participating in a different call.
        /// </summary>
        Busy,
        /// <summary>
        /// The call failed due to a destination network problem. For example, the recipient’s phone was turned off.
        /// </summary>
        Failed,
        /// <summary>
        /// The person at the voice-enabled handset did not answer the call within the allotted timeout period.
        /// </summary>
        Noanswer,
        /// <summary>
        /// A call to an outbound number was canceled (via hangup) before the call became active.
        /// </summary>
        Canceled
    }


    public enum EnvironmentType
    {
        Development,
        Testing,
        Production,
        Staging
    }
    public enum FetchMode
    {
        BookableSlots,
        UnbookableSlots
    }

    public enum ProductTypes
    {
        FullConsultation,
        ExtendedConsultation,
        FollowUpConsultation,
        Subscription
    }

    public enum VoIPCallTypes
    {
        ContactCenter,
        Peer2Peer
    }

    /// <summary>
    /// Values start at 1, so 0 is unnamed.
    /// </summary>
    public enum OpenTokVideoCallStatus
    {
        WaitingJoinTimeout = 1,
        WaitingJoin = 2,
        CallEnded = 3,
        CallRejected = 4,
        CallAccepted = 5
    }

    public enum PasswordResetStep
    {
        Step1,
        Step2,
        Step3
    }


    public enum MobileVerificationStep
    {
        RequestPinCode,
        VerifyPinCode
    }

    public enum ActivityStatus
    {
        Offline,
        Idle,
        Busy,
        Reserved
    }

    public enum ReservationStatus
    {
        Pending,
        Accepted,
        Rejected,
        Timedout
    }


    public enum RefundReason
    {
        DoctorNotResponsive,
        DoctorRejectedConsult        
    }

    /// <summary>
    /// Members are numbered implicitly, so new states must be added at the end to keep persisted
    /// values stable.
    /// </summary>
    public enum ConsultationState
    {
        SessionRequested,
        SessionAccepted,
        SessionRejected,
        SessionTimerEnded,
        SessionExtendedForTokenByDoctorRequest,
        SessionExtendedForFreeByDoctorRequest,
        SessionExtendedForTokenByUserRequest,
        SessionEndedByDoctor,
        SessionEndedByUser,
        SessionExtendedByUserFollowUpRequest,
        SessionEndedBySystem,

        // Short names the apps use; each is the server state it stands for.
        SessionCreated = SessionRequested,
        Accepted = SessionAccepted,
        Rejected = SessionRejected,
        Completed = SessionTimerEnded,
        SessionExpired = SessionTimerEnded,
        AppUserResponseRequested = SessionExtendedForTokenByDoctorRequest,
        ExtendedForFree = SessionExtendedForFreeByDoctorRequest,
        ExtendedByUser = SessionExtendedForTokenByUserRequest,
        EndedByDoctor = SessionEndedByDoctor,
        EndedByUser = SessionEndedByUser,
        ClosedByUser = SessionEndedByUser,
        Canceled = SessionEndedByUser,
        DoctorResponseRequested = SessionExtendedByUserFollowUpRequest,
        Ended = SessionEndedBySystem,
        Closed = SessionEndedBySystem
    }

    /// <summary>
    /// Gives the state name the server stores and sends; a short name gives the name of the state
    /// it stands for.
    /// </summary>
    public static class ConsultationStateExtensions
    {
        public static string ToFriendlyString(this ConsultationState me)
        {
            switch (me)
            {
                case ConsultationState.SessionRequested:
                    return "SessionRequested";
                case ConsultationState.SessionAccepted:
                    return "SessionAccepted";
                case ConsultationState.SessionRejected:
                    return "SessionRejected";
                case ConsultationState.SessionTimerEnded:
                    return "SessionTimerEnded";
                case ConsultationState.SessionExtendedForTokenByDoctorRequest:
                    return "SessionExtendedForTokenByDoctorRequest";
                case ConsultationState.SessionExtendedForFreeByDoctorRequest:
                    return "SessionExtendedForFreeByDoctorRequest";
                case ConsultationState.SessionExtendedForTokenByUserRequest:
                    return "SessionExtendedForTokenByUserRequest";
                case ConsultationState.SessionEndedByDoctor:
                    return "SessionEndedByDoctor";
                case ConsultationState.SessionEndedByUser:
                    return "SessionEndedByUser";
                case ConsultationState.SessionExtendedByUserFollowUpRequest:
                    return "SessionExtendedByUserFollowUpRequest";
                case ConsultationState.SessionEndedBySystem:
                    return "SessionEndedBySystem";

                default:
                    return "";
            }
        }
    }

}

namespace RalroLix.Backend.Service.ServiceModel.Valrolio
{
    /// <summary>
    /// Values are explicit so that the serialized numbers stay fixed.
    /// </summary>
    public enum SmartPritatoServiceType
    {
        PatientTriage = 0,
        HealthCheck = 1,
    }
}
