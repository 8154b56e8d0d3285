/*
 * Defines the POST /Feedback/ request, which names the customer, doctor, originator and
 * consultation and carries a type, subtype, title and details, plus a response that holds only
 * status.
 */
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    [Route("/Feedback/", Verbs = "POST")]
    public class SubmitFeedbackRequest : IReturn<SubmitFeedbackResponse>
    {
        public int CustomerId { get; set; }
        public int DocId { get; set; }
        public int OriginatorUserAuthid { get; set; }
        public int ConsultationId { get; set; }
        public string FeedbackType { get; set; }
        public string FeedbackSubtype { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        public Dictionary<string, string> Meta { get; set; }
        /// <summary>
        /// Creates Meta as an empty dictionary, so code that reads it right after construction
        /// never meets null unless something assigns null later.
        /// </summary>
        public SubmitFeedbackRequest()
        {
            Meta = new Dictionary<string, string>();
        }
        
    }

    public class SubmitFeedbackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
