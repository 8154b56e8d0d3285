namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents push token types (Device or VoIP)
    /// </summary>
    public enum PushTokenType
    {
        /// <summary>
        /// The device token.
        /// </summary>
        DeviceToken, 

        /// <summary>
        /// The vo ip token.
        /// </summary>
        VoIPToken,
    }
}
