/*
 * Login endpoint for the chat-bot service: an empty POST whose response returns the user's id and
 * session tokens, or errors in ResponseStatus.
 */
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;

namespace RalroLix.Backend.Service.ServiceModel.Valrolio
{
    /// <summary>
    /// The route lists no verb; IPost on the request marks it as POST.
    /// </summary>
    [Route("/valrolio/login/")]
    public class ValrolioLoginUserRequest: IPost, IReturn<ValrolioLoginUserResponse>
    { }
    
    public class ValrolioLoginUserResponse : IHasResponseStatus
    {
        public ValrolioUserDto Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
