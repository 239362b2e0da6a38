/*
 * Holds the editable sensor choice for one channel. UpdateValues reads the channel's sensor
 * properties, builds the grouped list of sensors for the connected SID, shows the selected sensor
 * with its range and then restores any stored custom scaling. The popup commands call SelectSensor
 * and SelectRange; these rebuild the range options, reset the scaling bounds and raise
 * SensorConfigurationChanged. SaveTapped writes the held state back through the same property
 * entry and CancelTapped rereads it. ValidateScaling sets Warning, which Validate turns into a
 * pass or fail result with a message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LightInject;
using LorraVex;
using LorraVex.Devices.Properties;
using LorraVex.Sensors;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using static LorraVex.Sensors.SensorDefProperties;

namespace NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration
{
    /// <summary>
    /// Sensor setup of one channel of the connected logger whose sensor is interchangeable: the
    /// sensors the connected one may be swapped for (grouped by measurement type, chosen in the
    /// DynamicSensorsPopup) and the range of the chosen sensor (SensorRangesPopup). The choice is
    /// held here and written to the channel's sensor properties on SaveTapped.
    /// </summary>
    public class DynamicSensorConfig : BaseViewModel, ISensorConfiguration
    {
        private readonly PropertyEntry _sensorEntry;
        private SensorInfo _selectedSensorInfo;
        /// <summary>
        /// Index into SensorRanges; ShowSensor keeps it within bounds, and it is 0 when there are
        /// no ranges.
        /// </summary>
        private int _selectedRangeIndex;
        private string _selectedSensorRangeDesc;
        private string _seriesName;
        private byte _connectedSID;
        private bool _isEnabled = true;
        private string _configMessage;
        private string _customUnit;
        /// <summary>
        /// Custom scaling: the raw input span and the values it maps to. They are reset to the
        /// selected range's real span whenever a sensor or a range is shown.
        /// </summary>
        private double _userRealMin, _userRealMax, _scaledMin, _scaledMax;
        private string _warning;

        public DynamicSensorConfig(PropertyEntry sensorEntry)
        {
            _sensorEntry = sensorEntry;
            SensorInfoGroups = new ObservableCollection<SensorInfoGroup>();
            SensorRanges = new List<IOptionItem>();
            SensorSelectedCommand = new Command(info => SelectSensor(info as SensorInfo));
            SensorRangeSelectedCommand = new Command(range => SelectRange(range as SensorInfo.SensorRange));
            // Passes this instance to the popup, which works on the groups and commands held here.
            ShowSensorsCommand = new Command(async () => await NavigationService.NavigateToAsync("DynamicSensorsPopup", DisplayType.Popup, this));
            ShowSensorRangesCommand = new Command(async () => await NavigationService.NavigateToAsync("SensorRangesPopup", DisplayType.Popup, this));
            // Loads the state straight away, so the commands act on a filled list.
            UpdateValues();
        }

        public event EventHandler<ISensorConfiguration> SensorConfigurationChanged;

        public IDeviceService DeviceService => Bootstrapper.Container.GetInstance<IDeviceService>();

        public ObservableCollection<SensorInfoGroup> SensorInfoGroups { get; }

        /// <summary>
        /// ShowSensor replaces this list rather than changing it in place, so its change is raised
        /// there by hand.
        /// </summary>
        public List<IOptionItem> SensorRanges { get; private set; }

        public SensorInfo SelectedSensorInfo
        {
            get => _selectedSensorInfo;
            private set
            {
                // The name is derived from the sensor, so its change is raised along with it.
                SetProperty(ref _selectedSensorInfo, value);
                OnPropertyChanged(nameof(SelectedSensorName));
            }
        }

        public string SelectedSensorName => SelectedSensorInfo?.SensorName;

        public int SelectedRangeIndex { get => _selectedRangeIndex; private set => SetProperty(ref _selectedRangeIndex, value); }

        public string SelectedSensorRangeDesc { get => _selectedSensorRangeDesc; private set => SetProperty(ref _selectedSensorRangeDesc, value); }

        /// <summary>
        /// True only with two or more ranges; with one range or none there is nothing to choose.
        /// </summary>
        public bool AreVariousRangesAvailable => SensorRanges.Count > 1;

        /// <summary>SID of the sensor the logger reports as plugged in.</summary>
        public byte ConnectedSID
        {
            get => _connectedSID;
            private set
            {
                SetProperty(ref _connectedSID, value);
                OnPropertyChanged(nameof(ConnectedStatus));
            }
        }

        /// <summary>Another sensor can only be chosen when the connected one has alternatives.</summary>
        public bool EnableSensorSelection => SensorInfoGroups.Sum(g => g.Count) > 1;

        public string SeriesName { get => _seriesName; set => SetProperty(ref _seriesName, value); }

        public bool IsEnabled { get => _isEnabled; private set => SetProperty(ref _isEnabled, value); }

        public string ConfigMessage { get => _configMessage; private set => SetProperty(ref _configMessage, value); }

        /// <summary>
        /// Mirrors ConnectedSID; its change is raised from that setter.
        /// </summary>
        public byte ConnectedStatus => ConnectedSID;

        /// <summary>The chosen sensor is a voltage/current adapter cable, which takes a custom scaling.</summary>
        public bool IsAdapCableConnected => SelectedSensorInfo?.AllowsCustomScaling == true;

        public string RawUnits => SelectedSensorInfo?.DeviceSensor.LCDSIUnits;

        public string CustomUnit { get => _customUnit; set => SetProperty(ref _customUnit, value); }

        public double UserRealMin { get => _userRealMin; set => SetProperty(ref _userRealMin, value); }

        public double UserRealMax { get => _userRealMax; set => SetProperty(ref _userRealMax, value); }

        public double ScaledMin { get => _scaledMin; set => SetProperty(ref _scaledMin, value); }

        public double ScaledMax { get => _scaledMax; set => SetProperty(ref _scaledMax, value); }

        public string Warning
        {
            get => _warning;
            private set
            {
                SetProperty(ref _warning, value);
                OnPropertyChanged(nameof(IsWarning));
            }
        }

        public bool IsWarning => !string.IsNullOrEmpty(Warning);

        public ICommand SensorSelectedCommand { get; }

        public ICommand SensorRangeSelectedCommand { get; }

        public ICommand ShowSensorsCommand { get; }

        public ICommand ShowSensorRangesCommand { get; }

        /// <summary>Reads the channel's (pending) sensor properties again and drops unsaved choices.</summary>
        public void UpdateValues()
        {
            var props = _sensorEntry?.GetUpdatedSensorProperties();
            if (props == null)
                return;
            // The connected SID falls back to the selected one, and to 0 when neither property has
            // a value.
            ConnectedSID = props.PropConnected?.AsUnsignedInteger8 ?? props.PropSelected?.AsUnsignedInteger8 ?? 0;
            SeriesName = props.PropSeriesName?.AsString;
            // Must follow ConnectedSID, which decides the swappable sensors, and precede
            // ShowSensor, which checks the matching entry in the groups.
            BuildSensorList();
            // A stored selection wins over the connected sensor.
            var selectedSid = props.PropSelected?.AsUnsignedInteger8 ?? ConnectedSID;
            ShowSensor(NorsaFen.Current.GetSensorInfoBySID(selectedSid), props.PropScalingSelection?.AsInteger32 ?? 0);
            // Runs after ShowSensor, because ShowSensor resets the bounds and unit to the range
            // defaults. Each stored value replaces its default only when present.
            if (IsAdapCableConnected && props.PropIsCustomScaling?.AsBoolean == true)
            {
                UserRealMin = props.SensorRangeLowRaw?.AsDouble ?? UserRealMin;
                UserRealMax = props.SensorRangeHighRaw?.AsDouble ?? UserRealMax;
                ScaledMin = props.PropScaledLowValue?.AsDouble ?? ScaledMin;
                ScaledMax = props.PropScaledHighValue?.AsDouble ?? ScaledMax;
                CustomUnit = props.PropSensorUnit?.AsString ?? CustomUnit;
            }
            ValidateScaling();
        }

        public void UpdateState(bool isEnabled, string message)
        {
            // The caller decides whether editing is allowed and which message goes with it.
            IsEnabled = isEnabled;
            ConfigMessage = message;
        }

        public override void Takedown()
        {
            // Drops every subscriber before the base teardown, so later changes reach no handler.
            SensorConfigurationChanged = null;
            base.Takedown();
        }

        public void CancelTapped()
        {
            // Rereading the properties discards every unsaved choice made in the popups.
            UpdateValues();
        }

        /// <summary>Writes the chosen sensor, its range and the series name to the channel.</summary>
        public void SaveTapped()
        {
            var props = _sensorEntry?.GetUpdatedSensorProperties();
            if (props == null || SelectedSensorInfo == null)
                return;
            var sid = SelectedSensorInfo.SID;
            // The selected SID is written only when it differs, so an unchanged property is left
            // untouched.
            if (props.PropSelected?.AsUnsignedInteger8 != sid)
                props.PropSelected = new PropertyValue(sid);
            props.PropScalingSelection = new PropertyValue(SelectedRangeIndex);
            // A null name leaves the stored series name as it was.
            if (SeriesName != null)
                props.PropSeriesName = new PropertyValue(SeriesName);
            // An adapter cable stores the user's raw and scaled bounds and the unit. Any other
            // sensor clears the custom flag and passes NaN raw bounds and zero scaled bounds to
            // the dynamic sensor.
            if (IsAdapCableConnected)
            {
                props.PropIsCustomScaling = new PropertyValue(true);
                props.SensorRangeLowRaw = new PropertyValue(UserRealMin);
                props.SensorRangeHighRaw = new PropertyValue(UserRealMax);
                props.PropScaledLowValue = new PropertyValue(ScaledMin);
                props.PropScaledHighValue = new PropertyValue(ScaledMax);
                props.PropSensorUnit = new PropertyValue(CustomUnit ?? string.Empty);
                (props.DeviceSensor as DynamicSensor)?.UpdateSensor(sid, true, UserRealMax, UserRealMin, ScaledMax, ScaledMin, CustomUnit ?? "", CustomUnit ?? "", SelectedRangeIndex);
            }
            else
            {
                props.PropIsCustomScaling = new PropertyValue(false);
                (props.DeviceSensor as DynamicSensor)?.UpdateSensor(sid, false, double.NaN, double.NaN, 0, 0, "", "", SelectedRangeIndex);
            }
            // The edited properties are handed back to the entry only here, after every field
            // above is set.
            _sensorEntry.SetSensorProperties(props);
        }

        /// <summary>Goes back to the sensor that is plugged in, with its first range.</summary>
        public void SetDefaultValues()
        {
            // Calls ShowSensor directly, so unlike UpdateSensor it raises no
            // SensorConfigurationChanged.
            ShowSensor(NorsaFen.Current.GetSensorInfoBySID(ConnectedSID), 0);
        }

        public void UpdateSensor(byte sid)
        {
            // When the lookup yields null, SelectSensor ignores it and nothing changes.
            SelectSensor(NorsaFen.Current.GetSensorInfoBySID(sid));
        }

        public Tuple<bool, string> Validate()
        {
            // Without a sensor the result fails with the sensor label as its message. Otherwise
            // the scaling check decides, and the message is empty when it passes.
            if (SelectedSensorInfo == null)
                return Tuple.Create(false, AppResources.LabelSelectedSensor);
            ValidateScaling();
            return Tuple.Create(!IsWarning, Warning ?? string.Empty);
        }

        /// <summary>
        /// A custom scaling needs raw low below raw high, both within the chosen range's real
        /// span, and two different scaled values.
        /// </summary>
        public void ValidateScaling()
        {
            var range = SelectedRange;
            // Example with a real span of 0 to 10: raw 2 to 12 fails on the high bound, and raw 5
            // to 5 fails because it doesn't increase. Raw 2 to 8 with scaled 4 and 4 fails the
            // scaled check, and with scaled 0 and 100 it passes.
            if (!IsAdapCableConnected || range == null)
                Warning = string.Empty;
            else if (UserRealMin >= UserRealMax || UserRealMin < range.RealLow || UserRealMax > range.RealHigh)
                Warning = string.Format(AppResources.MessageRawRangeInvalid, range.RealLow, range.RealHigh);
            else if (ScaledMin == ScaledMax)
                Warning = AppResources.MessageScaledRangeInvalid;
            else
                Warning = string.Empty;
        }

        /// <summary>
        /// Null when the index is past the list, as with no ranges, or when the option holds no
        /// range.
        /// </summary>
        private SensorInfo.SensorRange SelectedRange => SensorRanges.ElementAtOrDefault(SelectedRangeIndex)?.Value as SensorInfo.SensorRange;

        /// <summary>Checks the range option at the index (Cancel in the ranges popup restores the stored one).</summary>
        public void SetSelectedRangeOption(int index)
        {
            for (int i = 0; i < SensorRanges.Count; i++)
                SensorRanges[i].IsCheckVisible = i == index;
        }

        private void BuildSensorList()
        {
            SensorInfoGroups.Clear();
            // A null result counts as no alternatives and leaves the groups empty.
            var sensors = NorsaFen.Current.GetExternalSensors(ConnectedSID) ?? new List<SensorInfo>();
            // One group per measurement type; each option shows the sensor name and carries its
            // SensorInfo as the value.
            foreach (var group in sensors.GroupBy(s => s.MeasurementType))
                SensorInfoGroups.Add(new SensorInfoGroup(group.Key,
                    group.Select(s => (IOptionItem)new OptionItem { Option = s.SensorName, Value = s }).ToList()));
            // EnableSensorSelection is computed from the groups, so its change is raised after
            // they are rebuilt.
            OnPropertyChanged(nameof(EnableSensorSelection));
        }

        private void SelectSensor(SensorInfo info)
        {
            if (info == null)
                return;
            // Tapping the sensor already shown keeps its range, e.g. range 2 stays 2; any other
            // sensor starts at its first range.
            ShowSensor(info, SelectedSensorInfo?.SID == info.SID ? SelectedRangeIndex : 0);
            SensorConfigurationChanged?.Invoke(this, this);
        }

        private void SelectRange(SensorInfo.SensorRange range)
        {
            // A range that isn't among the current options leaves everything unchanged.
            var index = SensorRanges.FindIndex(o => o.Value == range);
            if (index < 0)
                return;
            SelectedRangeIndex = index;
            SetSelectedRangeOption(index);
            SelectedSensorRangeDesc = RangeText(range);
            // Choosing a range resets both the raw and the scaled bounds to its real span, so
            // earlier custom scaling is dropped.
            UserRealMin = ScaledMin = range.RealLow;
            UserRealMax = ScaledMax = range.RealHigh;
            ValidateScaling();
            SensorConfigurationChanged?.Invoke(this, this);
        }

        private void ShowSensor(SensorInfo info, int rangeIndex)
        {
            SelectedSensorInfo = info;
            foreach (var group in SensorInfoGroups)
                foreach (var option in group)
                    option.IsCheckVisible = info != null && (option.Value as SensorInfo).SID == info.SID;
            var ranges = info?.SensorRanges ?? new SensorInfo.SensorRange[0];
            SensorRanges = ranges.Select(r => (IOptionItem)new OptionItem { Option = RangeText(r), Value = r }).ToList();
            OnPropertyChanged(nameof(SensorRanges));
            OnPropertyChanged(nameof(AreVariousRangesAvailable));
            // An out-of-range index falls back to 0, e.g. index 3 with two ranges shows the first
            // range.
            SelectedRangeIndex = rangeIndex >= 0 && rangeIndex < ranges.Length ? rangeIndex : 0;
            SetSelectedRangeOption(SelectedRangeIndex);
            // Empty when the sensor has no ranges.
            SelectedSensorRangeDesc = ranges.Length > SelectedRangeIndex ? RangeText(ranges[SelectedRangeIndex]) : string.Empty;
            // Both are computed from the sensor just set and raise no change of their own.
            OnPropertyChanged(nameof(IsAdapCableConnected));
            OnPropertyChanged(nameof(RawUnits));
            // Read after the list and the index are set, so it is the range just chosen; with no
            // range, both bounds become 0.
            var range = SelectedRange;
            UserRealMin = ScaledMin = range?.RealLow ?? 0;
            UserRealMax = ScaledMax = range?.RealHigh ?? 0;
            // The custom unit starts as the sensor's raw unit.
            CustomUnit = RawUnits;
        }

        /// <summary>
        /// The label shows the alarm bounds, while the scaling check uses the real bounds.
        /// </summary>
        private static string RangeText(SensorInfo.SensorRange range) => $"{range.AlarmLow} - {range.AlarmHigh}";
    }
}
