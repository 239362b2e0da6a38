/*
 * Lets the user pick one of four start modes and, for a dated start, a local date and time. The
 * names in StartOptions are built in the order of Offered, so a name's index maps back to its mode
 * in SelectedOption. UpdateValues loads the stored mode and date through DeviceService. Done
 * writes them back, with the date in UTC, closes the popup and only then awaits Launch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;
using StartOption = LorraVex.Common.Definitions.StartOptions;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// When the connected logger starts its log: now, at the next logging interval, on a push of
    /// its button or on a date. Done writes the choice into the logger's StartType properties
    /// (written to the logger with its next launch) and then runs Launch, when one is given.
    /// </summary>
    public class StartLoggingPopupViewModel : ConfigViewCellViewModel
    {
        /// <summary>
        /// Its order fixes the index that StartOptions shares with it.
        /// </summary>
        private static readonly StartOption[] Offered = { StartOption.Now, StartOption.NextLoggingInterval, StartOption.OnButtonPush, StartOption.OnDate };

        private string _selectedStartOption;
        private DateTime _startDate = DateTime.Today;
        /// <summary>
        /// Starts at the current time of day, which stays in use when no stored date is loaded.
        /// </summary>
        private TimeSpan _startTime = DateTime.Now.TimeOfDay;

        public StartLoggingPopupViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            StartOptions = Offered.Select(Name).ToList();
            // The first name, for Now, stays selected until UpdateValues loads a stored mode.
            SelectedStartOption = StartOptions[0];
            DoneCommand = new Command(async () => await Done());
            CancelCommand = new Command(async () => await NavigationService.NavigateBack());
            if (!Config.ContainsKey("Title"))
                Title = ResourceLoader.GetResource("TitleStartLogging");
            UpdateValues();
        }

        /// <summary>Set by the popup while it opens.</summary>
        public bool IsInitialising { get; set; }

        public List<string> StartOptions { get; }

        public string SelectedStartOption
        {
            get => _selectedStartOption;
            set
            {
                SetProperty(ref _selectedStartOption, value);
                OnPropertyChanged(nameof(IsStartTimeVisible));
            }
        }

        /// <summary>
        /// A name that isn't in the list gives index -1, which is raised to 0, so an unknown text
        /// maps to Now.
        /// </summary>
        public StartOption SelectedOption => Offered[Math.Max(0, StartOptions.IndexOf(SelectedStartOption))];

        public bool IsStartTimeVisible => SelectedOption == StartOption.OnDate;

        public DateTime StartDate { get => _startDate; set => SetProperty(ref _startDate, value); }

        public TimeSpan StartTime { get => _startTime; set => SetProperty(ref _startTime, value); }

        public ICommand DoneCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>What runs once the choice is saved (the details screen launches the logger).</summary>
        public Func<Task> Launch { get; set; }

        /// <summary>
        /// The resource key is the prefix plus the enum name, e.g. StartOptionOnDate.
        /// </summary>
        private static string Name(StartOption option) => ResourceLoader.GetResource("StartOption" + option);

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            var startType = DeviceService.GetProperty("StartType")?.GetPropertyValue();
            // A stored mode outside Offered leaves the current selection as it is.
            if (startType != null && Array.IndexOf(Offered, (StartOption)startType.AsInteger8) >= 0)
                SelectedStartOption = Name((StartOption)startType.AsInteger8);
            var onDate = DeviceService.GetProperty("StartType.DateTime")?.GetPropertyValue();
            // The stored date is in UTC and is split into a local date and a time of day. It is
            // loaded only for a dated start.
            if (SelectedOption == StartOption.OnDate && onDate != null)
            {
                StartDate = onDate.AsDateTime.ToLocalTime().Date;
                StartTime = onDate.AsDateTime.ToLocalTime().TimeOfDay;
            }
            ConfigurationValue = SelectedStartOption;
        }

        private async Task Done()
        {
            var option = SelectedOption;
            DeviceService.SetProperty("StartType", new PropertyValue((byte)option));
            // Only a dated start writes a time: the local date plus the time of day, converted to
            // UTC, e.g. 14:30 local on the chosen day is stored as that instant in UTC.
            if (option == StartOption.OnDate)
                DeviceService.SetProperty("StartType.DateTime", new PropertyValue(StartDate.Date.Add(StartTime).ToUniversalTime()));
            ConfigurationValue = SelectedStartOption;
            // The popup closes before Launch runs; without a Launch the choice is only saved.
            await NavigationService.NavigateBack();
            if (Launch != null)
                await Launch();
        }
    }
}
