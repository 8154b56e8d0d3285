/*
 * Describes the notification endpoints. Two GET triggers carry a doctor id for verification and
 * rejection notices. A POST sends one notification through any mix of push, stored record and SMS.
 * GET and PUT calls read a receiver's notifications and change their read status. The send request
 * holds a separate text for each channel (PushMsg, DbMsg, SMS), so the push, stored and SMS
 * messages can differ.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    /// <summary>
    /// Neither doctor notification request implements IReturn, so typed clients get no response
    /// type from these classes.
    /// </summary>
    [Route("/Doctors/Activation/", Verbs = "GET")]
    public class DoctorVerifiedNotificationRequest
    {
        public int DocId { get; set; }
    }
    [Route("/Doctors/Rejection/", Verbs = "GET")]
    public class DoctorRejectedNotificationRequest
    {
        public int DocId { get; set; }
    }

    [Route("/Notifications/", Verbs = "POST")]
    public class SendNotificationRequest : IReturn<SendNotificationResponse>
    {
        public string DeviceToken { get; set; }
        public string SNSEndPointArn { get; set; }
        public int ReceiverId { get; set; }
        public int SenderId { get; set; }
        public string ChannelName { get; set; }

        // Advanced options
        /// <summary>
        /// SendPush - send a push notification .. 
        /// </summary>
        public bool SendPush { get; set; }
        public bool isVoIPPush { get; set; }
        public string PushMsg { get; set; }

        /// <summary>
        /// Set to true to store the notification in DB
        /// </summary>
        public bool StoreInDB { get; set; }
        public string DbMsg { get; set; }
        public bool SendSMS { get; set; }
        public string SMS { get; set; }
        /// <summary>
        /// Non-nullable, so an unset Date reads DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public string EntityType { get; set; }
        public string EntityId { get; set; }
        public Dictionary<string , object> MetaData { get; set; }
        
        /// <summary>
        /// Starts MetaData as an empty dictionary, so entries can be added right after construction
        /// without a null check.
        /// </summary>
        public SendNotificationRequest()
        {
            MetaData = new Dictionary<string, object>();
        }
    }

    public class SendNotificationResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Two routes map to this class. ReceiverId comes from the path on the first and from the query
    /// string on the second, and it stays 0 if omitted.
    /// </summary>
    [Route("/Notifications/{ReceiverId}/", Verbs = "GET")]
    [Route("/Notifications/", Verbs = "GET")]
    public class GetUserNotificationRequest : IReturn<GetUserNotificationResponse>
    {
        public int ReceiverId { get; set; }
        public int MaxResults { get; set; }
    }
    public class GetUserNotificationResponse : IHasResponseStatus
    {
        public List<UserNotificationDto> Results { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/Notifications/{ReceiverId}/", Verbs = "PUT")]
    [Route("/Notifications/", Verbs = "PUT")]
    public class UpdateUserNotificationStatusRequest : IReturn<UpdateUserNotificationStatusResponse>
    {
        public int ReceiverId { get; set; }
        /// <summary>
        /// An sbyte ranges from -128 to 127; this type places no narrower limit on the read value.
        /// </summary>
        public sbyte Read { get; set; }
    }

    public class UpdateUserNotificationStatusResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
