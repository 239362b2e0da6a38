/*
 * Sets up the app's dependency container and navigation at startup. Init registers the view models
 * and the app service, then tells the navigation service which page or popup to show for each view
 * model type or string key. Every view model is registered with PerContainerLifetime, so the
 * container hands out one shared instance of each for as long as it lives, and state a view model
 * holds survives leaving and returning to its page. Navigation mapping runs last because it
 * resolves INavigationService from the same container. That service is not registered here, so it
 * has to be in the container before Init is called.
 */
using HOBOconnect.Services;
using HOBOconnect.ViewModels;
using LightInject;
using NordeTor.UI.Pages;
using NordeTor.UI.Pages.BulkConfiguration;
using NordeTor.UI.Popups;
using NordeTor.UI.Popups.BulkConfiguration;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.BulkConfiguration;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConnectedServices;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.ViewModels.Devices;
using NordeTor.UI.ViewModels.HoboFileViewer;
using NordeTor.UI.ViewModels.Settings;
using LorraVex;
using LorraVex.Common;

namespace HOBOconnect.Helpers
{
    /// <summary>
    /// Static setup helper with no state of its own; all of its work goes through the container
    /// passed to Init and through NorsaFen.
    /// </summary>
    public class HOBOconnectBootstrapper
    {
        /// <summary>
        /// Run this before navigating, so the mappings below are in place when a page or popup is
        /// requested.
        /// </summary>
        public static void Init(IServiceContainer container)
        {
            RegisterViewModels(container);
            RegisterCommonServices(container);
            ConfigureNavigationService(container);
        }

        /// <summary>
        /// Adding a new page or popup means adding its mapping here, keyed either by its view model
        /// type or by the string name callers will use.
        /// </summary>
        protected static void ConfigureNavigationService(IServiceContainer container)
        {
            // The calls below register two kinds of mapping: a view model type to the page shown
            // for it, and a string key to a page or popup type for views opened by name.
            // ConfigureMapping returns a value that accepts further calls, which the first block
            // uses to chain its mappings.
            INavigationService navigationService = container.GetInstance<INavigationService>();

            // ViewModels
            navigationService
            .ConfigureMapping(typeof(DevicesViewModel), typeof(DevicesPage))
            .ConfigureMapping(typeof(HOBOFileViewerViewModel), typeof(HOBOFileViewerPage))
            .ConfigureMapping(typeof(DashboardViewModel), typeof(DashboardsPage))
            .ConfigureMapping(typeof(SettingsViewModel), typeof(SettingsPage))
            .ConfigureMapping(typeof(DeviceDetailsViewModel), typeof(DeviceDetailsPage))
            .ConfigureMapping(typeof(HelpAboutViewModel), typeof(HelpAboutPage))
            .ConfigureMapping(typeof(SupportedDevicesViewModel), typeof(SupportedDevicesPage))
            .ConfigureMapping(typeof(BulkConfigurationSetupViewModel), typeof(BulkConfigurationPage))
            .ConfigureMapping(typeof(GroupConfigurationSetupViewModel), typeof(GroupConfigurationPage))
            .ConfigureMapping(typeof(ContactInformationViewModel), typeof(ContactInformationPage))
            .ConfigureMapping("FullScreenWidgetPage", typeof(FullScreenWidgetPage));

            // Popup View models
            navigationService.ConfigureMapping("DevicesFilterPopup", typeof(DevicesFilterPopup));
            // The key and the class name differ in case here ("OrderByPopup" versus OrderbyPopup),
            // so callers must use the key exactly as written in this call.
            navigationService.ConfigureMapping("OrderByPopup", typeof(OrderbyPopup));
            navigationService.ConfigureMapping("SensorConfigurationPopup", typeof(SensorConfigurationPopup));
            navigationService.ConfigureMapping("OptionSelectPopup", typeof(OptionSelectPopup));
            navigationService.ConfigureMapping("StartLoggingPopup", typeof(StartLoggingPopup));
            navigationService.ConfigureMapping("StopLoggingPopup", typeof(StopLoggingPopup));
            navigationService.ConfigureMapping("TimerPopup", typeof(TimerPopup));
            navigationService.ConfigureMapping("WaterParametersPopup", typeof(WaterParametersPopup));
            navigationService.ConfigureMapping("LoggingModePopup", typeof(LoggingModePopup));
            navigationService.ConfigureMapping("DialogPage", typeof(DialogPage));
            navigationService.ConfigureMapping("EventsAndAxesPopup", typeof(EventsAndAxesPopup));
            navigationService.ConfigureMapping("ExportTypePopup", typeof(ExportTypePopup));
            navigationService.ConfigureMapping("DevicesFilterPopup", typeof(DevicesFilterPopup));
            navigationService.ConfigureMapping("NetworkSettingsPopup", typeof(NetworkSettingsPopup));
            navigationService.ConfigureMapping("OrderByPopup", typeof(OrderbyPopup));
            navigationService.ConfigureMapping("TimeZonePopup", typeof(TimeZonePopup));
            // This key does not match its class name, and neither does "WifiConfigPopup" for
            // WiFiConfigPopup; lookups go by the string key, not the type name.
            navigationService.ConfigureMapping("HobolinkAccountPopup", typeof(HoboAccountPopup));
            navigationService.ConfigureMapping("DynamicSensorsPopup", typeof(DynamicSensorsPopup));
            navigationService.ConfigureMapping("SensorRangesPopup", typeof(SensorRangesPopup));
            navigationService.ConfigureMapping("UploadReadoutFileQueuePopup", typeof(UploadReadoutFileQueuePopup));
            navigationService.ConfigureMapping("WifiConfigPopup", typeof(WiFiConfigPopup));
            navigationService.ConfigureMapping("EthernetConfigPopup", typeof(EthernetConfigPopup));
            navigationService.ConfigureMapping("DevicePasswordPopup", typeof(DevicePasswordPopup));
            navigationService.ConfigureMapping("DashboardSensorSelectorPopup", typeof(DashboardSensorSelectorPopup));
            navigationService.ConfigureMapping("MultipleLoggingIntervalPopup", typeof(MultipleLoggingIntervalPopup));
            navigationService.ConfigureMapping("WaterParameterInfoPopup", typeof(WaterParameterInfoPopup));
            navigationService.ConfigureMapping("ReferenceTimeSelectionPopup", typeof(ReferenceTimeSelectionPopup));
            navigationService.ConfigureMapping("FullScreenWidgetPage", typeof(FullScreenWidgetPage));

            // From here on, popups are keyed by view model type rather than by string, and each of
            // these view model types is also registered in RegisterViewModels.
            navigationService.ConfigureMapping(typeof(PasswordViewModel), typeof(PasswordPopup));
            navigationService.ConfigureMapping(typeof(StopLoggerCmdBtnRestartViewModel), typeof(StopLoggerCmdBtnRestartPopup));
            navigationService.ConfigureMapping(typeof(StopLoggerCmdViewModel), typeof(StopLoggerCmdPopup));
            navigationService.ConfigureMapping(typeof(FilePickerPopupViewModel), typeof(FilePickerPopupPage));
            navigationService.ConfigureMapping(typeof(HOBOFileDeviceDetailsViewModel), typeof(HOBOFileDeviceDetailsPopup));
            navigationService.ConfigureMapping(typeof(PHCalibrationPopupViewModel), typeof(PHCalibrationPopup));
            navigationService.ConfigureMapping(typeof(SelectLoggerViewModel), typeof(SelectLoggerPopup));
            navigationService.ConfigureMapping(typeof(EditConfigurationViewModel), typeof(EditConfiguration));
            navigationService.ConfigureMapping(typeof(SelectConfigurationGroupViewModel), typeof(SelectConfigurationGroupPopup));
            navigationService.ConfigureMapping(typeof(MXCTDCalibrationPopupViewModel), typeof(MXCTDCalibrationPopup));
            // GroupSummaryPopup gets only a string key, unlike the typed popup mappings just above
            // it.
            navigationService.ConfigureMapping("GroupSummaryPopup", typeof(GroupSummaryPopup));
        }

