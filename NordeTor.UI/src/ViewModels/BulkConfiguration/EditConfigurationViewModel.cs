using System.Linq;
using System.Windows.Input;
using NordeTor.UI.Models.BulkConfiguration;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    /// <summary>
    /// The name and model of the logger whose configuration is edited.
    /// </summary>
    public class DeviceSummary
    {
        public string DeviceName { get; set; }
        public short ModelNumber { get; set; }
    }

    /// <summary>
    /// Edits the configuration of one logger of a group: its name and settings; Apply copies the
    /// settings changed on it to the group's other loggers of the same model.
    /// </summary>
    public class EditConfigurationViewModel : BaseViewModel
    {
        private Configuration _configuration;
        private ConfigurationGroup _group;
        private DeviceSummary _deviceSummary;

        public EditConfigurationViewModel()
        {
            ApplyCommand = new Command(Apply);
            CloseCommand = new Command(() => NavigationService.NavigateBack());
        }

        public DeviceSummary DeviceSummary { get => _deviceSummary; private set => SetProperty(ref _deviceSummary, value); }
        public ConfigurationGroup Group { get => _group; private set => SetProperty(ref _group, value); }
        public Configuration Configuration { get => _configuration; private set => SetProperty(ref _configuration, value); }

        public ICommand ApplyCommand { get; }
        public ICommand CloseCommand { get; }

        /// <summary>
        /// Finds the group's configuration of the logger the summary names.
        /// </summary>
        public void Setup(DeviceSummary deviceSummary, ConfigurationGroup group)
        {
            DeviceSummary = deviceSummary;
            Group = group;
            Configuration = group?.Configurations.FirstOrDefault(c => c.Device != null
                && c.Device.DeviceName == deviceSummary?.DeviceName
                && c.Device.ModelNumber == deviceSummary?.ModelNumber);
            // Its rows are built again: another configuration shown since may have taken them.
            Configuration?.ConfigurationViewModel.SetupDevice(Configuration.Device);
        }

        public void Apply()
        {
            if (Configuration == null)
                return;
            if (Configuration.Device is LorraVex.Devices.Device device)
                Configuration.UpdateConfigurationSummary(device);
            Group.ApplyToSameModel(Configuration);
            NavigationService.NavigateBack();
        }
    }
}
