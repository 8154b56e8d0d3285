/*
 * User id paired with the session tokens issued for it.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    public class ValrolioUserDto
    {
        public string Uuid { get; set; }
        public ValrolioSession Session { get; set; }
    }
}
