/*
 * Language for SMS web subscription requests; Auto is the zero default.
 */
namespace RalroLix.Backend.Service.ServiceModel.PaymentGateway
{
    public enum merchantLanguage
    {
        Auto, English, Arabic, French
    }
}
