using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// A setting edited in a popup. The popup's edits go to the connected logger's pending
    /// configuration as they are made (the configuration page sends it to the logger); Save tells
    /// every setting that the values changed and closes the popup, Cancel shows the setting's
    /// values again and closes it. IsError and Error carry a validation message.
    /// </summary>
    public class InfoConfigViewCellViewModel : ConfigViewCellViewModel
    {
        private bool _isError;
        private string _error;

        public InfoConfigViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry) : base(config, propertyEntry)
        {
            SaveCommand = new AsyncCommand(SaveTapped);
            CancelCommand = new AsyncCommand(CancelTapped);
        }

        public ICommand SaveCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public bool IsError { get => _isError; set => SetProperty(ref _isError, value); }
        public string Error { get => _error; set => SetProperty(ref _error, value); }

        protected virtual async Task SaveTapped()
        {
            GalraLio.AppMessenger.Publish(new DeviceConfigurationValuesUpdatedMessage());
            await DialogService.Hide();
        }

        protected virtual async Task CancelTapped()
        {
            UpdateValues();
            await DialogService.Hide();
        }
    }
}
