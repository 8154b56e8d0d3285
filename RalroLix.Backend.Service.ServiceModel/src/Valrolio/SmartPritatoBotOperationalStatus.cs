/*
 * GET status check for a bot service chosen by SmartPritatoServiceType. The response says whether
 * new requests are accepted, with a message otherwise, and whether the user is whitelisted for
 * each service type. It also returns the user's session DTO and the legal document versions the
 * user must approve, the same versions that AgreeOnUpdatedLegalDocsRequest carries.
 */
using ServiceStack;
using System;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;

namespace RalroLix.Backend.Service.ServiceModel.Valrolio
{
    [Route("/SmartPritatoBot/Status/", "GET")]
    public class SmartPritatoBotOperationalStatusRequest : IReturn<SmartPritatoBotOperationalStatusResponse>
    {
        /// <summary>
        /// The enum's zero value is PatientTriage, so a request that omits this value asks about
        /// triage.
        /// </summary>
        public SmartPritatoServiceType ServiceRequestType { get; set; }
    }

    public class SmartPritatoBotOperationalStatusResponse : IHasResponseStatus
    {
        public bool isAcceptingNewRequests { get; set; }
        public String NotAcceptingNewRequestsMessage { get; set; }
        public bool UserWhitelistedForSmartPritatoPatientTriageAccess { get; set; }
        public bool UserWhitelistedForSmartPritatoHealthCheckAccess { get; set; }
        public ValrolioPritatoUserDto ValrolioPritatoUserDto { get; set; }
        public bool UserMustAgreeOnLegalDocs { get; set; }
        public int PrivacyPolicyVerToApprove { get; set; }
        public int TermsAndConditionsVerToApprove { get; set; }    
        public ResponseStatus ResponseStatus { get; set; }
    }
}
