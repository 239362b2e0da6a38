namespace NordeTor.BL.Messages
{
    /// <summary>
    /// This enum defines the property <c>ApplicationState</c> whose value tell us whether the application is suspended or in the background.
    /// </summary>
    public enum ApplicationState
    {
        /// <summary>
        /// Tells whether the app is suspended or has resumed.
        /// </summary>
        NONE,
        SUSPENDED,
        RESUME
    }
}
