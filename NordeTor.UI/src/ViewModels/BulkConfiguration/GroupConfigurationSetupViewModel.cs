/*
 * Holds one group and lets the user add loggers to it. AddLogger fills the shared select-logger
 * popup with the nearby loggers not yet in the group and passes this view model as the receiver,
 * so the popup calls AddConfigurationToGroup with the logger tapped. ShowSummary refreshes each
 * configuration's summary from its logger before opening the group summary popup with the group.
 */
using System.Linq;
using System.Windows.Input;
using LightInject;
using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    /// <summary>
    /// One group's screen: its loggers, adding one (picked in the select-logger popup) and the summary of their configurations.
    /// </summary>
    public class GroupConfigurationSetupViewModel : BaseViewModel, IGroupConfiguration
    {
        private ConfigurationGroup _group;

        public GroupConfigurationSetupViewModel()
        {
            AddLoggerCommand = new Command(AddLogger);
            ShowSummaryCommand = new Command(ShowSummary);
        }

        public ConfigurationGroup Group { get => _group; set => SetProperty(ref _group, value); }

        public ICommand AddLoggerCommand { get; }
        public ICommand ShowSummaryCommand { get; }

        /// <summary>
        /// A logger is in a group once; adding it again does nothing.
        /// </summary>
        public void AddConfigurationToGroup(Configuration configuration)
        {
            // Membership is decided by serial number, so a second configuration for the same
            // logger is dropped; with no group or no logger, nothing is added.
            if (Group == null || configuration?.Device == null || Group.Contains(configuration.Device.SerialNumber))
                return;
            Group.Configurations.Add(configuration);
        }

        private void AddLogger()
        {
            var selectLoggerViewModel = Bootstrapper.Container.GetInstance<SelectLoggerViewModel>();
            // Setup runs this filter while filling its list, so loggers already in the group are
            // left out of it.
            selectLoggerViewModel.Setup(this, device => Group != null && Group.Contains(device.SerialNumber));
            NavigationService.NavigateToAsync<SelectLoggerViewModel>(null, DisplayType.Popup);
        }

        private void ShowSummary()
        {
            if (Group == null)
                return;
            // Only configurations whose logger is a LorraVex.Devices.Device are refreshed; any
            // others keep the summary they had.
            foreach (var configuration in Group.Configurations.Where(c => c.Device is LorraVex.Devices.Device))
                configuration.UpdateConfigurationSummary((LorraVex.Devices.Device)configuration.Device);
            NavigationService.NavigateToAsync("GroupSummaryPopup", DisplayType.Popup, Group);
        }
    }
}
