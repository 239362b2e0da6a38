/*
 * Converts between the logger's stored SI values and the units the user picks, shown as text.
 * UpdateValues reads the properties, checks the unit options, formats the level, chooses a density
 * preset or manual entry and rebuilds the reading times. Unit taps convert the shown text through
 * ConvertShownValue, which compares against the remembered shown units. SaveTapped parses the
 * texts, converts them back to SI and writes them, then calibrates a connected logger that is
 * logging. Options carry their data in Value: unit codes as bytes, densities as floats and reading
 * times as second offsets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LightInject;
using LorraVex.Devices.Calibration.WaterDepth;
using LorraVex.Devices.Properties;
using NordeTor.BL.Messages;
using NordeTor.BL.Models;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using static LorraVex.Utilities.Units;

namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    /// <summary>
    /// The water parameters of a water level logger: the reference water level with its units,
    /// the time it was taken (when a HOBO file is viewed) and the water density with its units.
    /// The logger keeps the level in metres and the density in kg/m³ (a density of 0 is fresh
    /// water adjusted for temperature); a units code of 0 is SI, 1 US. Save writes the values
    /// to the logger's properties, and to a logger that is logging at once through its reference
    /// water level calibration.
    /// </summary>
    public class WaterParameterPopupViewModel : InfoConfigViewCellViewModel
    {
        private const float SaltWaterDensity = 1025f;
        private const byte SIUnits = 0;
        private const byte USUnits = 1;

        private string referenceWaterLevelValue;
        private string waterDensityValue;
        private bool isManualWaterDensity;
        private string referenceTime;
        private string selectedHoboFileName;
        private DateTime startTime;
        /// <summary>
        /// Seconds from the logger's start time to the reference reading.
        /// </summary>
        private int referenceTimeOffset;
        /// <summary>
        /// The units the texts are currently written in; comparing them with the checked option
        /// detects a switch.
        /// </summary>
        private byte shownLevelUnits;
        private byte shownDensityUnits;

        public WaterParameterPopupViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            ReferenceWaterLevelUnits = UnitOptions(WaterDepth);
            WaterDensityUnits = UnitOptions(WaterDensity);
            WaterDensities = new ObservableCollection<IOptionItem>
            {
                new OptionItem { Option = "Fresh Water", Value = 0f },
                new OptionItem { Option = "Salt Water", Value = SaltWaterDensity }
            };
            // The fields are passed by reference so one method serves both the level and the
            // density. It raises the change names itself because it bypasses the setters.
            ReferenceWaterLevelUnitSelectedCommand = new Xamarin.Forms.Command(() => ConvertShownValue(WaterDepth, ReferenceWaterLevelUnits, ref shownLevelUnits, ref referenceWaterLevelValue, nameof(ReferenceWaterLevelValue), nameof(ReferenceWaterLevelSuffix)));
            WaterDensityUnitSelectedCommand = new Xamarin.Forms.Command(() => ConvertShownValue(WaterDensity, WaterDensityUnits, ref shownDensityUnits, ref waterDensityValue, nameof(WaterDensityValue), nameof(WaterDensitySuffix)));
            // Picking a preset ends manual entry.
            WaterDensitySelectedCommand = new Xamarin.Forms.Command(() => IsManualWaterDensity = false);
            SelectReferenceTimeCommand = new AsyncCommand(() => NavigationService.NavigateToAsync("ReferenceTimeSelectionPopup", DisplayType.Popup, this));
            ReferenceTimeSelectedCommand = new Xamarin.Forms.Command<IOptionItem>(async item => await ReferenceTimeSelected(item));
            OpenExternalHoboFileCommand = new AsyncCommand(OpenExternalHoboFile);
            UpdateValues();
        }

        public ObservableCollection<IOptionItem> ReferenceWaterLevelUnits { get; }
        public ObservableCollection<IOptionItem> WaterDensities { get; }
        public ObservableCollection<IOptionItem> WaterDensityUnits { get; }
        public ObservableCollection<IOptionItem> ReferenceTimes { get; } = new ObservableCollection<IOptionItem>();

        public ICommand ReferenceWaterLevelUnitSelectedCommand { get; }
        public ICommand WaterDensitySelectedCommand { get; }
        public ICommand WaterDensityUnitSelectedCommand { get; }
        public ICommand SelectReferenceTimeCommand { get; }
        public ICommand ReferenceTimeSelectedCommand { get; }
        public ICommand OpenExternalHoboFileCommand { get; }

        public string ReferenceWaterLevelValue { get => referenceWaterLevelValue; set => SetProperty(ref referenceWaterLevelValue, value); }
        public string ReferenceWaterLevelSuffix => UnitName(WaterDepth, ReferenceWaterLevelUnits);
        public string WaterDensityValue { get => waterDensityValue; set => SetProperty(ref waterDensityValue, value); }
        public string WaterDensitySuffix => UnitName(WaterDensity, WaterDensityUnits);
        public bool IsManualWaterDensity { get => isManualWaterDensity; set => SetProperty(ref isManualWaterDensity, value); }
        public string ReferenceTime { get => referenceTime; set => SetProperty(ref referenceTime, value); }

        /// <summary>A viewed file of a water level logger can be paired with an external HOBO file.</summary>
        public bool IsMxCTDDeviceFile => IsHoboFileViewMode && ConfiguredDevice?.ModelNumber == 9222;
        public string SelectedHoboFileName { get => selectedHoboFileName; set => SetProperty(ref selectedHoboFileName, value); }

        /// <summary>The number format of the reference level in the chosen units ("F3").</summary>
        public string GetDecimalFormatForReferenceWaterLevel()
        {
            // Counts the digits after the last dot of the display pattern, e.g. "0.000" gives
            // "F3"; a pattern without a dot counts all of its characters.
            return "F" + WaterDepth.DisplayPattern.Split('.').Last().Length;
        }

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            var level = Read("ReferenceWaterLevel")?.AsFloat ?? 0f;
            var density = Read("WaterDensity")?.AsFloat ?? 0f;
            // Any stored code other than 1, or no code, checks SI.
            Check(ReferenceWaterLevelUnits, Read("ReferenceWaterLevelUnits")?.AsInteger32 == USUnits ? USUnits : SIUnits);
            Check(WaterDensityUnits, Read("WaterDensityUnits")?.AsInteger32 == USUnits ? USUnits : SIUnits);
            // Recorded so that a later unit tap can tell whether the units changed.
            shownLevelUnits = SelectedUnits(ReferenceWaterLevelUnits);
            shownDensityUnits = SelectedUnits(WaterDensityUnits);
            ReferenceWaterLevelValue = Show(WaterDepth, ReferenceWaterLevelUnits, level).ToString(GetDecimalFormatForReferenceWaterLevel(), CultureInfo.CurrentCulture);
            OnPropertyChanged(nameof(ReferenceWaterLevelSuffix));
            OnPropertyChanged(nameof(WaterDensitySuffix));

            // Exact match: 0 checks fresh water and 1025 checks salt water. Anything else is
            // manual entry, with every preset unchecked.
            var preset = WaterDensities.FirstOrDefault(o => (float)o.Value == density);
            foreach (var option in WaterDensities)
                option.IsCheckVisible = option == preset;
            IsManualWaterDensity = preset == null;
            // The manual text is in the chosen density units; with a preset it is left empty.
            WaterDensityValue = preset == null ? Show(WaterDensity, WaterDensityUnits, density).ToString(CultureInfo.CurrentCulture) : string.Empty;

            startTime = Read("StartTime")?.AsDateTime ?? DateTime.MinValue;
            referenceTimeOffset = Read("ReferenceWaterLevelTime")?.AsInteger32 ?? 0;
            // E.g. an offset of 3600 shows the local time one hour after the start.
            ReferenceTime = startTime.AddSeconds(referenceTimeOffset).ToLocalTime().ToString(CultureInfo.CurrentCulture);
            ConfigurationValue = $"{ReferenceWaterLevelValue} {ReferenceWaterLevelSuffix}";
            // Runs last, because it uses startTime and the offset read above to mark the current
            // reading.
            BuildReferenceTimes();
        }

        protected override async Task SaveTapped()
        {
            // The level must parse, and a manual density must parse and be above zero, so "0" is
            // rejected; on failure nothing is written.
            if (!TryParse(ReferenceWaterLevelValue, out var level)
                || (IsManualWaterDensity && (!TryParse(WaterDensityValue, out var manual) || manual <= 0)))
            {
                await DialogService.ShowMessage(AppResources.TitleInvalidData, AppResources.LabelWaterParameter, "", AppResources.ButtonOK);
                return;
            }

            // With a preset, this parse result isn't used.
            TryParse(WaterDensityValue, out var manualDensity);
            // A manual value is converted to SI. Otherwise the checked preset is used, or 0 (fresh
            // water) when none is checked.
            var density = IsManualWaterDensity
                ? (float)ToSI(WaterDensity, WaterDensityUnits, manualDensity)
                : (float)(WaterDensities.FirstOrDefault(o => o.IsCheckVisible)?.Value ?? 0f);

            // The level is stored in SI whatever units are shown, and the units code is stored
            // alongside it for display.
            ConfiguredDevice?.SetProperty("ReferenceWaterLevel", new PropertyValue((float)ToSI(WaterDepth, ReferenceWaterLevelUnits, level)));
            ConfiguredDevice?.SetProperty("ReferenceWaterLevelUnits", new PropertyValue(SelectedUnits(ReferenceWaterLevelUnits)));
            ConfiguredDevice?.SetProperty("ReferenceWaterLevelTime", new PropertyValue(referenceTimeOffset));
            ConfiguredDevice?.SetProperty("WaterDensity", new PropertyValue(density));
            ConfiguredDevice?.SetProperty("WaterDensityUnits", new PropertyValue(SelectedUnits(WaterDensityUnits)));
            // A logger that is logging takes the new reference at once (a stopped one with its
            // next launch).
            if (!IsHoboFileViewMode && ConfiguredDevice?.IsLogging == true && ConfiguredDevice.IsConnected)
                await new RefWaterLevelCalibration(ConfiguredDevice, LorraVex.NorsaFen.Current.Logger).Start();
            // Called only after the writes and any calibration are done.
            await base.SaveTapped();
        }

        private Task OpenExternalHoboFile()
        {
            var picker = Bootstrapper.Container.GetInstance<FilePickerPopupViewModel>();
            // Removing the handler first keeps it from being added twice when the container
            // returns the same picker on a later open.
            picker.FileSelected -= ExternalHoboFileSelected;
            picker.FileSelected += ExternalHoboFileSelected;
            return NavigationService.NavigateToAsync<FilePickerPopupViewModel>(null, DisplayType.Popup);
        }

        private void ExternalHoboFileSelected(object sender, FilePickerEventArgs e)
        {
            // Only the name is kept, and only when the picker delivered content.
            if (e?.FileBytes != null)
                SelectedHoboFileName = e.FileName;
        }

        /// <summary>Takes the tapped reading time as the time of the reference level.</summary>
        private async Task ReferenceTimeSelected(IOptionItem item)
        {
            if (item == null)
                return;
            foreach (var option in ReferenceTimes)
                option.IsCheckVisible = option == item;
            // The option's value is its offset in seconds from the start, as set in
            // BuildReferenceTimes.
            referenceTimeOffset = (int)item.Value;
            ReferenceTime = item.Option;
            await DialogService.Hide();
        }

        /// <summary>The reading times of the logger, from its start to its stop at the logging interval.</summary>
        private void BuildReferenceTimes()
        {
            ReferenceTimes.Clear();
            // A missing interval counts as 0 and a missing stop time equals the start; each gives
            // a single reading at the start.
            var interval = Read("LoggingInterval")?.AsInteger32 ?? 0;
            var stopTime = Read("StopTime")?.AsDateTime ?? startTime;
            // A negative span, with the stop before the start, becomes 0.
            var span = (int)Math.Max(0, (stopTime - startTime).TotalSeconds);
            // E.g. an interval of 60 over a 300 s span gives offsets 0, 60 … 300, six entries. The
            // step is at least 1, so the loop always advances.
            for (int offset = 0; offset <= span; offset += Math.Max(interval, 1))
            {
                ReferenceTimes.Add(new OptionItem
                {
                    Option = startTime.AddSeconds(offset).ToLocalTime().ToString(CultureInfo.CurrentCulture),
                    Value = offset,
                    IsCheckVisible = offset == referenceTimeOffset
                });
                // With no interval, only the start is listed.
                if (interval <= 0)
                    break;
            }
        }

        /// <summary>
        /// Null when there is no configured device or no such property.
        /// </summary>
        private PropertyValue Read(string name) => ConfiguredDevice?.GetProperty(name)?.GetPropertyValue();

        private static ObservableCollection<IOptionItem> UnitOptions(LorraVex.Utilities.IUnit unit)
        {
            return new ObservableCollection<IOptionItem>
            {
                new OptionItem { Option = unit.SIUnit, Value = SIUnits },
                new OptionItem { Option = unit.USUnit, Value = USUnits }
            };
        }

        private static void Check(IEnumerable<IOptionItem> options, byte units)
        {
            foreach (var option in options)
                option.IsCheckVisible = (byte)option.Value == units;
        }

        private static byte SelectedUnits(IEnumerable<IOptionItem> options)
        {
            // SI when no option is checked.
            return (byte)(options.FirstOrDefault(o => o.IsCheckVisible)?.Value ?? SIUnits);
        }

        private static string UnitName(LorraVex.Utilities.IUnit unit, IEnumerable<IOptionItem> options)
        {
            return SelectedUnits(options) == USUnits ? unit.USUnit : unit.SIUnit;
        }

        private static double Show(LorraVex.Utilities.IUnit unit, IEnumerable<IOptionItem> options, double siValue)
        {
            // Values stay in SI unless US is checked.
            return SelectedUnits(options) == USUnits ? unit.ToUS(siValue) : siValue;
        }

        private static double ToSI(LorraVex.Utilities.IUnit unit, IEnumerable<IOptionItem> options, double shown)
        {
            return SelectedUnits(options) == USUnits ? unit.ToSI(shown) : shown;
        }

        private static bool TryParse(string text, out double value)
        {
            // Parses in the current culture, so a comma decimal separator is accepted where the
            // culture uses one.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// Shows the entered value in the units just checked; the popup has already moved the
        /// check, so the value is read back in the units that were shown before.
        /// </summary>
        private void ConvertShownValue(LorraVex.Utilities.IUnit unit, IEnumerable<IOptionItem> options, ref byte shownUnits, ref string shown, string valueName, string suffixName)
        {
            var units = SelectedUnits(options);
            // No switch means no conversion: a second tap on the same units leaves the text alone.
            if (units == shownUnits)
                return;
            shownUnits = units;
            var nowUS = units == USUnits;
            // Text that doesn't parse stays as typed, and only the suffix changes.
            if (TryParse(shown, out var value))
            {
                var converted = nowUS ? unit.ToUS(value) : unit.ToSI(value);
                // The level keeps its fixed number of decimals, while the density uses the default
                // format.
                shown = unit == WaterDepth
                    ? converted.ToString(GetDecimalFormatForReferenceWaterLevel(), CultureInfo.CurrentCulture)
                    : converted.ToString(CultureInfo.CurrentCulture);
                OnPropertyChanged(valueName);
            }
            OnPropertyChanged(suffixName);
        }
    }
}
