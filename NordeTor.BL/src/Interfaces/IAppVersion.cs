namespace NordeTor.BL.Interfaces
{
    /// <summary>
    ///     Gets the platform specific app version and build.
    /// </summary>
    public interface IAppVersion
    {
        /// <summary>
        ///     Gets the version.
        /// </summary>
        /// <returns></returns>
        string GetVersion();

        /// <summary>
        ///     Gets the build.
        /// </summary>
        /// <returns></returns>
        string GetBuild();
    }
}
