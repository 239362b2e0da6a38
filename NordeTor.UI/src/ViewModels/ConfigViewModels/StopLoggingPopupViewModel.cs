/*
 * Edits three stop conditions, plus a restart flag for the button stop, and shows them as one
 * summary line. UpdateValues reads the StopType properties through DeviceService into the flags,
 * date and time, and Done writes the same properties back, storing the date in UTC and only for a
 * dated stop. Both end by rebuilding ConfigurationValue with Summary, so the shown text matches
 * the flags.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// When the connected logger stops its log: when its memory is full (else it wraps), on a
    /// date, on a push of its button (which may restart it). Done writes the choices into the
    /// logger's StopType properties, which its next launch writes to the logger.
    /// </summary>
    public class StopLoggingPopupViewModel : ConfigViewCellViewModel
    {
        /// <summary>
        /// Defaults used when the logger has no stored value: stop on full memory, no dated stop,
        /// and a stop date of tomorrow at midnight.
        /// </summary>
        private bool _whenMemoryFull = true;
        private bool _stopOnDate;
        private bool _stopOnButtonPush;
        private bool _allowButtonRestart;
        private DateTime _stopDate = DateTime.Today.AddDays(1);
        private TimeSpan _stopTime;

        public StopLoggingPopupViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            DoneCommand = new Command(async () => await Done());
            CancelCommand = new Command(async () => await NavigationService.NavigateBack());
            if (!Config.ContainsKey("Title"))
                Title = ResourceLoader.GetResource("TitleStopLogging");
            UpdateValues();
        }

        /// <summary>Set by the popup while it opens.</summary>
        public bool IsInitialising { get; set; }

        public bool WhenMemoryFull { get => _whenMemoryFull; set => SetProperty(ref _whenMemoryFull, value); }

        public bool StopOnDate { get => _stopOnDate; set => SetProperty(ref _stopOnDate, value); }

        public DateTime StopDate { get => _stopDate; set => SetProperty(ref _stopDate, value); }

        public TimeSpan StopTime { get => _stopTime; set => SetProperty(ref _stopTime, value); }

        public bool StopOnButtonPush
        {
            get => _stopOnButtonPush;
            set
            {
                SetProperty(ref _stopOnButtonPush, value);
                // A restart needs the button stop, so turning that off clears it.
                if (!value)
                    AllowButtonRestart = false;
            }
        }

        public bool AllowButtonRestart { get => _allowButtonRestart; set => SetProperty(ref _allowButtonRestart, value); }

        public ICommand DoneCommand { get; }

        public ICommand CancelCommand { get; }

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            var memory = DeviceService.GetProperty("StopType.MemoryOption")?.GetPropertyValue();
            // Code 0 means stop when full and any other code means wrap; a missing value keeps the
            // current flag.
            if (memory != null)
                WhenMemoryFull = memory.AsInteger8 == 0;
            var time = DeviceService.GetProperty("StopType.TimeOption")?.GetPropertyValue();
            // Only code 2 is a dated stop; a missing value counts as none.
            StopOnDate = time != null && time.AsInteger8 == 2;
            var date = DeviceService.GetProperty("StopType.TimeOption.DateTime")?.GetPropertyValue();
            if (StopOnDate && date != null)
            {
                StopDate = date.AsDateTime.ToLocalTime().Date;
                StopTime = date.AsDateTime.ToLocalTime().TimeOfDay;
            }
            // Must be read before AllowButtonRestart: setting this to false clears the restart
            // flag and would wipe a value read earlier.
            StopOnButtonPush = DeviceService.GetProperty("StopType.ButtonOption")?.GetPropertyValue()?.AsBoolean ?? false;
            AllowButtonRestart = DeviceService.GetProperty("StopType.ButtonOption.AllowRestart")?.GetPropertyValue()?.AsBoolean ?? false;
            ConfigurationValue = Summary();
        }

        private string Summary()
        {
            var parts = new List<string> { ResourceLoader.GetResource(WhenMemoryFull ? "StopOptionMemoryFull" : "StopOptionWrap") };
            // A dated stop is added in the culture's short date and time pattern.
            if (StopOnDate)
                parts.Add(StopDate.Date.Add(StopTime).ToString("g"));
            if (StopOnButtonPush)
                parts.Add(ResourceLoader.GetResource(AllowButtonRestart ? "StopOptionButtonRestart" : "StopOptionButton"));
            // The parts are joined by commas: the memory text first, then the date, then the
            // button text.
            return string.Join(", ", parts);
        }

        private async Task Done()
        {
            // Writes 0 for stop when full and 1 for wrap, matching how UpdateValues reads them.
            DeviceService.SetProperty("StopType.MemoryOption", new PropertyValue((byte)(WhenMemoryFull ? 0 : 1)));
            // 2 marks a dated stop and 0 marks none.
            DeviceService.SetProperty("StopType.TimeOption", new PropertyValue((byte)(StopOnDate ? 2 : 0)));
            // The stop date is written only for a dated stop; otherwise the stored one is left as
            // it is.
            if (StopOnDate)
                DeviceService.SetProperty("StopType.TimeOption.DateTime", new PropertyValue(StopDate.Date.Add(StopTime).ToUniversalTime()));
            DeviceService.SetProperty("StopType.ButtonOption", new PropertyValue(StopOnButtonPush));
            DeviceService.SetProperty("StopType.ButtonOption.AllowRestart", new PropertyValue(AllowButtonRestart));
            ConfigurationValue = Summary();
            await NavigationService.NavigateBack();
        }
    }
}
