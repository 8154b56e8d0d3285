/*
 * Declares the request DTO for POST /Email/, with sender, recipient, subject, body, an
 * admin-notify flag and a metadata dictionary, plus a response DTO that holds only ResponseStatus.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel
{
    //Email
    [Route("/Email/", "POST")]
    public class SendEmailRequest : IReturn<SendNotificationResponse>
    {
        public String FromEmail { get; set; }       
        public String ToEmail { get; set; }
        public String Subject { get; set; }
        public String Body { get; set; }
        public Boolean NotifyAdmins { get; set; }
        public Dictionary<string, string> Metadata { get; set; }
    }

    public class SendEmailResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }       
}
