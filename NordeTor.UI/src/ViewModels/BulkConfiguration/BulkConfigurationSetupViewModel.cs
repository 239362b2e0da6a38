using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LightInject;
using LorraVex.Bulk.WorkItems;
using LorraVex.Devices.Properties;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.Devices;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    /// <summary>
    /// The bulk configuration screen: the groups of loggers, adding the loggers ticked in the
    /// device list to a group, opening a group, and queueing every logger's changed settings on
    /// the bulk configuration service.
    /// </summary>
    public class BulkConfigurationSetupViewModel : BaseViewModel
    {
        private readonly IBulkConfigurationService _bulkConfigurationService;
        private string _newGroupName;

        public BulkConfigurationSetupViewModel(IBulkConfigurationService bulkConfigurationService)
        {
            _bulkConfigurationService = bulkConfigurationService;
            CreateGroupCommand = new Command(() => CreateGroup(NewGroupName));
            OpenGroupCommand = new Command(group => NavigationService.NavigateToAsync<GroupConfigurationSetupViewModel>(group));
            AddSelectedLoggersCommand = new Command(AddSelectedLoggers);
            ConfigureCommand = new Command(Configure);
        }

        public ObservableCollection<ConfigurationGroup> Groups { get; } = new ObservableCollection<ConfigurationGroup>();

        public string NewGroupName { get => _newGroupName; set => SetProperty(ref _newGroupName, value); }

        public bool IsBulkConfigurationInProgress => _bulkConfigurationService.IsBulkConfigurationInProgress;

        public ICommand CreateGroupCommand { get; }
        public ICommand OpenGroupCommand { get; }
        public ICommand AddSelectedLoggersCommand { get; }
        public ICommand ConfigureCommand { get; }

        /// <summary>
        /// Adds a group; a blank name becomes "Group n".
        /// </summary>
        public ConfigurationGroup CreateGroup(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = $"{AppResources.Option_Group} {Groups.Count + 1}";
            var group = new ConfigurationGroup(name.Trim());
            Groups.Add(group);
            NewGroupName = string.Empty;
            return group;
        }

        /// <summary>
        /// Queues one configure work item a logger, with the settings changed on it, the name
        /// typed for it and the password remembered for it, and starts the queue. Returns how
        /// many were queued.
        /// </summary>
        public int QueueConfigurations()
        {
            int queued = 0;
            foreach (var configuration in Groups.SelectMany(g => g.Configurations).Where(c => c.Device != null))
            {
                var properties = ConfigurationGroup.GetChangedProperties(configuration);
                var serialNumber = configuration.Device.SerialNumber;
                // A name typed for the configuration names the logger.
                if (!string.IsNullOrWhiteSpace(configuration.ConfigurationName) && configuration.ConfigurationName != configuration.Device.DeviceName)
                    properties["Description"] = new PropertyValue(TAG_TYPEID.STRING, configuration.ConfigurationName.Trim());
                var workItem = new ConfigureWorkItem(serialNumber, Preferences.LoggerPassword[serialNumber] ?? string.Empty, properties) { Name = serialNumber };
                if (_bulkConfigurationService.Add(workItem))
                    queued++;
            }
            _bulkConfigurationService.StartExecution();
            OnPropertyChanged(nameof(IsBulkConfigurationInProgress));
            return queued;
        }

        private void Configure()
        {
            int queued = QueueConfigurations();
            DialogService.ShowMessage(AppResources.TitleBulkConfiguration, string.Format(AppResources.MessageBulkConfigurationQueued, queued), string.Empty, AppResources.ButtonOK);
        }

        /// <summary>
        /// Takes the loggers ticked in the device list and lets the user pick the group for them.
        /// </summary>
        private void AddSelectedLoggers()
        {
            var devicesViewModel = Bootstrapper.Container.GetInstance<DevicesViewModel>();
            var selected = devicesViewModel.DevicesBulkConfigurationViewModel?.SelectedDevices;
            if (selected == null || selected.Count == 0)
                return;

            Bootstrapper.Container.GetInstance<SelectConfigurationGroupViewModel>().Devices = selected;
            NavigationService.NavigateToAsync<SelectConfigurationGroupViewModel>(null, DisplayType.Popup);
        }
    }
}