        /// <summary>
        /// With PerContainerLifetime, resolving the same type twice returns the same instance, so a
        /// view model that needs fresh state on every visit would need a different lifetime here.
        /// </summary>
        private static void RegisterViewModels(IServiceContainer container)
        {
            // Several of these registrations, such as MainViewModel, MasterViewModel and
            // LiveDataViewModel, get no page mapping in ConfigureNavigationService and are reached
            // only by resolving them from the container.
            container.Register<MainViewModel>(new PerContainerLifetime());
            container.Register<SensorSelectorViewModel>(new PerContainerLifetime());
            container.Register<HOBOFileViewerViewModel>(new PerContainerLifetime());
            container.Register<DevicesViewModel>(new PerContainerLifetime());
            container.Register<MasterViewModel>(new PerContainerLifetime());
            container.Register<UploadDataStatusViewModel>(new PerContainerLifetime());
            container.Register<SettingsViewModel>(new PerContainerLifetime());
            container.Register<HelpAboutViewModel>(new PerContainerLifetime());
            container.Register<DeviceDetailsViewModel>(new PerContainerLifetime());
            container.Register<SupportedDevicesViewModel>(new PerContainerLifetime());
            container.Register<GroupConfigurationSetupViewModel>(new PerContainerLifetime());
            container.Register<LiveDataViewModel>(new PerContainerLifetime());
            container.Register<PasswordViewModel>(new PerContainerLifetime());
            container.Register<StopLoggerCmdViewModel>(new PerContainerLifetime());
            container.Register<StopLoggerCmdBtnRestartViewModel>(new PerContainerLifetime());
            container.Register<NetworkSettingsPopupViewModel>(new PerContainerLifetime());
            container.Register<HOBOFileDeviceDetailsViewModel>(new PerContainerLifetime());
            container.Register<FilePickerPopupViewModel>(new PerContainerLifetime());
            container.Register<DashboardViewModel>(new PerContainerLifetime());
            container.Register<EditWidgetViewModel>(new PerContainerLifetime());
            container.Register<EditChannelsViewModel>(new PerContainerLifetime());
            container.Register<PHCalibrationPopupViewModel>(new PerContainerLifetime());
            container.Register<SelectLoggerViewModel>(new PerContainerLifetime());
            container.Register<EditConfigurationViewModel>(new PerContainerLifetime());
            container.Register<SelectConfigurationGroupViewModel>(new PerContainerLifetime());
            container.Register<MXCTDCalibrationPopupViewModel>(new PerContainerLifetime());
            container.Register<ContactInformationViewModel>(new PerContainerLifetime());
        }

        private static void RegisterCommonServices(IServiceContainer container)
        {
            // The app service is registered through NorsaFen instead of the container passed
            // in, so it is resolved through the session and kept as one instance there.
            NorsaFen.RegisterService(typeof(INordeTorService), typeof(NordeTorService), new PerContainerLifetime());
        }
    }
}
