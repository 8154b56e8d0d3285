namespace RalroLix.Droid.Core
{
    /// <summary>
    /// An enum that represents EditMode ("New" or "Edit")
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// The new.
        /// </summary>
        New,

        /// <summary>
        /// The edit.
        /// </summary>
        Edit
    }
}
