/*
 * Offers every system time zone as a checkable option and keeps a single one checked. Each
 * option's PropertyChanged is watched, so checking one, whether by the user or by UpdateValues,
 * unchecks the rest through OnOptionChanged. UpdateValues checks the zone stored for the connected
 * serial number, and Done stores the checked zone's id for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Messages;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Utilities;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    /// <summary>
    /// The time zone the connected logger's times are shown in, kept per serial number in the
    /// preferences. One zone is checked at a time; Done stores it.
    /// </summary>
    public class TimeZoneLoggingPopupViewModel : ConfigViewCellViewModel
    {
        private bool _isChecking;

        public TimeZoneLoggingPopupViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            // OptionKey holds the zone id, which is what gets compared and stored; Option is only
            // the display name.
            TimeZones = TimeZoneInfo.GetSystemTimeZones()
                .Select(zone => new OptionItem { Option = zone.DisplayName, OptionKey = zone.Id, Value = zone })
                .ToList();
            // Must be subscribed before UpdateValues runs, because its single check relies on the
            // handler to clear the others.
            foreach (var item in TimeZones)
                item.PropertyChanged += OnOptionChanged;
            DoneCommand = new Command(async () => await Done());
            CancelCommand = new Command(async () => await NavigationService.NavigateBack());
            if (!Config.ContainsKey("Title"))
                Title = ResourceLoader.GetResource("TitleTimeZone");
            UpdateValues();
        }

        public List<OptionItem> TimeZones { get; }

        public ICommand DoneCommand { get; }

        public ICommand CancelCommand { get; }

        private string SerialNumber => DeviceService.ConnectedDevice?.SerialNumber;

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            // TimeZones is null until the constructor assigns it, so a call before then does
            // nothing.
            if (TimeZones == null)
                return;
            // Without a connected device the local zone is used; a stored id that matches no zone
            // also falls back to the local zone.
            var id = SerialNumber == null ? TimeZoneInfo.Local.Id : Preferences.GetTimeZoneIdForDevice(SerialNumber);
            var selected = TimeZones.FirstOrDefault(t => t.OptionKey == id) ?? TimeZones.FirstOrDefault(t => t.OptionKey == TimeZoneInfo.Local.Id);
            if (selected != null)
                selected.IsCheckVisible = true;
            ConfigurationValue = selected?.Option;
        }

        /// <summary>Checking one zone unchecks the others.</summary>
        private void OnOptionChanged(object sender, PropertyChangedEventArgs e)
        {
            // Acts only when an option becomes checked, and ignores the changes made by the loop
            // below.
            if (_isChecking || e.PropertyName != nameof(OptionItem.IsCheckVisible) || !((OptionItem)sender).IsCheckVisible)
                return;
            _isChecking = true;
            foreach (var item in TimeZones.Where(t => t != sender && t.IsCheckVisible))
                item.IsCheckVisible = false;
            _isChecking = false;
        }

        private async Task Done()
        {
            var selected = TimeZones.FirstOrDefault(t => t.IsCheckVisible);
            // Nothing is stored without a checked zone or a serial number, but the popup closes
            // either way.
            if (selected != null && SerialNumber != null)
            {
                Preferences.SetTimeZoneIdForDevice(SerialNumber, selected.OptionKey);
                ConfigurationValue = selected.Option;
            }
            await NavigationService.NavigateBack();
        }
    }
}
