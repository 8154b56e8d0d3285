namespace ZenvoRio
{
    /// <summary>
    /// A voice note; the adapter binds a player to FileURL once IsReadyToPlay is set.
    /// </summary>
    public class ChatAudioMediaItem : JSQMediaItem
    {
        public ChatAudioMediaItem(Android.Net.Uri fileURL, bool isReadyToPlay)
        {
            FileURL = fileURL;
            IsReadyToPlay = isReadyToPlay;
        }
    }
}
