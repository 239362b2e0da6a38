using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Cloud.Services;
using LorraVex.Devices.Manager;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Devices;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// Builds the UI container as the app does: the shared UI's services (Bootstrapper.Init), the
    /// host's platform services (here: Bluetooth and location on, permissions granted), and the
    /// view models and page mapping that the app's bootstrapper adds.
    /// </summary>
    public static class UISession
    {
        private static readonly object Gate = new object();
        private static bool _started;

        public static IServiceContainer Start()
        {
            lock (Gate)
            {
                if (!_started)
                {
                    LorraVexSession.Start();
                    // The SDK's device manager, as the platform bootstrapper registers it.
                    NorsaFen.RegisterService(typeof(AdvertisementDispatcher), typeof(AdvertisementDispatcher));
                    NorsaFen.RegisterService(typeof(IDeviceManager), typeof(DeviceManager));
                    // The SDK's cloud account the app signs in to, as NorsaFen's own registration (which the test session skips) holds it.
                    var sdk = (IServiceContainer)typeof(NorsaFen).GetField("Container", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    if (!sdk.CanGetInstance(typeof(IAccountService), "HOBOlink"))
                        sdk.Register(typeof(IAccountService), typeof(NorsaFen).Assembly.GetType("LorraVex.Cloud.HOBOlink.HOBOlinkAccountService"), "HOBOlink", new PerContainerLifetime());
                    FormsTestPlatform.Start();
                    Bootstrapper.Init();
                    var container = Bootstrapper.Container;
                    container.Register<IAppVersion, HostAppVersion>(new PerContainerLifetime());
                    container.Register<IPermissionService, GrantingPermissionService>(new PerContainerLifetime());
                    container.Register<IPlatformService, HostPlatformService>(new PerContainerLifetime());
                    container.Register<IKeyboardService, HostKeyboardService>(new PerContainerLifetime());
                    container.Register<BaseViewModel>(new PerContainerLifetime());
                    container.Register<DevicesViewModel>(new PerContainerLifetime());
                    container.Register<DeviceDetailsViewModel>(new PerContainerLifetime());
                    container.Register<NordeTor.UI.ViewModels.BulkConfiguration.SelectConfigurationGroupViewModel>(new PerContainerLifetime());
                    container.GetInstance<INavigationService>().ConfigureMapping(typeof(DevicesViewModel), typeof(DevicesPage));
                    _started = true;
                }
            }
            return Bootstrapper.Container;
        }

        /// <summary>The container with the host's file service, secure storage and location service too.</summary>
        public static IServiceContainer StartWithHostServices()
        {
            var container = Start();
            if (!container.CanGetInstance(typeof(IFileService), string.Empty))
                container.Register<IFileService>(factory => new HOBOconnect.Tests.BL.TempFileService(), new PerContainerLifetime());
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new MemoryStorage());
            if (!container.CanGetInstance(typeof(global::LorraVex.Utilities.ILocationService), string.Empty))
                container.Register<global::LorraVex.Utilities.ILocationService>(factory => null);
            return container;
        }

        private class HostAppVersion : IAppVersion
        {
            public string GetVersion() => "1.0";
            public string GetBuild() => "1";
        }

        private class GrantingPermissionService : IPermissionService
        {
            public Task<AppPermissionStatus> CurrentPermissionStatus(AppPermission appPermission) => Task.FromResult(AppPermissionStatus.Granted);
            public Task<bool> ShouldShowRationale(AppPermission appPermission) => Task.FromResult(false);
            public Task<bool> RequestPermissionAsync(AppPermission appPermission) => Task.FromResult(true);
            public Task<System.Collections.Generic.Dictionary<AppPermission, AppPermissionStatus>> RequestPermissionsAsync(params AppPermission[] permissions)
                => Task.FromResult(new System.Collections.Generic.Dictionary<AppPermission, AppPermissionStatus>());
        }

        private class HostPlatformService : IPlatformService
        {
            public bool IsBluetoothEnabled() => true;
            public void EnableBluetooth() { }
            public bool IsLocationServiceEnabled() => true;
            public void OpenLocationSettings() { }
            public void OpenPermissionsSettings() { }
            public Task OpenFileSystemSettings() => Task.CompletedTask;
            public Task OpenUriAsync(string uri) => Task.CompletedTask;
            public string GetRootOnsetDirectory() => LorraVexSession.Folder;
        }

        private class HostKeyboardService : IKeyboardService
        {
            public void HideKeyboard() { }
        }

        /// <summary>Waits for what the app does on its own threads, then checks it.</summary>
        public static void WaitFor(System.Func<bool> condition, int seconds = 60)
        {
            var until = System.DateTime.UtcNow.AddSeconds(seconds);
            while (!condition() && System.DateTime.UtcNow < until)
                System.Threading.Thread.Sleep(20);
            Xunit.Assert.True(condition());
        }

        /// <summary>The phone's secure storage, kept in memory.</summary>
        public class MemoryStorage : ISecureStorage
        {
            private readonly System.Collections.Generic.Dictionary<string, string> _values = new System.Collections.Generic.Dictionary<string, string>();
            public Task<string> GetAsync(string key) => Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
            public Task SetAsync(string key, string value) { _values[key] = value; return Task.CompletedTask; }
            public bool Remove(string key) => _values.Remove(key);
        }
    }
}
