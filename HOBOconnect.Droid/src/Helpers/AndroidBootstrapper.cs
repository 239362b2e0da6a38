using HOBOconnect.Helpers;
using LightInject;
using LorraVex.Droid;
using LorraVex.Utilities;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Droid.Services;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Utilities;

namespace HOBOconnect.Droid.Helpers
{
    /// <summary>
    /// Builds the app's services on Android: the SDK session with the Android Bluetooth, network and
    /// time-zone services, the shared UI and business services, the Android platform services, then
    /// the app's view models, app service and navigation mappings.
    /// </summary>
    public static class AndroidBootstrapper
    {
        public static void Init()
        {
            LorraVexBootstrapper.Bootstrap();
            Bootstrapper.Init();
            RegisterPlatformServices(Bootstrapper.Container);
            HOBOconnectBootstrapper.Init(Bootstrapper.Container);
        }

        private static void RegisterPlatformServices(IServiceContainer container)
        {
            container.Register<IKeyboardService, KeyboardService>(new PerContainerLifetime());
            container.Register<IApplicationIdleObserverService>(factory => new ApplicationIdleObserverService(), new PerContainerLifetime());
            container.Register<IPermissionService, PermissionService>(new PerContainerLifetime());
            container.Register<IPhoneDialerService, PhoneDialerService>(new PerContainerLifetime());
            container.Register<IPlatformService, PlatformService>(new PerContainerLifetime());
            container.Register<IFileService, FileService>(new PerContainerLifetime());
            container.Register<ISecureStorage, SecureStorageService>(new PerContainerLifetime());
            container.Register<IAppVersion, AppVersionService>(new PerContainerLifetime());
            container.Register<ILocalize, LocalizeService>(new PerContainerLifetime());
            container.Register<IShareFileService, ShareFileService>(new PerContainerLifetime());
            container.Register<NordeTor.UI.Services.EmailService.IEmailService, EmailService>(new PerContainerLifetime());
            container.Register<ILocationService, LocationService>(new PerContainerLifetime());
            container.Register<IChartSnapshotService, ChartSnapshotService>(new PerContainerLifetime());
            // The manager is initialised here so that scheduled alarms find AndroidNotificationManager.Instance.
            container.Register<INotificationManager>(factory =>
            {
                var notificationManager = new AndroidNotificationManager();
                notificationManager.Initialize();
                return notificationManager;
            }, new PerContainerLifetime());
        }
    }
}
