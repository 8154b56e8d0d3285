namespace RalroLix.Droid.Core
{
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Direction of a message; explicit values start at 1, so the default 0 is not a defined
    /// member.
    /// </summary>
    public enum DestinationType
    {
        /// <summary>
        /// The incoming.
        /// </summary>
        Incoming = 1, 

        /// <summary>
        /// The outgoing.
        /// </summary>
        Outgoing = 2, 

        /// <summary>
        /// The system.
        /// </summary>
        System = 3, 
    }
}
