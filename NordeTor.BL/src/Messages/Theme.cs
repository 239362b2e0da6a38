namespace NordeTor.BL.Messages
{
    /// <summary>
    /// The application Theme enum.
    /// </summary>
    public enum Theme
    {
        /// <summary>The light theme.</summary>
        Light = 0,

        /// <summary>The dark theme.</summary>
        Dark = 1,
    }
}
