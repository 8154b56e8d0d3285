/*
 * Delivery states of a message, with separate failures for download and upload.
 */
namespace ZenvoRio
{
    public enum DeliveryStatusType
    {
        Pending,
        Sent,
        Delivered,
        Read,
        Failed,
        DownloadFailed,
        UploadFailed
    }
}
