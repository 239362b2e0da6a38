using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LorraVex;
using LorraVex.Devices;
using NordeTor.UI.Models.BulkConfiguration;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    /// <summary>
    /// Lists the loggers found nearby that are not in the group yet; the one tapped is added to
    /// the group as a new configuration and the popup closes.
    /// </summary>
    public class SelectLoggerViewModel : BaseViewModel
    {
        private IGroupConfiguration _groupConfiguration;

        public SelectLoggerViewModel()
        {
            SelectLoggerCommand = new Command(device => SelectLogger(device as IDevice));
            CloseCommand = new Command(() => NavigationService.NavigateBack());
        }

        public ObservableCollection<IDevice> Loggers { get; } = new ObservableCollection<IDevice>();

        public bool IsEmpty => Loggers.Count == 0;

        public ICommand SelectLoggerCommand { get; }
        public ICommand CloseCommand { get; }

        /// <summary>
        /// Sets the group that receives the chosen logger and fills the list with the loggers
        /// the device manager holds, leaving out those <paramref name="exclude"/> names.
        /// </summary>
        public void Setup(IGroupConfiguration groupConfiguration, Func<IDevice, bool> exclude)
        {
            _groupConfiguration = groupConfiguration;
            Loggers.Clear();
            foreach (var device in NorsaFen.Current.DeviceManager.RetrieveDeviceReps().Where(d => exclude == null || !exclude(d)))
                Loggers.Add(device);
            OnPropertyChanged(nameof(IsEmpty));
        }

        public void SelectLogger(IDevice device)
        {
            if (device == null || _groupConfiguration == null)
                return;
            _groupConfiguration.AddConfigurationToGroup(new Configuration { ConfigurationName = device.DeviceName, Device = device });
            Loggers.Remove(device);
            OnPropertyChanged(nameof(IsEmpty));
            NavigationService.NavigateBack();
        }
    }
}
