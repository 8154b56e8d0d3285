/*
 * Message kinds are numbered from 1, so default(MessageType), which is 0, matches no named member.
 */
namespace RalroLix.Backend.Service.ServiceModel.Types
{
    public enum MessageType
    {
        Text = 1,
        Photo = 2,
        Video = 3,
        Audio = 4,
        SystemText = 5,
        SystemAction = 6,
        SystemEvent = 7
    }
}
