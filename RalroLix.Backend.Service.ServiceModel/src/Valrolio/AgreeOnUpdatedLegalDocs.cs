/*
 * POST endpoint recording that the user agreed to given versions of the terms and the privacy
 * policy; its response carries only error status.
 */
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel.Valrolio
{
    [Route("/LegalDocs/Agree/", "POST")]
    public class AgreeOnUpdatedLegalDocsRequest: IReturn<AgreeOnUpdatedLegalDocsResponse>
    {
        public int TermsAndConditionsVersion { get; set; }
        public int PrivacyPolicyVersion { get; set; }
    }

    public class AgreeOnUpdatedLegalDocsResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
