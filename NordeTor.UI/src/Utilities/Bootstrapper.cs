/*
 * Registers the services into one static container that pages and view models resolve by type.
 * Nearly every entry uses PerContainerLifetime, so each resolve of that type returns the same
 * instance for the container's life. Init has to run before anything resolves these types.
 */
using System.Collections.Generic;
using LightInject;
using LorraVex.Devices;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Services;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.AnalyticsService;
using NordeTor.UI.Services.DialogService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Themes;
using NordeTor.UI.ViewModels.Devices;

namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// Holds the app's service container. Init registers the services of the shared UI and of the
    /// business layer; the app then adds its view models and the platform adds its services.
    /// </summary>
    public static class Bootstrapper
    {
        /// <summary>
        /// Built when the class is first used, so the platform part can add its registrations to
        /// this same instance.
        /// </summary>
        public static IServiceContainer Container { get; private set; } = new ServiceContainer();

        public static void Init()
        {
            // The navigation service keeps its page mappings and tabbed page in fields, so it has
            // to be one shared instance; a second one would start with no mappings.
            Container.Register<INavigationService, NavigationService>(new PerContainerLifetime());
            Container.Register<IDialogService, DialogService>(new PerContainerLifetime());
            Container.Register<IDeviceTemplateProvider, DeviceTemplateProvider>(new PerContainerLifetime());
            Container.Register<IAnalyticsService, AppCenterAnalyticService>(new PerContainerLifetime());
            // A factory builds the wrapper with the registered analytics service as the only item
            // of its list, so both resolve to the same shared analytics instance.
            Container.Register<TelnotroAnalyticService>(factory => new TelnotroAnalyticService(new List<IAnalyticsService> { factory.GetInstance<IAnalyticsService>() }), new PerContainerLifetime());
            Container.Register<IDeviceService, DeviceService>(new PerContainerLifetime());
            Container.Register<IFilterService, FilterOrderByService>(new PerContainerLifetime());
            Container.Register<IBLEService, BLEService>(new PerContainerLifetime());
            Container.Register<IWorkItemSerialization, WorkItemSerialization>(new PerContainerLifetime());
            Container.Register<IWorkItemFactory, WorkItemFactory>(new PerContainerLifetime());
            Container.Register<IBulkUploadService, BulkUploadService>(new PerContainerLifetime());
            Container.Register<IBulkConfigurationService, BulkConfigurationService>(new PerContainerLifetime());
            Container.Register<IBulkOffloadService, BulkOffloadService>(new PerContainerLifetime());
            Container.Register<IUploadReadoutQueueService, UploadReadoutQueueService>(new PerContainerLifetime());
            Container.Register<UploadReadoutService>(new PerContainerLifetime());
            // One shared sign-in service, so its status and IsValidating look the same on every
            // screen that resolves it.
            Container.Register<Services.LoginService.HobolinkLoginService>(new PerContainerLifetime());
            // Registered as shared, so the bulk configuration setup keeps its state between
            // visits.
            Container.Register<ViewModels.BulkConfiguration.BulkConfigurationSetupViewModel>(new PerContainerLifetime());
            Container.Register<IAppSettings, StoredAppSettings>(new PerContainerLifetime());
            Container.Register<Services.FileService.IZipFileService, Services.FileService.ZipFileService>(new PerContainerLifetime());
            // Configurations that failed to upload, restored from the settings for the retry pass.
            Container.Register<ConfiguraionUploadQueue>(factory => new ConfiguraionUploadQueue(LorraVex.NorsaFen.Current.GetInstance<LorraVex.Cloud.Upload.Configuration.IConfigurationUploadService>(), LorraVex.NorsaFen.Current.Logger,
                Newtonsoft.Json.JsonConvert.DeserializeObject<Queue<NordeTor.BL.Models.ConfigQueueItem>>(Preferences.ConfigQueueItems)), new PerContainerLifetime());
            // One list tile view model per discovered logger.
            Container.Register<IDevice, IDeviceInfo>((factory, device) => new DeviceInfoViewModel(device));
        }
    }
}
