using System.Threading.Tasks;

namespace NordeTor.UI.Interfaces
{
    /// <summary>
    /// Platform features the shared UI asks for: Bluetooth and location state, the system settings
    /// screens, opening a web address and the app's root folder. The platform part implements it.
    /// </summary>
    public interface IPlatformService
    {
        bool IsBluetoothEnabled();
        void EnableBluetooth();
        bool IsLocationServiceEnabled();
        void OpenLocationSettings();
        void OpenPermissionsSettings();
        Task OpenFileSystemSettings();
        Task OpenUriAsync(string uri);
        string GetRootOnsetDirectory();
    }
}
