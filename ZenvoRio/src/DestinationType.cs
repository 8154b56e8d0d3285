/*
 * Message direction numbered from 1, so default value 0 matches no member.
 */
namespace ZenvoRio
{
    public enum DestinationType
    {
        Incoming = 1,
        Outgoing = 2,
        System = 3,
    }
}
