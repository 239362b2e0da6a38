using NordeTor.BL.Interfaces;

namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// The app's stored settings as the business layer's queues read them.
    /// </summary>
    public class StoredAppSettings : IAppSettings
    {
        public bool IsWifiOnlySettingEnabled => Preferences.WifiOnly;
    }
}
