/*
 * Attaches the loggers ticked in the device list to a group. Groups is the setup view model's own
 * collection, so a group made here with CreateGroup also shows on the setup screen. The caller
 * sets Devices before opening the popup. SelectGroup then adds each logger whose serial number the
 * group lacks, empties Devices and the typed name, and closes the popup.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using LorraVex.Devices;
using NordeTor.UI.Models.BulkConfiguration;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.BulkConfiguration
{
    /// <summary>
    /// Picks the group (an existing one or a new one) that the loggers ticked in the device list
    /// join; each joins as its own configuration, once.
    /// </summary>
    public class SelectConfigurationGroupViewModel : BaseViewModel
    {
        private readonly BulkConfigurationSetupViewModel _setupViewModel;
        private string _newGroupName;

        public SelectConfigurationGroupViewModel(BulkConfigurationSetupViewModel setupViewModel)
        {
            _setupViewModel = setupViewModel;
            SelectGroupCommand = new Command(group => SelectGroup(group as ConfigurationGroup));
            // CreateGroup turns a blank name into a numbered default, so this button always yields
            // a group to join.
            CreateGroupCommand = new Command(() => SelectGroup(_setupViewModel.CreateGroup(NewGroupName)));
            CloseCommand = new Command(() => NavigationService.NavigateBack());
        }

        public ObservableCollection<ConfigurationGroup> Groups => _setupViewModel.Groups;

        /// <summary>The loggers waiting for a group.</summary>
        public IList<IDevice> Devices { get; set; } = new List<IDevice>();

        public string NewGroupName { get => _newGroupName; set => SetProperty(ref _newGroupName, value); }

        public ICommand SelectGroupCommand { get; }
        public ICommand CreateGroupCommand { get; }
        public ICommand CloseCommand { get; }

        public void SelectGroup(ConfigurationGroup group)
        {
            // A parameter that is not a ConfigurationGroup arrives here as null; nothing is added
            // and the popup stays open.
            if (group == null)
                return;
            foreach (var device in Devices)
            {
                if (!group.Contains(device.SerialNumber))
                    group.Configurations.Add(new Configuration { ConfigurationName = device.DeviceName, Device = device });
            }
            // A fresh empty list replaces Devices, so the next pick does not add these loggers
            // again.
            Devices = new List<IDevice>();
            NewGroupName = string.Empty;
            NavigationService.NavigateBack();
        }
    }
}
