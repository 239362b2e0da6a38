using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LorraVex.Devices;
using LorraVex.Sensors;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.Devices;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// First step of a widget's sensor selector: the loggers found nearby (listed, searched and
    /// sorted as on the devices tab) with their channels, each of which can be put on or taken off
    /// the widget being edited.
    /// </summary>
    public class SensorSelectorViewModel : DevicesViewModel
    {
        private IWidgetViewModel _widgetViewModel;

        public SensorSelectorViewModel(IDeviceService deviceService,
            IFilterService filterService,
            IPermissionService permissionService,
            IPlatformService platformService,
            IKeyboardService keyboardService)
            : base(deviceService, filterService, permissionService, platformService, keyboardService)
        {
            EditChannelsViewModel = new EditChannelsViewModel();
            DoneCommand = new Command(Done);
        }

        /// <summary>
        /// The widget whose channels are chosen; set by the popup that shows this. Always taken:
        /// widgets equal by id, and a new widget takes the id of a deleted last one.
        /// </summary>
        public IWidgetViewModel WidgetViewModel
        {
            get => _widgetViewModel;
            set { _widgetViewModel = value; OnPropertyChanged(); }
        }

        public EditChannelsViewModel EditChannelsViewModel { get; }

        public ICommand DoneCommand { get; }

        /// <summary>The channels of a logger as they would be put on a widget.</summary>
        public IList<WidgetChannel> GetChannels(IDevice device)
        {
            var readings = (device as Device)?.SensorReadings ?? new List<LorraVex.Sensors.SensorReading>();
            return readings.Where(r => r.ChannelEnabled && r.Sensor != null).Select(r => new WidgetChannel
            {
                SerialNumber = device.SerialNumber,
                DeviceName = device.DeviceName,
                ChannelNumber = r.Ordinal,
                SensorType = r.Sensor.SensorType,
                DisplayName = string.IsNullOrEmpty(r.SensorName) ? SENSOR_LABELS.STRING[(int)r.Sensor.SensorType] : r.SensorName,
                UsUnit = r.USUnits,
                SiUnit = r.SIUnits,
            }).ToList();
        }

        public bool IsChannelSelected(WidgetChannel channel)
        {
            var tag = WidgetFactory.GenerateChartDataTagForWidget(channel.SerialNumber, channel.ChannelNumber);
            return WidgetViewModel?.ChartDataSource.Any(c => c.Tag == tag) == true;
        }

        /// <summary>
        /// Puts the channel on the widget or takes it off; false when the widget already holds its
        /// most channels.
        /// </summary>
        public bool OnChannelToggled(WidgetChannel channel, bool isSelected)
        {
            if (WidgetViewModel == null || isSelected == IsChannelSelected(channel))
                return true;

            if (!isSelected)
            {
                WidgetViewModel.OnChannelRemoved(WidgetFactory.GenerateChartDataTagForWidget(channel.SerialNumber, channel.ChannelNumber));
                return true;
            }

            if (WidgetViewModel.ChartDataSource.Count >= WidgetViewModel.MaximumNumberOfChannels)
                return false;

            // Colours count from 1, as when a stored widget is loaded.
            WidgetViewModel.OnChannelSelected(WidgetFactory.GetChartDataByDashboardChannel(channel, WidgetViewModel.ChartDataSource.Count + 1));
            return true;
        }

        public void StopLoggerDiscovery()
        {
            StopDiscovery();
        }

        public void LoadEditChanneles()
        {
            if (WidgetViewModel != null)
                EditChannelsViewModel.LoadChannels(WidgetViewModel);
        }

        /// <summary>Called by the popup as it closes: scanning stops and the dashboard updates again.</summary>
        public void OnDisappearing()
        {
            OnDisAppearing();
            StopLoggerDiscovery();
            GalraLio.AppMessenger.Publish(new DashboardAdvertismentUpdate(true));
        }

        /// <summary>The widget takes the kind checked on its edit tile, as the channel editing step's Done does.</summary>
        private async void Done(object obj)
        {
            WidgetViewModel?.OnWidgetChanged();
            await NavigationService.NavigateBack();
        }
    }
}
