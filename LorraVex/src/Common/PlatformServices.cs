using System.Collections.Generic;
using System.Globalization;

namespace LorraVex.Common
{
    /// <summary>
    /// What the app tells the SDK about itself; the app registers its implementation.
    /// </summary>
    public interface INordeTorService
    {
        string ApplicationName { get; }
        SDKMode RequiredSdkMode { get; }
        string LogFolderName { get; }
        string RootFolderName { get; }
        string AppVersion { get; }
        int NumberOfMockDevices { get; }
        IEnumerable<string> GetSupportedDevices();
    }

    /// <summary>
    /// The app's localized strings, looked up by key.
    /// </summary>
    public interface IResourceService
    {
        string GetResourceString(string key, CultureInfo culture = null);
    }
}
