/*
 * Holds the Wi-Fi-only preference, which UploadWorkItem reads before each upload to refuse
 * cellular-only connections.
 */
namespace NordeTor.BL.Interfaces
{
    public interface IAppSettings
    {
        bool IsWifiOnlySettingEnabled { get; }
    }
}
