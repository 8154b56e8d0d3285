/*
 * Two modes with implicit values, so an unset field reads New, which is 0.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public enum EditModeDto
    {
        New,
        Edit
    }
}
