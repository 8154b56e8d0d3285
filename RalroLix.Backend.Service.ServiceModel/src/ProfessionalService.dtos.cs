/*
 * Holds the service contracts for doctor accounts: availability status types, adding, updating and
 * deleting profile section items, two registration requests, fetching a doctor profile by id or
 * username, and listing specialties under a parent. Every response implements IHasResponseStatus
 * so ServiceStack can report errors in ResponseStatus. The two profile-item responses create their
 * ResponseStatus up front, while the others leave it null until it is set. RegisterDoctor repeats
 * every DoctorRegistration field and adds account fields such as UserName, Email, Password,
 * AutoLogin and Birthdate.
 */
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel {
    //Requests
    [Route("/Doctor/AvailabilityStatusTypes/", Verbs="GET")]
    public class AvailabilityStatusTypesRequest : IReturn<AvailabilityStatusTypesResponse>
    {
    }

    public class AvailabilityStatusTypesResponse : IHasResponseStatus
    {
        public List<AvailabilityStatusTypeDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Shares the /DoctorProfile/ path with DoctorProfile, which uses GET, so the verb is what
    /// tells the two apart.
    /// </summary>
    [Route("/DoctorProfile/", Verbs = "POST")]
    public class UpdateOrInsertProfileSectionItem : IReturn<UpdateOrInsertProfileSectionItemResponse>
    {
        public EditModeDto Mode { get; set; }
        public DoctorProfileSectionTypesDTO Section { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the item id out. In DeleteProfileSectionItem, by
        /// contrast, ItemId is a plain int that reads 0 when absent.
        /// </summary>
        public int? ItemId { get; set; }
        public string ItemValue { get; set; }
        public string ItemAdditionalValue { get; set; }
        public int DocId { get; set; }
        /// <summary>
        /// OriginatorUserId travels separately from DocId, so the sender and the profile owner can
        /// be different users.
        /// </summary>
        public int OriginatorUserId { get; set; }
    }

    public class UpdateOrInsertProfileSectionItemResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// Starts ResponseStatus as an empty object rather than null, so even a successful reply
        /// carries a ResponseStatus instance.
        /// </summary>
        public UpdateOrInsertProfileSectionItemResponse()
        {
            ResponseStatus = new ResponseStatus();
        }
    }

    /// <summary>
    /// Posts to /DoctrProfile/, a path distinct from /DoctorProfile/, so it does not share a route
    /// with UpdateOrInsertProfileSectionItem.
    /// </summary>
    [Route("/DoctrProfile/", Verbs = "POST")]
    public class DeleteProfileSectionItem : IReturn<DeleteProfileSectionItemResponse>
    {
        public DoctorProfileSectionTypesDTO Section { get; set; }
        public int ItemId { get; set; }
        public int DocId { get; set; }
    }

    public class DeleteProfileSectionItemResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }

        /// <summary>
        /// Same non-null start for ResponseStatus as the upsert response above.
        /// </summary>
        public DeleteProfileSectionItemResponse()
        {
            ResponseStatus = new ResponseStatus();
        }
    }

    [Route("/RegisterDoctor/", Verbs = "POST")]
    public class RegisterDoctor : IReturn<RegisterDoctorResponse>
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string FirstName_ar { get; set; }

        public string LastName { get; set; }

        public string LastName_ar { get; set; }

        public string Gender { get; set; }

        public string MobileNumber { get; set; }

        public string ProfilePic { get; set; }

        public string PrimaryEducation { get; set; }

        public int PrimarySpecialtyId { get; set; }

        public string PrimarySpecialty { get; set; }

        public string MedicalLicenseNumber { get; set; }

        public string MedicalLicinceIssuingCountry { get; set; }

        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }


        public string UserName { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Nullable bool, so absent, true and false are three distinct states.
        /// </summary>
        public bool? AutoLogin { get; set; }

        public string Continue { get; set; }

        /// <summary>
        /// Non-nullable, so an unset birthdate reads DateTime.MinValue.
        /// </summary>
        public System.DateTime Birthdate { get; set; }
    }

    public class RegisterDoctorResponse : IHasResponseStatus
    {
        /// <summary>
        /// UserId is a string here, while the request ids in these contracts are ints.
        /// </summary>
        public string UserId { get; set; }
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Id comes from the path on the first route. On the second route it comes from the query
    /// string together with Username, and an omitted Id reads 0.
    /// </summary>
    [Route("/DoctorProfile/{Id}/", Verbs = "GET")]
    [Route("/DoctorProfile/", Verbs = "GET")]
    public class DoctorProfile : IReturn<DoctorProfileResponse>
    {
        public int Id { get; set; }
        public string Username { get; set; }
    }

    public class DoctorProfileResponse : IHasResponseStatus
    {
        public DoctorProfileDto Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }


    [Route("/DoctorRegistration/", Verbs = "POST")]
    public class DoctorRegistration : IReturn<DoctorRegistrationResponse>
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string FirstName_ar { get; set; }

        public string LastName { get; set; }

        public string LastName_ar { get; set; }

        public string Gender { get; set; }

        public string MobileNumber { get; set; }

        public string ProfilePic { get; set; }

        public string PrimaryEducation { get; set; }

        public int PrimarySpecialtyId { get; set; }

        public string PrimarySpecialty { get; set; }

        public string MedicalLicenseNumber { get; set; }

        public string MedicalLicinceIssuingCountry { get; set; }

        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }
    }

    public class DoctorRegistrationResponse : IHasResponseStatus
    {
        public string UserId { get; set; }
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// This class has no route without the parent id, so ParentSpecialtyId must appear in the path.
    /// </summary>
    [Route("/MedicalSpeicialty/{ParentSpecialtyId}/", Verbs = "GET")]
    public class MedicalSpecialtyListing : IReturn<MedicalSpecialtyListingResponse>
    {
        public int ParentSpecialtyId { get; set; }
    }

    public class MedicalSpecialtyListingResponse : IHasResponseStatus
    {
        public List<MedicalSpecialtyDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
