/*
 * Builds and shares the UI dependency container that these tests run against. Start runs the
 * one-time setup under a lock, layering SDK services, the shared UI bootstrapper and stub host
 * services. Later calls only return the same container. The other helpers call Start first. They
 * add optional services only when none are registered, put the devices tab on screen, feed it a
 * discovered logger, tap it, and poll for results the app produces on its own threads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Cloud.Services;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.ViewModels.Devices;
using Xamarin.Forms;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// Builds the UI container as the app does: the shared UI's services (Bootstrapper.Init), the
    /// host's platform services (here: Bluetooth and location on, permissions granted), and the
    /// view models and page mapping that the app's bootstrapper adds.
    /// </summary>
    public static class UISession
    {
        /// <summary>
        /// Gate and _started make the setup run once even when tests call Start from several
        /// threads.
        /// </summary>
        private static readonly object Gate = new object();
        private static bool _started;

        /// <summary>
        /// Every call returns Bootstrapper.Container. Only the first successful call registers
        /// anything.
        /// </summary>
        public static IServiceContainer Start()
        {
            lock (Gate)
            {
                if (!_started)
                {
                    // The SDK session starts before the UI registrations below, which resolve SDK
                    // services.
                    LorraVexSession.Start();
                    // The SDK's device manager, as the platform bootstrapper registers it.
                    NorsaFen.RegisterService(typeof(AdvertisementDispatcher), typeof(AdvertisementDispatcher));
                    NorsaFen.RegisterService(typeof(IDeviceManager), typeof(DeviceManager));
                    // The SDK's cloud account the app signs in to, as NorsaFen's own registration (which the test session skips) holds it.
                    var sdk = (IServiceContainer)typeof(NorsaFen).GetField("Container", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    // The check on the "HOBOlink" name keeps an existing account service
                    // registration from being replaced.
                    if (!sdk.CanGetInstance(typeof(IAccountService), "HOBOlink"))
                        sdk.Register(typeof(IAccountService), typeof(NorsaFen).Assembly.GetType("LorraVex.Cloud.HOBOlink.HOBOlinkAccountService"), "HOBOlink", new PerContainerLifetime());
                    // The Forms test platform starts before Bootstrapper.Init builds the shared
                    // UI's services.
                    FormsTestPlatform.Start();
                    Bootstrapper.Init();
                    var container = Bootstrapper.Container;
                    // Host services are registered after Init. Each PerContainerLifetime
                    // registration gives one instance per container.
                    container.Register<IAppVersion, HostAppVersion>(new PerContainerLifetime());
                    container.Register<IPermissionService, GrantingPermissionService>(new PerContainerLifetime());
                    container.Register<IPlatformService, HostPlatformService>(new PerContainerLifetime());
                    container.Register<IKeyboardService, HostKeyboardService>(new PerContainerLifetime());
                    // Registering these view models with PerContainerLifetime means that repeated
                    // resolves from this container return one instance of each.
                    container.Register<BaseViewModel>(new PerContainerLifetime());
                    container.Register<DevicesViewModel>(new PerContainerLifetime());
                    container.Register<DeviceDetailsViewModel>(new PerContainerLifetime());
                    container.Register<NordeTor.UI.ViewModels.BulkConfiguration.SelectConfigurationGroupViewModel>(new PerContainerLifetime());
                    // The navigation service is told which page to show for DevicesViewModel.
                    container.GetInstance<INavigationService>().ConfigureMapping(typeof(DevicesViewModel), typeof(DevicesPage));
                    // The flag is set only after every step has passed. If a step throws, the flag
                    // stays false and the next call runs the setup again.
                    _started = true;
                }
            }
            return Bootstrapper.Container;
        }

        /// <summary>The container with the host's file service, secure storage and location service too.</summary>
        public static IServiceContainer StartWithHostServices()
        {
            var container = Start();
            // CanGetInstance with an empty name checks for a default registration. A service that
            // a test or earlier call has already registered is kept.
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
            /// <summary>
            /// Fixed version and build strings.
            /// </summary>
            public string GetVersion() => "1.0";
            public string GetBuild() => "1";
        }

        private class GrantingPermissionService : IPermissionService
        {
            /// <summary>
            /// Every permission reads as granted, no rationale is asked for, and single requests
            /// succeed.
            /// </summary>
            public Task<AppPermissionStatus> CurrentPermissionStatus(AppPermission appPermission) => Task.FromResult(AppPermissionStatus.Granted);
            public Task<bool> ShouldShowRationale(AppPermission appPermission) => Task.FromResult(false);
            public Task<bool> RequestPermissionAsync(AppPermission appPermission) => Task.FromResult(true);
            public Task<System.Collections.Generic.Dictionary<AppPermission, AppPermissionStatus>> RequestPermissionsAsync(params AppPermission[] permissions)
                => Task.FromResult(new System.Collections.Generic.Dictionary<AppPermission, AppPermissionStatus>());
        }

        private class HostPlatformService : IPlatformService
        {
            /// <summary>
            /// Bluetooth and location always read as on, and the calls that open settings do
            /// nothing.
            /// </summary>
            public bool IsBluetoothEnabled() => true;
            public void EnableBluetooth() { }
            public bool IsLocationServiceEnabled() => true;
            public void OpenLocationSettings() { }
            public void OpenPermissionsSettings() { }
            public Task OpenFileSystemSettings() => Task.CompletedTask;
            public Task OpenUriAsync(string uri) => Task.CompletedTask;
            /// <summary>
            /// The app's root directory is the SDK test session's folder.
            /// </summary>
            public string GetRootOnsetDirectory() => LorraVexSession.Folder;
        }

        private class HostKeyboardService : IKeyboardService
        {
            /// <summary>
            /// Hiding the keyboard does nothing.
            /// </summary>
            public void HideKeyboard() { }
        }

        /// <summary>
        /// The devices tab as the app shows it (its page appearing, so it takes connections), with
        /// the details page mapped and its search on the simulated logger, which the scanner has
        /// just found: the app's main page, the tab's view model and the logger.
        /// </summary>
        public static (NavigationPage mainPage, DevicesViewModel devices, Device device) FindOnDevicesTab(MockNativeBleDevice mock)
        {
            // The time-zone service, the sensor dictionary and secure storage are in place before
            // the tab and logger are built.
            var container = Start();
            NorsaFen.RegisterService(typeof(ITimeZoneService), typeof(TimeZoneService));
            SensorDefProperties.Instance.PopulateSensorDictionary();
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new MemoryStorage());
            var navigation = container.GetInstance<INavigationService>();
            // The details page is mapped so that the tap in OpenDetails has a page to navigate to.
            navigation.ConfigureMapping(typeof(DeviceDetailsViewModel), typeof(DeviceDetailsPage));
            // The first entry is the tabbed container. The second adds the devices tab, which is
            // the only child the Single call below accepts.
            var mainPage = (NavigationPage)navigation.InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
                new NavigationTabPage { Title = "Devices", Page = typeof(DevicesPage), ViewModel = typeof(DevicesViewModel) },
            }).GetMainPage();
            // The page becomes the application's main page, as when the app is shown.
            Application.Current.MainPage = mainPage;
            ((TabbedPage)mainPage.RootPage).Children.Single().SendAppearing();
            var devices = container.GetInstance<DevicesViewModel>();
            var serial = mock.SerialNumber.ToString();
            // The search is set before the logger is published, so the filtered list matches on
            // its serial.
            devices.SearchTextChanged(serial);
            var device = new Device(LorraVexSession.Start().GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            // The message stands in for the scanner's discovery report.
            GalraLio.AppMessenger.Publish(new DeviceDataChangeMessage { DiscoveredDevices = new List<IDevice> { device } });
            // The app fills the list on its own threads, so this blocks until the logger shows up.
            WaitFor(() => devices.FilteredDevices.Any(d => d.SerialNumber == serial));
            return (mainPage, devices, device);
        }

        /// <summary>A tap on the listed logger: the details page that it opens.</summary>
        public static DeviceDetailsPage OpenDetails(NavigationPage mainPage, DevicesViewModel devices, Device device)
        {
            // First throws if the logger is not in the filtered list.
            devices.FilteredDevices.First(d => d.SerialNumber == device.SerialNumber).ItemTappedCommand.Execute(null);
            WaitFor(() => mainPage.Navigation.NavigationStack.OfType<DeviceDetailsPage>().Any());
            // Last returns the most recently pushed details page.
            return mainPage.Navigation.NavigationStack.OfType<DeviceDetailsPage>().Last();
        }

        /// <summary>Waits for what the app does on its own threads, then checks it.</summary>
        public static void WaitFor(System.Func<bool> condition, int seconds = 60)
        {
            // The deadline uses UTC, so local clock changes do not move it.
            var until = System.DateTime.UtcNow.AddSeconds(seconds);
            // With the 60 second default and a 20 ms sleep, the condition is checked about 3,000
            // times at most.
            while (!condition() && System.DateTime.UtcNow < until)
                System.Threading.Thread.Sleep(20);
            // The condition is checked once more, so a result that arrives just at the deadline
            // still passes. Otherwise the assert fails the test.
            Xunit.Assert.True(condition());
        }

        /// <summary>The phone's secure storage, kept in memory.</summary>
        public class MemoryStorage : ISecureStorage
        {
            private readonly System.Collections.Generic.Dictionary<string, string> _values = new System.Collections.Generic.Dictionary<string, string>();
            /// <summary>
            /// A missing key yields null.
            /// </summary>
            public Task<string> GetAsync(string key) => Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
            /// <summary>
            /// Setting an existing key overwrites its value.
            /// </summary>
            public Task SetAsync(string key, string value) { _values[key] = value; return Task.CompletedTask; }
            /// <summary>
            /// Remove returns false when the key is absent.
            /// </summary>
            public bool Remove(string key) => _values.Remove(key);
        }
    }
}
