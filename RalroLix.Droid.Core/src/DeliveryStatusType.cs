namespace RalroLix.Droid.Core
{
    using RalroLix.Mobile.Core.Models;

    /// <summary>
    /// An enum that represents Message's delivery status
    /// </summary>
    public enum DeliveryStatusType
    {
        /// <summary>
        /// The pending
        /// </summary>
        Pending,

        /// <summary>
        /// The sent
        /// </summary>
        Sent,

        /// <summary>
        /// The delivered
        /// </summary>
        Delivered,

        /// <summary>
        /// The read
        /// </summary>
        Read,

        /// <summary>
        /// The failed
        /// </summary>
        Failed,

        /// <summary>
        /// The download failed
        /// </summary>
        DownloadFailed,

        /// <summary>
        /// The upload failed
        /// </summary>
        UploadFailed
    }
}
