/*
 * Shows one device's details in a dialog. SetupDevice makes the device the device service's
 * connected device, passes it to a configuration view model kept in file-view mode, and fills the
 * title, version and group fields. Close clears that connected device and hides the dialog,
 * undoing what SetupDevice set.
 */
using LightInject;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Utilities;
using LorraVex.Devices;
using System;
using System.Windows.Input;

namespace NordeTor.UI.ViewModels.HoboFileViewer
{
    public class HOBOFileDeviceDetailsViewModel : BaseViewModel
    {
        private string _title;
        private string _version;
        private string _groupName;
        /// <summary>
        /// Guard flag, true only while SetupDevice runs; a call that starts while it is set returns
        /// at once.
        /// </summary>
        private bool _isSetupInProgress = false;

        public HOBOFileDeviceDetailsViewModel()
        {
            ConfigurationViewModel = new DeviceDetails.ConfigurationViewModel()
            {
                IsHoboFileViewMode = true
            };
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Version
        {
            get => _version;
            set => SetProperty(ref _version, value);
        }

        public string GroupName
        {
            get => _groupName;
            set => SetProperty(ref _groupName, value);
        }

        public DeviceDetails.ConfigurationViewModel ConfigurationViewModel { get; private set; }

        public ICommand CloseCommand { get; private set; }

        private void Close(object obj)
        {
            IDeviceService deviceService = Bootstrapper.Container.GetInstance<IDeviceService>();
            deviceService.ConnectedDevice = null;
            NavigationService.HideDialog();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
        }

        public void SetupDevice(IDevice device)
        {
            if (_isSetupInProgress)
            {
                return;
            }
            
            // Set this again, just to be safe.
            ConfigurationViewModel.IsHoboFileViewMode = true;

            try
            {
                _isSetupInProgress = true;

                var deviceService = Bootstrapper.Container.GetInstance<IDeviceService>();
                // An IDevice that is not a Device is stored as null here, and the fields below
                // also become null, though ConfigurationViewModel still receives the original
                // object.
                deviceService.ConnectedDevice = device as Device;
                ConfigurationViewModel.SetupDevice(device);

                var description = (device as Device)?.GetProperty("Description")?.GetPropertyValue()?.AsString;
                var serialNumber = (device as Device)?.SerialNumber;
                // An empty or missing description falls back to the serial number: description ""
                // with serial "A1" gives Title "A1".
                Title = string.IsNullOrEmpty(description) ? serialNumber : description;
                Version = (device as Device)?.FormattedRevision();
                GroupName = (device as Device)?.GetProperty("GroupName")?.GetPropertyValue()?.AsString;

                // CloseCommand stays null until the first SetupDevice, and each call replaces it.
                CloseCommand = new Command(Close);
            }
            finally
            {
                // Reset in finally so a throwing step does not block later setups.
                _isSetupInProgress = false;
            }
        }
    }
}
