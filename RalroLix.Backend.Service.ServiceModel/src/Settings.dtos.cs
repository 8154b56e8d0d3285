/*
 * Contracts for two step-based account flows: resetting a password and verifying a mobile number.
 * Each request names its step through an enum and carries a RequestId, and each response returns a
 * RequestId. This lets a client pass the id from one step's response into the next step's request.
 */
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    [Route("/UserAccount/PasswordReset", Verbs = "POST")]
    public class PasswordResetRequest : IReturn<PasswordResetResponse>
    {
        public string UserEmail { get; set; }
        public string AuthCode { get; set; }
        public string NewPassword { get; set; }
        /// <summary>
        /// Both the new password and its confirmation are sent; this type does not compare them.
        /// </summary>
        public string NewPasswordConfirmation { get; set; }
        public PasswordResetStep StepNo { get; set; }
        public string RequestId { get; set; }
    }

    public class PasswordResetResponse : IHasResponseStatus
    {
        public string UserEmail { get; set; }
        public bool isValid { get; set; }
        public string ErrorMsg { get; set; }
        public string RequestId { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/UserAccount/VerifyMobileNumber", Verbs = "POST")]
    public class VerifyMobileNumberRequest: IReturn<VerifyMobileNumberResponse>
    {
        public string MobileNumber { get; set; }
        public string PinCode { get; set; }
        public MobileVerificationStep VerfiyStep { get; set; }
        public string RequestId { get; set; }
    }
    public class VerifyMobileNumberResponse : IHasResponseStatus
    {
        public string RequestId { get; set; }
        public string ErrorMsg { get; set; }
        public bool IsVerified { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
