namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents Display Mode
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// The view.
        /// </summary>
        View, 

        /// <summary>
        /// The edit.
        /// </summary>
        Edit, 
    }
}
