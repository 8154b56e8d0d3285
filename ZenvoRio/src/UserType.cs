/*
 * Marks a user as OTHER (0) or SELF (1); a default value is OTHER.
 */
namespace ZenvoRio
{
    public enum UserType
    {
        OTHER = 0,
        SELF = 1
    }
}
