namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents Message types
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// The text.
        /// </summary>
        Text = 1, 

        /// <summary>
        /// The photo.
        /// </summary>
        Photo = 2, 

        /// <summary>
        /// The video.
        /// </summary>
        Video = 3, 

        /// <summary>
        /// The audio.
        /// </summary>
        Audio = 4, 

        /// <summary>
        /// The system text.
        /// </summary>
        SystemText = 5, 

        /// <summary>
        /// The system action.
        /// </summary>
        SystemAction = 6, 

        /// <summary>
        /// The system event.
        /// </summary>
        SystemEvent = 7, 

        /// <summary>
        /// A Leaflet info message
        /// </summary>
        Leaflet = 8, 

        /// <summary>
        /// A Report message
        /// </summary>
        Report = 9, 
    }
}
