namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents user's decision for incoming call (Accept, Ignore, or reject)
    /// </summary>
    public enum IncomingCallUserResponse
    {
        /// <summary>
        /// The accept.
        /// </summary>
        Accept, 

        /// <summary>
        /// The ignore.
        /// </summary>
        Ignore, 

        /// <summary>
        /// The reject.
        /// </summary>
        Reject,
    }
}
