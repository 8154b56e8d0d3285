using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel
{
    /// <summary>
    /// The client's id and version travel in the X-ClientId and X-ClientVersion headers.
    /// </summary>
    [Route("/ClientVersionCheck/", Verbs = "GET")]
    public class ClientVersionCheckRequest : IReturn<ClientVersionCheckResponse>
    {
    }

    public class ClientVersionCheckResponse : IHasResponseStatus
    {
        public string LatestVersion { get; set; }
        public bool UpdateRequired { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class RegisterCustomerResponse : IHasResponseStatus
    {
        public string UserId { get; set; }
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// How a video call ended, sent as CallLogRequest.CallStatus; 0 is a call that ended normally.
    /// </summary>
    public enum VideoCallStatus
    {
        NoAnswer = 1,
        DisconnectedByCaller = 2,
        DisconnectedByConnectionError = 3
    }
}
