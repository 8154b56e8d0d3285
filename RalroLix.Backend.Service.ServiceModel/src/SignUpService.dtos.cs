/*
 * Defines the sign-up contracts: a parameterless GET that reports whether sign-up is limited to
 * invitation mode, a GET that validates an invitation code taken from the URL path, and the
 * customer registration POST. The validation response returns the code's id, an isValid flag and
 * an error message. RegisterCustomer carries its own InvitationCode field alongside the profile,
 * device and account fields.
 */
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel {
    [Route("/Customers/SignUp/Mode/", Verbs="GET")]
    public class CustomerSignUpMode : IReturn<CustomerSignUpModeResponse>
    {
    }

    public class CustomerSignUpModeResponse : IHasResponseStatus
    {
        public bool InvitationModeOnlyEnabled { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/SignUp/InvitationCodes/Validate/{InvitationCode}/", Verbs="GET")]
    public class InvitationCodeValidationRequest : IReturn<InvitationCodeValidationResponse>
    {
        /// <summary>
        /// Filled from the {InvitationCode} path segment of the route above.
        /// </summary>
        public string InvitationCode { get; set; }
    }

    public class InvitationCodeValidationResponse : IHasResponseStatus
    {
        public int InvitationCodeId { get; set; }
        public string InvitationCode { get; set; }
        public bool isValid { get; set; }
        public string ErrorMessage { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/RegisterCustomer/", Verbs="POST")]
    public class RegisterCustomer : IReturn<RegisterCustomerResponse>
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Gender { get; set; }

        public string MobileNumber { get; set; }

        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public string VoIPDeviceToken { get; set; }
        public string SNSVoIPEndPointArn { get; set; }


        public string UserName { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Nullable bool, so left out, true and false can each be told apart.
        /// </summary>
        public bool? AutoLogin { get; set; }

        public string Continue { get; set; }

        public System.DateTime Birthdate { get; set; }

        public string InvitationCode { get; set; }

        public int LocationCountryId { get; set; }

        /// <summary>
        /// A plain int that reads 0 when not sent. Created and Modified likewise read
        /// DateTime.MinValue if unset.
        /// </summary>
        public int TokensBalance { get; set; }

        public System.DateTime Created { get; set; }

        public System.DateTime Modified { get; set; }
    }
}
