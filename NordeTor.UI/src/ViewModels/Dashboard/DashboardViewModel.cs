using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LorraVex.Devices.Manager;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// The dashboard tab: the widgets of the stored dashboard, fed with the readings of the
    /// loggers found while the tab scans. Updates pause while a widget's sensor selector is open.
    /// </summary>
    public class DashboardViewModel : BaseViewModel
    {
        private readonly IDeviceService _deviceService;
        private bool _shouldUpdateWidgets = true;
        private bool _isScanning;

        public DashboardViewModel(IDeviceService deviceService)
        {
            _deviceService = deviceService;
            DashboardId = Preferences.Dashboards.First().Id;
            Widgets = new ObservableCollection<WidgetViewModel>(WidgetFactory.GetWidgetsByDashboard(DashboardId));
            AddWidgetCommand = new Command(AddWidget);
            OpenWidgetCommand = new Command(OpenWidget);

            GalraLio.AppMessenger.Subscribe<DeviceDataChangeMessage>(DevicesUpdated);
            GalraLio.AppMessenger.Subscribe<DashboardAdvertismentUpdate>(AdvertismentUpdate);
            GalraLio.AppMessenger.Subscribe<WidgetDeletedMessage>(m =>
                Device.BeginInvokeOnMainThread(() => Widgets.Remove(m.WidgetViewModel)));
        }

        public int DashboardId { get; }

        public ObservableCollection<WidgetViewModel> Widgets { get; }

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        public ICommand AddWidgetCommand { get; }

        /// <summary>Shows the widget given as parameter on its own page.</summary>
        public ICommand OpenWidgetCommand { get; }

        public void StartDiscovery()
        {
            _deviceService.StartDiscovery();
            IsScanning = true;
        }

        public void StopDiscovery()
        {
            _deviceService.StopDiscovery();
            IsScanning = false;
        }

        private void AddWidget(object obj)
        {
            var widget = WidgetFactory.CreateNewWidgetViewModel(DashboardId);
            new WidgetRepository().AddOrUpdateWidget(widget);
            Widgets.Add(widget);
        }

        private void OpenWidget(object obj)
        {
            if (obj is WidgetViewModel widget)
                NavigationService.NavigateToAsync("FullScreenWidgetPage", DisplayType.Page, widget);
        }

        /// <summary>
        /// The sensor selector pauses the updates while it is open and stops its scan as it
        /// closes, so the dashboard scans again once it is back.
        /// </summary>
        private void AdvertismentUpdate(DashboardAdvertismentUpdate message)
        {
            _shouldUpdateWidgets = message.ShouldSendAdvertisment;
            if (message.ShouldSendAdvertisment)
                StartDiscovery();
        }

        private void DevicesUpdated(DeviceDataChangeMessage message)
        {
            if (!_shouldUpdateWidgets)
                return;

            // The loggers heard in this batch; the device service keeps no list of them.
            var devices = message.DiscoveredDevices;
            foreach (var widget in Widgets.ToList())
            {
                widget.OnUpdate(devices);
            }
        }
    }
}
