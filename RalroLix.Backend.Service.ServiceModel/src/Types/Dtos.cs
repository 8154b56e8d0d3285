/*
 * Declares the data shapes exchanged between the service and the apps: consultation sessions and
 * their state history, doctor profiles and listings, specialties, availability statuses, users,
 * notifications, calls, appointment slots, transactions and realtime events. Every class here is a
 * plain set of auto-properties with no logic, serialized with ServiceStack.Text. Properties ending
 * in _ar carry the Arabic text beside the default one, and the apps choose between them by
 * language, as ChangeStatusActivity does with StatusTitleDoctor_ar.
 */
using System;
using System.Collections.Generic;
using ServiceStack.Text;

namespace RalroLix.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// One consultation session. Names follow the client's ChatRoom, because the two are mapped
    /// onto each other by property name.
    /// </summary>
    public class ConsultationSessionDto
    {
        public int ConsultationId { get; set; }
        public int SubscriberCustomerId { get; set; }
        public int SubscriberDocId { get; set; }
        public string ChannelName { get; set; }
        public string ConsultationType { get; set; }
        public DateTime Created { get; set; }
        public string LastState { get; set; }
        /// <summary>
        /// 0 when the consultation has no follow-up.
        /// </summary>
        public int LastFollowupId { get; set; }

        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerUserName { get; set; }
        /// <summary>
        /// DateTime is not nullable, so a birthdate that is never set stays at DateTime.MinValue
        /// instead of null.
        /// </summary>
        public DateTime CustomerBirthdate { get; set; }
        public string CustomerGender { get; set; }
        public string CustomerProfilePic { get; set; }
        public string CountryName_en { get; set; }
        public string CountryName_ar { get; set; }
        public string CityName_en { get; set; }
        public string CityName_ar { get; set; }
        /// <summary>
        /// The customer has two SNS endpoint ARNs, one plain and one for VoIP, kept apart so each
        /// kind of push can go to its own endpoint. The doctor's pair below works the same way.
        /// </summary>
        public string CustomerSNSEndPointArn { get; set; }
        public string CustomerSNSVoIPEndPointArn { get; set; }

        public string DoctorFirstName { get; set; }
        public string DoctorLastName { get; set; }
        public string DoctorFullName { get; set; }
        public string DoctorProfilePic { get; set; }
        public string SpecialtyTitle { get; set; }
        public string DoctorSNSEndPointArn { get; set; }
        public string DoctorSNSVoIPEndPointArn { get; set; }

        /// <summary>
        /// When false the Patient fields describe the person the customer consults for.
        /// </summary>
        public bool ConsultForSameUser { get; set; }
        public string PatientGender { get; set; }
        public int PatientAge { get; set; }
        /// <summary>
        /// Height and weight are strings, so no unit or number format is enforced here.
        /// </summary>
        public string PatientHeight { get; set; }
        public string PatientWeight { get; set; }
        public string PatientChronicDiseases { get; set; }
        public string PatientAllergies { get; set; }
        public string CaseBrief { get; set; }
    }

    /// <summary>
    /// Every base property is inherited, so code that fills sessions by property name fills this
    /// admin form too and adds the one flag.
    /// </summary>
    public class ConsultationSessionDtoAdmin : ConsultationSessionDto
    {
        public bool isEligibleForPayment { get; set; }
    }

    /// <summary>
    /// The session's current state name and the states it went through before.
    /// </summary>
    public class ConsultationSessionStateDto
    {
        public string LastState { get; set; }
        /// <summary>
        /// The type refers to itself, so each earlier state can hold its own PreviousStates list.
        /// Code walking the history should expect this nesting and allow for a null list.
        /// </summary>
        public List<ConsultationSessionStateDto> PreviousStates { get; set; }
        /// <summary>
        /// Null until the doctor has classified the consultation.
        /// </summary>
        public int? PrimaryMedicalClassificaitonId { get; set; }
    }

    /// <summary>
    /// Names follow the client's DoctorProfileViewModel, which is filled from this by property name.
    /// </summary>
    public class DoctorProfileDto
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public string Title { get; set; }
        public string SpecialtyTitle { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public string AboutMe { get; set; }
        public string Credentials { get; set; }
        /// <summary>
        /// The doubled words stay as they are, because the property name itself is what the client
        /// maps on.
        /// </summary>
        public string CountryCountryName_en { get; set; }
        public string CountryCountryName_ar { get; set; }
        public string CityCityName_en { get; set; }
        public string CityCityName_ar { get; set; }
        /// <summary>
        /// Nullable, so a profile can carry no map location. Longitude is declared before latitude
        /// here, while the practice edit form joins them as "latitude,longitude".
        /// </summary>
        public decimal? LocationMapLongitude { get; set; }
        public decimal? LocationMapLatitude { get; set; }
        public string Affiliations { get; set; }
        public string Experience { get; set; }
        public string Awards { get; set; }
        public int? NationalityId { get; set; }
        public string Gender { get; set; }
        public DateTime? Birthdate { get; set; }
        /// <summary>
        /// A nullable sbyte, not a bool, so readers compare it with a number and treat null as a
        /// third state.
        /// </summary>
        public sbyte? Featured { get; set; }
        public string ProfilePic { get; set; }
        public int Score { get; set; }
        public string WorksAt { get; set; }
        public bool isFavourite { get; set; }
        public int Rating { get; set; }
        /// <summary>
        /// Separate product ids for a consultation and a follow-up, each with a subscriber variant
        /// beside it.
        /// </summary>
        public int ConsultationProductId { get; set; }
        public int SubscribersConsultationProductId { get; set; }
        public int FollowupProductId { get; set; }
        public int SubscribersFollowupProductId { get; set; }
        public bool isPremium { get; set; }
        public bool EnableFollowUpRequest { get; set; }
        public int PrimarySpecialtyId { get; set; }
        /// <summary>
        /// Copies of the chosen AvailabilityStatusTypeDto: each Availability-prefixed property
        /// matches the status property of the same name without the prefix, for example
        /// AvailabilityStatusColor and StatusColor.
        /// </summary>
        public int AvailabilityId { get; set; }
        public bool AvailabilityAcceptsNewConsults { get; set; }
        public bool AvailabilityFlagWithOnlineIcon { get; set; }
        public string AvailabilityStatusColor { get; set; }
        public string AvailabilityStatusTitleDoctor { get; set; }
        public string AvailabilityStatusTitleDoctor_ar { get; set; }
        public string AvailabilityStatusTitleUser { get; set; }
        public string AvailabilityStatusTitleUser_ar { get; set; }
        public bool DesignateAsDoctor { get; set; }
        /// <summary>
        /// Declared as an interface list, so the concrete ProfileSectionDto has to be named in the
        /// JSON for it to be read back.
        /// </summary>
        public List<IProfileSectionDto> Sections { get; set; }
    }

    /// <summary>
    /// Sections and their items travel as interfaces, so JSON names their classes in __type;
    /// IRuntimeSerializable lets the serializer create them.
    /// </summary>
    public class ProfileSectionDto : IProfileSectionDto, IRuntimeSerializable
    {
        /// <summary>
        /// The section kind. The app turns its own DoctorProfileSectionTypes into this type with
        /// ToDto before saving an item.
        /// </summary>
        public DoctorProfileSectionTypesDTO Type { get; set; }
        public string ViewTitle { get; set; }
        public string ViewTitle_ar { get; set; }
        public string EditTitle { get; set; }
        public string EditTitle_ar { get; set; }
        public string ExamplesText { get; set; }
        /// <summary>
        /// The doctor's edit screen opens no form for a section whose view model has this set to
        /// false.
        /// </summary>
        public bool IsEditable { get; set; }
        public bool MultiValued { get; set; }
        public string AddNewItemText { get; set; }
        public string AddNewItemText_ar { get; set; }
        public string EmptySectionText { get; set; }
        public string EmptySectionText_ar { get; set; }
        /// <summary>
        /// May hold any of the four item classes below, mixed, since each one implements an item
        /// interface.
        /// </summary>
        public List<ISectionItemDto> Items { get; set; }
    }

    public class DefaultSectionItemDto : IDefaultSectionItemDto, IRuntimeSerializable
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class MediaIntroSectionItemDto : IMediaIntroSectionItemDto, IRuntimeSerializable
    {
        public int Id { get; set; }
        public string MediaItemS3Key { get; set; }
        public string MediaItemThumbS3Key { get; set; }
    }

    public class PracticeDetailSectionItemDto : IPracticeDetailSectionItemDto, IRuntimeSerializable
    {
        public int Id { get; set; }
        /// <summary>
        /// Strings, unlike the nullable decimals on DoctorProfileDto. The app joins latitude and
        /// longitude into one "latitude,longitude" value when editing.
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string PointOfInterestTitle { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// A recommendation written by another doctor (DocId), named by FirstName and LastName.
    /// </summary>
    public class TestimonialSectionItemDto : ITestimonialSectionItemDto, IRuntimeSerializable
    {
        public int Id { get; set; }
        public string RecommendationText { get; set; }
        public string RecommenderFullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ProfilePic { get; set; }
        public int DocId { get; set; }
        public DateTime CreatedDate { get; set; }
    }

    public class DoctorListingDto
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName { get; set; }
        public string LastName_ar { get; set; }
        public int PrimarySpecialtyId { get; set; }
        public string SpecialtyTitle { get; set; }
        public string SpecialtyTitle_ar { get; set; }
        public bool DesignateAsDoctor { get; set; }
        public string ProfilePic { get; set; }
        /// <summary>
        /// 0 to 100.
        /// </summary>
        public int Rating { get; set; }
        /// <summary>
        /// 0 when the doctor has no availability status.
        /// </summary>
        public int AvailabilityId { get; set; }
        public string AvailabilityStatusColor { get; set; }
    }

    public class MedicalCategoryDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Title_ar { get; set; }
        public string Icon { get; set; }
        public List<DoctorListingDto> Doctors { get; set; }
    }

    public class MedicalSpecialtyDto
    {
        public int Id { get; set; }
        /// <summary>
        /// An int and not an int?, so a specialty with no parent still has to be given a number
        /// here.
        /// </summary>
        public int ParentSpecialtyId { get; set; }
        public string Title { get; set; }
        public string Title_ar { get; set; }
    }

    public class MedicalClassificaitonDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Title_ar { get; set; }
    }

    /// <summary>
    /// One status a doctor can pick; the doctor profile carries the chosen one as Availability*.
    /// </summary>
    public class AvailabilityStatusTypeDto
    {
        /// <summary>
        /// ChangeStatusActivity compares this Id with the doctor's current status id to decide
        /// which row is checked.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// These two flags decide the worker activity that is saved. For example,
        /// FlagWithOnlineIcon true with AcceptsNewConsults false gives Busy, and FlagWithOnlineIcon
        /// false gives Offline whatever the other flag is.
        /// </summary>
        public bool AcceptsNewConsults { get; set; }
        public bool FlagWithOnlineIcon { get; set; }
        public string StatusColor { get; set; }
        public string StatusTitleDoctor { get; set; }
        public string StatusTitleDoctor_ar { get; set; }
        public string StatusTitleUser { get; set; }
        public string StatusTitleUser_ar { get; set; }
    }

    public class UserProfileDto
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string ProfilePic { get; set; }
        public int TokensBalance { get; set; }
    }

    /// <summary>
    /// A notification stored for ReceiverId; EntityType and EntityId name what it is about, e.g.
    /// "Chat" and a consultation id.
    /// </summary>
    public class UserNotificationDto
    {
        public int Id { get; set; }
        public int ReceiverId { get; set; }
        public int SenderId { get; set; }
        public string Message { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// A signed byte rather than a bool, so a read check compares it with a number.
        /// </summary>
        public sbyte Read { get; set; }
        public string EntityType { get; set; }
        /// <summary>
        /// A string even when it holds a numeric id such as a consultation id, so readers have to
        /// parse it.
        /// </summary>
        public string EntityId { get; set; }
    }

    /// <summary>
    /// Both parties of a voice call between two app users; the client ids are their telephony
    /// identities.
    /// </summary>
    public class Peer2PeerVoIPCallDto
    {
        public string CallerClientId { get; set; }
        public string CallerName { get; set; }
        public string CallerInfo { get; set; }
        public string CallerProfilePic { get; set; }
        public string CalleeClientId { get; set; }
        public string CalleeName { get; set; }
        public string CalleeInfo { get; set; }
        public string CalleeProfilePic { get; set; }
    }

    public class AppointmentSlotDto
    {
        public DateTime StartTime { get; set; }
        public bool isBlocked { get; set; }
        /// <summary>
        /// Nullable, so a slot that is not blocked can carry no reason.
        /// </summary>
        public AppointmentBlockedSlotReason? BlockedReason { get; set; }
    }

    public class UpComingAppointmentDTO
    {
        public int AppointmentId { get; set; }
        public DateTime AppointmentDateTime { get; set; }
    }

    public class TransactionHistoryDto
    {
        public int Id { get; set; }
        public DateTime Created { get; set; }
        public string Description { get; set; }
        public float Amount { get; set; }
    }

    /// <summary>
    /// A realtime event other than a chat message; Data is the event's own payload as JSON.
    /// </summary>
    public class RealTimeEventDto
    {
        /// <summary>
        /// EventType tells the reader which type to deserialize Data into. Data is a string, so it
        /// is parsed as a second step after the event itself.
        /// </summary>
        public RealTimeEventType EventType { get; set; }
        public string Data { get; set; }
    }
}
