/*
 * Turns a logger's configuration into an ordered list of six-part report rows: section, category,
 * label, value, cell style and alignment. Values come partly from this request's own fields and
 * partly from Device properties. The constructor caches localized section and category titles from
 * the resource service. GetDeviceInformation is the public entry point and appends rows in a fixed
 * order: software and device info, deployment and interval details, logging mode, start and stop,
 * alarm options, calibration, per-sensor alarm settings and finally per-channel statistics. The
 * two nested extractor classes read pH calibrations and the reference water level from a Device,
 * and back the PHCalibrations and RefWaterLevel properties through PropertyDictName attributes.
 * Each private helper appends to the list it is given, so the order of the calls is the row order
 * of the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorraVex.Cloud.Upload.Configuration;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Sensors;
using LorraVex.Utilities;
using static LorraVex.Utilities.Units;

namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// Class is used to capture data from device configuration information.
    /// </summary>
    /// <seealso cref="LorraVex.Cloud.Upload.Configuration.ConfigurationPostRequest" />
    public class DeviceConfiguratioInfo : ConfigurationPostRequest
    {


        #region Private Members

        /// <summary>
        /// Localized titles are looked up once in the constructor and then reused as the section
        /// and category columns of many rows. They are readonly, so the text a row gets is whatever
        /// the resource service returned when this instance was built.
        /// </summary>
        private readonly string deviceSection;
        private readonly string calibrationSection;
        private readonly string SeriesSection;
        private readonly string deviceInfoCategory;
        private readonly string deploymentInfoCategory;
        private readonly string manufacturer;
        private readonly string alarmSettingsCategory;
        private readonly string seriesStatisticsCategory;
        /// <summary>
        /// Every label and fixed phrase in the rows is fetched through this service by the name of
        /// an OnsetResources member. The row text is therefore exactly what the service returns for
        /// each key.
        /// </summary>
        private readonly IResourceService _resourceService;

        /// <summary>
        /// Year-first, 24-hour format used for every timestamp written into a row. A space and a
        /// time zone abbreviation are appended after it.
        /// </summary>
        private static readonly string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfiguratioInfo"/> class.
        /// </summary>
        public DeviceConfiguratioInfo()
        {
            // The service is resolved from the NorsaFen container here, so the container must be
            // set up before any instance is created. Each following line caches one title, keyed
            // by the enum member's name.
            _resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            deviceSection = _resourceService.GetResourceString(OnsetResources.device.ToString());
            calibrationSection = _resourceService.GetResourceString(OnsetResources.calibration.ToString());
            SeriesSection = _resourceService.GetResourceString(OnsetResources.series.ToString());
            deviceInfoCategory = _resourceService.GetResourceString(OnsetResources.device_info.ToString());
            deploymentInfoCategory = _resourceService.GetResourceString(OnsetResources.deployment_info.ToString());
            manufacturer = _resourceService.GetResourceString(OnsetResources.sensor_manufacturer.ToString());
            alarmSettingsCategory = _resourceService.GetResourceString(OnsetResources.alarm_settings.ToString());
            seriesStatisticsCategory = _resourceService.GetResourceString(OnsetResources.series_statistics.ToString());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether [audible alarms].
        /// </summary>
        /// <value>
        /// <c>true</c> if [audible alarms]; otherwise, <c>false</c>.
        /// </value>
        [PropertyDictName(PropertyName = "AudibleAlarms")]
        public bool AudibleAlarms { get; set; }
        /// <summary>
        /// Gets or sets the maintain visual alarm.
        /// </summary>
        /// <value>
        /// The maintain visual alarm.
        /// </value>
        [PropertyDictName(PropertyName = "MaintainVisualAlarm")]
        public int MaintainVisualAlarm { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [stealth mode].
        /// </summary>
        /// <value>
        /// <c>true</c> if [stealth mode]; otherwise, <c>false</c>.
        /// </value>
        [PropertyDictName(PropertyName = "StealthMode")]
        public bool StealthMode { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [power save blue tooth mode].
        /// </summary>
        /// <value>
        /// <c>true</c> if [power save blue tooth mode]; otherwise, <c>false</c>.
        /// </value>
        [PropertyDictName(PropertyName = "PowerSaveBLEMode")]
        public bool PowerSaveBLEMode { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is gateway logger.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is gateway logger; otherwise, <c>false</c>.
        /// </value>
        [PropertyDictName(PropertyName = "IsGatewayLogger")]
        public bool IsGatewayLogger { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [allow restart].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow restart]; otherwise, <c>false</c>.
        /// </value>
        [PropertyDictName(PropertyName = "StopType.ButtonOption.AllowRestart")]
        public bool AllowRestart { get; set; }
        /// <summary>
        /// Gets or sets the device memory.
        /// </summary>
        /// <value>
        /// The device memory.
        /// </value>
        [PropertyDictName(PropertyName = "DeviceSize")]
        public int DeviceMemory { get; set; }
        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        /// <value>
        /// The name of the device.
        /// </value>
        [PropertyDictName(PropertyName = "DeviceName")]
        public string DeviceName { get; set; }

        /// <summary>
        /// P H calibrations exctraction
        /// </summary>
        /// <seealso cref="System.Collections.Generic.List{LorraVex.Devices.Properties.DynamicProperty}" />
        /// <seealso cref="LorraVex.Devices.Properties.IGetPropertyValue" />
        public class PHCalibrationsExctraction : List<DynamicProperty>, IGetPropertyValue
        {
            #region IGetPropertyValue
            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <param name="device">The device.</param>
            /// <returns>
            /// System.Object.
            /// </returns>
            public object GetValue(Device device)
            {
                // The result is null when the device has no PHCalibrations property. The as-cast
                // also gives null when the stored value is not a List<DynamicProperty>, so callers
                // see null in both cases.
                PropertyEntry pE = device.GetProperty("PHCalibrations");
                if (pE == null)
                    return null;
                return pE.GetPropertyValue().Value as List<DynamicProperty>;
            }
            #endregion
        }
        /// <summary>
        /// Gets or sets the pH calibrations.
        /// </summary>
        /// <value>
        /// The pH calibrations.
        /// </value>
        [PropertyDictName(GetPropertyValue = typeof(PHCalibrationsExctraction))]
        public List<DynamicProperty> PHCalibrations { get; set; }


        /// <summary>
        /// Reference water level extraction
        /// </summary>
        /// <seealso cref="System.Collections.Generic.List{LorraVex.Devices.Properties.DynamicProperty}" />
        /// <seealso cref="LorraVex.Devices.Properties.IGetPropertyValue" />
        public class RefWaterLevelExtraction : List<DynamicProperty>, IGetPropertyValue
        {
            /// <summary>
            /// The nested extractor keeps its own service reference because it runs with no outer
            /// DeviceConfiguratioInfo instance to borrow one from.
            /// </summary>
            private readonly IResourceService _resourceService;

            public RefWaterLevelExtraction()
            {
                // This is the same container lookup as the outer constructor, so the same setup
                // requirement applies.
                _resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            }

            #region IGetPropertyValue
            /// <summary>
            /// Gets the value.
            /// </summary>
            /// <param name="device">The device.</param>
            /// <returns>
            /// System.Object.
            /// </returns>
            public object GetValue(Device device)
            {
                // Only model 9222 yields a reference water level. Every other model returns null
                // and reads none of the water level properties.
                if (device.ModelNumber != 9222) return null;
                // The number and its unit follow the same ReferenceWaterLevelUnits flag.
                // GetReferenceWaterLevelValue converts with that flag, so the figure and the unit
                // text always belong to the same unit system.
                String refLevel = DeviceSensors.FormatReading(GetReferenceWaterLevelValue(device), WaterDepth.DisplayPattern) + " " + (IsReferenceWaterLevelInSi(device) ? WaterDepth.SIUnit : WaterDepth.USUnit);
                double waterDensity = GetWaterDensityValue(device);
                String waterDensityString = DeviceSensors.FormatReading(waterDensity, WaterDensity.DisplayPattern) + " " + (IsWaterDensityInSi(device) ? WaterDensity.SIUnit : WaterDensity.USUnit);
                // A density of exactly zero is shown as the localized "off" text instead of a
                // number with a unit. The zero test uses the value after any US conversion.
                waterDensityString = waterDensity == 0 ? _resourceService.GetResourceString(OnsetResources.off.ToString()) : waterDensityString;
                DateTime refDate = GetCalibrationTime(device);
                // The tuple order is level text, density text, calibration time, which matches the
                // (string, string, DateTime) shape of RefWaterLevel. AddCalibrationInformation
                // reads Item1, Item3 and then Item2, so swapping positions here changes which text
                // lands on which row.
                return (refLevel, waterDensityString, GetCalibrationTime(device));
            }
            #endregion


            /// <summary>
            /// Gets the time of the reference calibration.
            /// </summary>
            /// <param name="device">The logger device.</param>
            /// <returns>Time of the reference calibration</returns>
            private DateTime GetCalibrationTime(Device device)
            {
                // The calibration time is the device StartTime plus ReferenceWaterLevelTime,
                // counted in seconds. For example, a value of 3600 puts the calibration one hour
                // after the start time.
                return device.GetProperty("StartTime").GetPropertyValue().AsDateTime.AddSeconds(device.GetProperty("ReferenceWaterLevelTime").GetPropertyValue().AsInteger32);

            }

            /// <summary>
            /// Gets the reference water level.
            /// </summary>
            /// <returns>The reference water level to display in the device's units</returns>
            private double GetReferenceWaterLevelValue(Device device)
            {
                // The stored value is a float in SI. It is converted only when the unit flag says
                // US.
                float refWaterLevel = device.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsFloat;

                // For example, flag 0 returns the stored level unchanged. Any other flag passes it
                // through WaterDepth.ToUS before it is formatted.
                return IsReferenceWaterLevelInSi(device)
                    ? refWaterLevel
                    : WaterDepth.ToUS(refWaterLevel);
            }

            /// <summary>
            /// Gets the water density.
            /// </summary>
            /// <returns>Water density</returns>
            private double GetWaterDensityValue(Device device)
            {
                // Density follows the same rule as the level, but it is driven by its own
                // WaterDensityUnits flag. The two values can therefore be shown in different unit
                // systems.
                float waterDensity = device.GetProperty("WaterDensity").GetPropertyValue().AsFloat;

                return IsWaterDensityInSi(device)
                    ? waterDensity
                    : WaterDensity.ToUS(waterDensity);
            }

            private bool IsWaterDensityInSi(Device device)
            {
                // A flag of 0 counts as SI. Every other integer is treated as US units.
                return device.GetProperty("WaterDensityUnits").GetPropertyValue().AsInteger32 == 0;
            }

            private bool IsReferenceWaterLevelInSi(Device device)
            {
                // The same rule applies to the reference level flag: 0 means SI, anything else
                // means US.
                return device.GetProperty("ReferenceWaterLevelUnits").GetPropertyValue().AsInteger32 == 0;
            }
        }
        /// <summary>
        /// Gets or sets the reference water level.
        /// </summary>
        /// <value>
        /// The reference water level.
        /// </value>
        [PropertyDictName(GetPropertyValue = typeof(RefWaterLevelExtraction))]
        public (string, string, DateTime)? RefWaterLevel { get; set; }

        #endregion

        #region Private Methods
        /// <summary>
        /// Gets the logging or sampling interval.
        /// </summary>
        /// <param name="interval">The interval.</param>
        /// <returns></returns>
        private string GetLoggingOrSamplingInterval(Int32 interval)
        {
            // TotalHours is truncated rather than using the Hours component, so hours do not wrap
            // at a day. For example, 3725 seconds gives "1 Hr 2 Min 5 Sec" and 90000 seconds gives
            // "25 Hr 0 Min 0 Sec".
            TimeSpan duration = TimeSpan.FromSeconds(interval);
            return string.Format("{0} Hr {1} Min {2} Sec", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
        }
        #endregion

        #region IDeviceInformation

        /// <summary>
        /// Gets the device information.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="channelData">The channel data.</param>
        /// <param name="sensorChannelNames">The sensor channel names.</param>
        /// <param name="selectedTimeZone">The selected time zone.</param>
        /// <returns></returns>
        public List<(string, string, string, string, CellStyle, Alignment)> GetDeviceInformation(Device device, List<ChannelData> channelData, Dictionary<Int32, string> sensorChannelNames, string selectedTimeZone, string appVersion, bool units)
        {

            // This is the first configured interval, or null when logging_settings or its interval
            // list is missing. It is used only on the single-interval path below.
            LoggingInterval loggingInterval = logging_settings?.logging_intervals?.FirstOrDefault();
            // config_date has to parse with DateTime.Parse. An empty selectedTimeZone turns it
            // into an empty string instead of a formatted time.
            String configDate = ConvertToSelectedTimeZone(config_date, selectedTimeZone);
            String deploymentDesc = DeviceName;
            var description = device.GetProperty("Description");
            // A non-empty device Description replaces DeviceName as the deployment description. An
            // empty or missing one keeps DeviceName.
            if (description != null && !string.IsNullOrEmpty(description.GetPropertyValue()?.AsString)) deploymentDesc = description.GetPropertyValue()?.AsString;
            // These rows always come first and in this order. Each tuple is section, category,
            // label, value, style and alignment. The group row shows the literal "NA" when group
            // is null or empty.
            var deviceInfo = new List<(string, string, string, string, CellStyle, Alignment)>
            {
                (deviceSection,_resourceService.GetResourceString(OnsetResources.software_info.ToString()),
                _resourceService.GetResourceString(OnsetResources.software_info_version.ToString()),
                _resourceService.GetResourceString(OnsetResources.software_info_version_value.ToString()),
                CellStyle.Default, Alignment.Left),
                (deviceSection,_resourceService.GetResourceString(OnsetResources.software_info.ToString()),
                _resourceService.GetResourceString(OnsetResources.software_info_portal_version.ToString()),
                appVersion, CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.model.ToString()),
                UtilityMethods.ModelNameFromNumber(device.ModelNumber), CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.serial_number.ToString()),serial_number, CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.firmware_version.ToString()),device.FormattedRevision(), CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.manufacturer.ToString()),manufacturer, CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.memory_size.ToString()),DeviceMemory.ToString(), CellStyle.Default, Alignment.Left),
                (deviceSection,deviceInfoCategory,_resourceService.GetResourceString(OnsetResources.configuration_date.ToString()),configDate, CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.deployment_description.ToString()),deploymentDesc, CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.location.ToString()),UtilityMethods.ConvertLocationInformationToDegreesMinutesSecondsAndDirection(latitude,longitude), CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.group.ToString()),(string.IsNullOrEmpty(group))?"NA":group, CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.deployment_number.ToString()),deployment_number.ToString(), CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.logging_memory.ToString()),
                stop_settings.wrap_enabled? _resourceService.GetResourceString(OnsetResources.memory_wrap.ToString()) : _resourceService.GetResourceString(OnsetResources.memory_fill_once.ToString()),
                CellStyle.Default, Alignment.Left),
                (deviceSection,deploymentInfoCategory,_resourceService.GetResourceString(OnsetResources.time_zone.ToString()),configDate, CellStyle.Default, Alignment.Left)
            };


            // The presence of a LoggingIntervals list property selects the multi-interval layout
            // (isPPI). Without it, the single interval from logging_settings is shown.
            var loggingIntervals = device.GetProperty("LoggingIntervals")?.GetPropertyValue()?.Value as List<DynamicProperty>;
            bool isPPI = loggingIntervals!=null;
            string loggingIntervalString = string.Empty;
            if (!isPPI)
            {
                // The text is empty when no interval is configured. The same string is later
                // handed to AddStartLoggingInformation, which shows it when the start option is
                // ON_INTERVAL.
                loggingIntervalString = loggingInterval != null ? GetLoggingOrSamplingInterval(loggingInterval.interval) : string.Empty;
                deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.logging_or_sampling_interval.ToString()), loggingIntervalString, CellStyle.Default, Alignment.Left));
            }
            else
            {
                // In the multi-interval layout, the shared label row gets an empty value.
                // Numbered, right-aligned rows follow it, one for each interval.
                deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.logging_or_sampling_interval.ToString()), string.Empty, CellStyle.Default, Alignment.Left));
                // A present but empty list gives only the blank label row and leaves
                // loggingIntervalString empty.
                if (loggingIntervals != null && loggingIntervals.Any())
                {
                    int ppiCounter = 1;
                    int totalPoints = 0;
                    // The first entry's interval becomes loggingIntervalString, so the start
                    // section shows that first interval.
                    loggingIntervalString = GetLoggingOrSamplingInterval((int)((dynamic)loggingIntervals[0]).interval);

                    // loop through each logging interval and add a new string for each one
                    foreach (dynamic interval in loggingIntervals)
                    {

                        // The running total already includes the current entry when the last-entry
                        // check below runs.
                        totalPoints += interval.points;
                        object points = interval.points;
                        // When the final entry has zero points, it shows 35592 minus the running
                        // total. For example, entries of 100, 200 and 0 points give 35592 - 300 =
                        // 35292 for the last row.
                        if (interval == loggingIntervals.LastOrDefault() && interval.points == 0)
                            points = 35592 - totalPoints;
                        string pointsString;
                        // The singular test reads the original interval.points, not the possibly
                        // replaced points value. A remainder computed for the last entry therefore
                        // always uses the plural word.
                        if (interval.points == 1)
                        {
                            pointsString = string.Format("{0} {1}", points, _resourceService.GetResourceString(OnsetResources.point.ToString()));
                        }
                        else
                        {
                            pointsString = string.Format("{0} {1}", points, _resourceService.GetResourceString(OnsetResources.points.ToString()));
                        }
                        // The row value reads like "0 Hr 5 Min 0 Sec, 100 points" with the
                        // localized word. Its label is the localized interval word followed by the
                        // counter, starting at 1.
                        string intervalString = GetLoggingOrSamplingInterval((int)interval.interval) + ", " + pointsString;
                        deviceInfo.Add((deviceSection, deploymentInfoCategory, string.Format("{0} {1}", _resourceService.GetResourceString(OnsetResources.interval.ToString()), ppiCounter), intervalString, CellStyle.Default, Alignment.Right));
                        ppiCounter++;
                    }
                }
            }
            // These three calls fix the row order: logging mode, then start, then stop, all in the
            // deployment category.
            AddLoggingModeInformation(deploymentInfoCategory, deviceInfo);
           
            // The start rows need loggingIntervalString, so this call has to come after the
            // interval block above.
            AddStartLoggingInformation(deploymentInfoCategory, deviceInfo, selectedTimeZone, loggingIntervalString);
            AddStopLoggingInformation(deploymentInfoCategory, deviceInfo, selectedTimeZone);

            var audibleAlarms = device.GetProperty("AudibleAlarms");
            // The row is added only when the device has an AudibleAlarms property and is not model
            // 9222. Its value comes from that device property, not from the AudibleAlarms field of
            // this class.
            if (audibleAlarms != null && device.ModelNumber != 9222)
                deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.audible_alarms.ToString()), audibleAlarms.GetPropertyValue().AsBoolean ? _resourceService.GetResourceString(OnsetResources.enabled.ToString()) : _resourceService.GetResourceString(OnsetResources.disabled.ToString()), CellStyle.Default, Alignment.Left));
            MaintainVisualAlarms(deploymentInfoCategory, deviceInfo);
            if (device.ModelNumber != 9222)
            {
                // A true StealthMode shows the disabled text and false shows the enabled text.
                // PowerSaveBLEMode maps the same way on the next line. Model 9222 gets neither
                // row.
                deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.stealth_mode.ToString()), StealthMode ? _resourceService.GetResourceString(OnsetResources.disabled.ToString()) : _resourceService.GetResourceString(OnsetResources.enabled.ToString()), CellStyle.Default, Alignment.Left));
                deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.bluetooth_communications.ToString()), PowerSaveBLEMode ? _resourceService.GetResourceString(OnsetResources.disabled.ToString()) : _resourceService.GetResourceString(OnsetResources.enabled.ToString()), CellStyle.Default, Alignment.Left));
            }
            // The communications value is one of two fixed literals chosen by IsGatewayLogger, not
            // a resource string.
            deviceInfo.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.communications.ToString()), IsGatewayLogger ? "Gateway" : "HOBOconnect", CellStyle.Default, Alignment.Left));
            // This adds either the pH calibration rows under the calibration section or the
            // reference water level rows under deployment. It never adds both.
            AddCalibrationInformation(calibrationSection, deviceInfo, selectedTimeZone);

            // alarmDuration lives outside the loop and is reassigned only when a series name is
            // found. A sensor without a name therefore keeps the previous sensor's duration.
            int alarmDuration = 0;
            StringBuilder strBuilder = new StringBuilder();
            // Each configured sensor is matched to a channel by ordinal. A sensor with no matching
            // channel produces no alarm rows.
            foreach (var item in sensors)
            {
                var channel = channelData.FirstOrDefault(c => c.GetOrdinal() == item.ordinal);
                if (channel != null)
                {
                    var ordinal = channel.GetOrdinal();
                    // First throws InvalidOperationException when no sensor property has this
                    // ordinal, so every matched channel must have a sensor property entry on the
                    // device.
                    var sensorProperty = device.GetSensorPropertiesOrdered().First(s => s.GetSensorProperties().PropSensorOrdinal.AsInteger32 == ordinal).GetSensorProperties();
                    // Sensors that are not configurable are skipped here and get no alarm section.
                    // They still get statistics in the second loop.
                    if (!sensorProperty.IsConfigurable)
                        continue;
                    strBuilder.Clear();
                    // The ternary is evaluated before Append. An empty channel name gives the
                    // channel property with no trailing space; a non-empty name gets one trailing
                    // space, so the reading type below reads "Name - Type".
                    strBuilder.Append(string.IsNullOrEmpty(channel.GetChannelName()) ? channel.GetChannelProperty() : channel.GetChannelName() + " ");
                    if (channel.GetReadingType() != null && channel.GetReadingType().Length > 0)
                        strBuilder.Append("- " + channel.GetReadingType());

                    // A units value of true selects the sensor's US unit text; false selects SI.
                    // The same flag drives the value conversions in AddAlarmSettings.
                    string displayUnit = units ? channel.GetSensor().USUnits : channel.GetSensor().SIUnits;

                    // The title takes the form "<series label> : <name> - <type>, <unit>". It
                    // becomes the section column of this sensor's alarm rows.
                    String seriesTitle = String.Format("{0} : {1}, {2}", _resourceService.GetResourceString(OnsetResources.series_label.ToString()), strBuilder, displayUnit);

                    // When the ordinal has no entry in sensorChannelNames, the name is empty and
                    // the alarm duration lookup below is skipped.
                    string seriesName = sensorChannelNames.ContainsKey(item.ordinal) ? sensorChannelNames[item.ordinal] : string.Empty;
                    if (!string.IsNullOrEmpty(seriesName))
                    {
                        // The property key is built from the series name. For example, a series
                        // named Temp looks up "Temp.Sensor.Alarm.RaiseTime", and a missing
                        // property leaves alarmStatus null.
                        var alarmStatus = device.GetProperty($"{seriesName}.Sensor.Alarm.RaiseTime")?.GetPropertyValue();
                        // A missing value falls back to 0, which AddAlarmSettings shows as "0 Hr 0
                        // Min 0 Sec".
                        alarmDuration = alarmStatus?.AsInteger32 != null ? (int)alarmStatus?.AsInteger32 : 0;
                    }
                    AddAlarmSettings(seriesTitle, _resourceService.GetResourceString(OnsetResources.alarm_settings.ToString()), deviceInfo, device, item, alarmDuration, units);
                }
            }
            // Event-type channels get no statistics. Every other channel in channelData gets one
            // block, whether or not it appeared in the sensor loop above.
            var ordinalData = channelData.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            foreach (var channel in ordinalData)
            {
                if (channel != null)
                {
                    strBuilder.Clear();
                    strBuilder.Append(string.IsNullOrEmpty(channel.GetChannelName()) ? channel.GetChannelProperty() : channel.GetChannelName() + " ");
                    string displayUnit = units ? channel.GetSensor().USUnits : channel.GetSensor().SIUnits;
                    // The reading type carries its own leading " - " here, and it is added only
                    // when non-empty. This title is built separately from the alarm title above.
                    String readingType = String.IsNullOrEmpty(channel.GetReadingType()) ? string.Empty : " - " + channel.GetReadingType();

                    String seriesTitle = $"{_resourceService.GetResourceString(OnsetResources.series_label.ToString())} : {strBuilder}{readingType}, {displayUnit}";

                    // The statistics blocks are always the last rows of the report. Each one ends
                    // with an empty spacer row.
                    AddSeriesStatistics(channel, seriesTitle, seriesStatisticsCategory, deviceInfo, selectedTimeZone);
                }
            }
            return deviceInfo;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds the calibration information.
        /// </summary>
        /// <param name="calibrationInfo">The calibration information.</param>
        /// <param name="list">The list.</param>
        private void AddCalibrationInformation(string calibrationInfo, List<(string, string, string, string, CellStyle, Alignment)> list, string selectedTimeZone)
        {
            // pH calibrations take precedence, and RefWaterLevel is used only when PHCalibrations
            // is null. A non-null empty list adds no rows and also skips the water level rows.
            if (PHCalibrations != null)
            {
                // The calibrations are sorted ascending by their date read as uint, so #1 is the
                // earliest and the numbering follows time order, not the order in which they were
                // stored.
                List<DynamicProperty> pHCalibrations = PHCalibrations.OrderBy(c => (uint)((dynamic)c).date).ToList();
                for (int i = 0; i < pHCalibrations.Count; i++)
                {
                    dynamic item = pHCalibrations[i];
                    // Every row of one calibration shares the category "<calibration date
                    // label>#n", which groups them together. The slope is shown as a percentage:
                    // for example, 0.5 becomes "50 %".
                    list.Add((calibrationInfo, string.Format("{0}#{1}", _resourceService.GetResourceString(OnsetResources.calibration_date.ToString()), (i + 1)),
                        _resourceService.GetResourceString(OnsetResources.slope.ToString()) ?? "",
                        string.Format("{0} %", item.slope * 100),
                        CellStyle.Default, Alignment.Left));
                    // The offset is printed as stored, followed by " mV". A null label from the
                    // resource service becomes an empty string.
                    list.Add((calibrationInfo, string.Format("{0}#{1}", _resourceService.GetResourceString(OnsetResources.calibration_date.ToString()), (i + 1)),
                        _resourceService.GetResourceString(OnsetResources.offset.ToString()) ?? "",
                        string.Format("{0} mV", item.offset),
                        CellStyle.Default, Alignment.Left));
                    // Each buffer adds one row formatted as "<mv> <pH> pH @<temp>". A calibration
                    // with no buffers adds no rows here.
                    foreach (var buffer in item.buffers)
                    {
                        list.Add((calibrationInfo, string.Format("{0}#{1}", _resourceService.GetResourceString(OnsetResources.calibration_date.ToString()), (i + 1)),
                            _resourceService.GetResourceString(OnsetResources.point_ph.ToString()),
                            string.Format("{0} {1} pH @{2}", buffer.mv,buffer.pH, buffer.temp),
                            CellStyle.Default, Alignment.Left));
                    }
                  
                    // The numeric date is turned into a DateTime by the utility. Its ToString text
                    // is then parsed again inside ConvertToSelectedTimeZone, so the string has to
                    // round-trip through DateTime.Parse.
                    var calibrationDate = UtilityMethods.dateForIntervalSinceIOSReference((uint)item.date);
                    list.Add((calibrationInfo, string.Format("{0}#{1}", _resourceService.GetResourceString(OnsetResources.calibration_date.ToString()), (i + 1)),
                        _resourceService.GetResourceString(OnsetResources.calibration_time.ToString()),
                       ConvertToSelectedTimeZone(calibrationDate.ToString(), selectedTimeZone) ?? "",
                        CellStyle.Default, Alignment.Left));
                }
            }
            else if (RefWaterLevel.HasValue)
            {
                // These rows go under the device section and deployment category, not under the
                // calibrationInfo section passed in. They come in the order level, calibration
                // time, density.
                list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.reference_water_level.ToString()), RefWaterLevel.Value.Item1 ?? "", CellStyle.Default, Alignment.Left));
                list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.reference_calibration_time.ToString()), ConvertToSelectedTimeZone(RefWaterLevel.Value.Item3.ToString(), selectedTimeZone) ?? "", CellStyle.Default, Alignment.Left));
                list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.water_density.ToString()), RefWaterLevel.Value.Item2 ?? ""
, CellStyle.Default, Alignment.Left));
            }
        }
        /// <summary>
        /// Coverts to selected time zone.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <param name="targetTimeZone">The target time zone.</param>
        /// <returns></returns>
        private string ConvertToSelectedTimeZone(string dateTime, string targetTimeZone)
        {
            // Parsing happens before the zone check, so dateTime must be parseable even when no
            // zone is selected. An empty target zone then returns an empty string.
            var parsed = DateTime.Parse(dateTime);
            if (string.IsNullOrEmpty(targetTimeZone)) return "";
            var instance = NorsaFen.Current.GetInstance<ITimeZoneService>();
            // StandardName is appended even when the converted time falls in daylight time.
            var timezone = instance.GetTimeZoneInfoById(targetTimeZone);
            string abbreviation = timezone.StandardName;
            // The input is treated as UTC, converted to the target zone, formatted with
            // DATE_TIME_FORMAT, and followed by a space and the zone's standard name.
            return UtilityMethods.ConvertFromUTCDateToPreferredTimeZone(parsed, targetTimeZone).ToString(DATE_TIME_FORMAT) + " " + abbreviation;
        }

        /// <summary>
        /// Adds the series statistics.
        /// </summary>
        /// <param name="channelData">The channel data.</param>
        /// <param name="list">The list.</param>
        private void AddSeriesStatistics(ChannelData channelData, string section, string seriesStatisticsCategory, List<(string, string, string, string, CellStyle, Alignment)> list, string selectedTimeZone)
        {
            // A null channel adds nothing at all, not even the trailing spacer row.
            if (channelData == null)
                return;
            var instance = NorsaFen.Current.GetInstance<ITimeZoneService>();
            var timezone = instance.GetTimeZoneInfoById(selectedTimeZone);
            // The zone is looked up only for its abbreviation. The sample times below are
            // formatted as stored, not converted into the selected zone.
            string abbreviation = timezone.StandardName;
            var data = channelData.GetData();
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.samples.ToString()),
                data.Count.ToString(), CellStyle.Default, Alignment.Left));
            // The "##.00" format always keeps two decimals but drops a leading zero. For example,
            // 23.456 becomes "23.46" and 0.5 becomes ".50".
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.maximum.ToString()),
                data.Max(c => c.value).ToString("##.00"), CellStyle.Default, Alignment.Left));
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.minimum.ToString()),
                data.Min(c => c.value).ToString("##.00"), CellStyle.Default, Alignment.Left));
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.average.ToString()),
                data.Average(c => c.value).ToString("##.00"), CellStyle.Default, Alignment.Left));
            // The standard deviation is computed by the utility over all sample values and uses
            // the same two-decimal format.
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.std_div.ToString()),
                UtilityMethods.CalculateStandardDeviation(data.Select(c => c.value).ToList()).ToString("##.00"), CellStyle.Default, Alignment.Left));
            // The null-conditional covers the whole chain, so with no samples the start and end
            // values are just a space followed by the abbreviation.
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.series_start.ToString()),
                data.FirstOrDefault()?.time.ToString(DATE_TIME_FORMAT) + " " + abbreviation, CellStyle.Default, Alignment.Left));
            list.Add((section, seriesStatisticsCategory, _resourceService.GetResourceString(OnsetResources.series_end.ToString()),
                data.LastOrDefault()?.time.ToString(DATE_TIME_FORMAT) + " " + abbreviation, CellStyle.Default, Alignment.Left));
            // The empty row separates this statistics block from the next one.
            AddEmptyRow(list);
        }

        /// <summary>
        /// Adds the alarm settings.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="subSection">The sub section.</param>
        /// <param name="list">The list.</param>
        private void AddAlarmSettings(string section, string subSection, List<(string, string, string, string, CellStyle, Alignment)> list, Device device, Sensor item, int alarmDuration, bool units)
        {
            // Both values are shared by the alarm and burst blocks. Each block reassigns them
            // before it uses them.
            string highValue = "";
            string lowValue = "";
            if (item.alarms != null)
            {
                // An empty row comes before each block this method adds, which separates it from
                // the rows above.
                AddEmptyRow(list);
                // Sensor id 42 on an MX2001 model is shown as a water depth plus a pressure.
                // Temperature limits go through the precision helper with two decimals, and all
                // other limits use their plain ToString text.
                if (item.sid == 42 && UtilityMethods.IsMX2001(device.ModelNumber))
                {
                    highValue = WaterDepthConverter(item.alarms.high_alarm_value, device, units);
                    lowValue = WaterDepthConverter(item.alarms.low_alarm_value, device, units);
                }
                else
                {
                    highValue = item.measurement_type == "Temperature" ? GetPrecisionValue(item.alarms.high_alarm_value, units).ToString("##.00") : item.alarms.high_alarm_value.ToString();
                    lowValue = item.measurement_type == "Temperature" ? GetPrecisionValue(item.alarms.low_alarm_value, units).ToString("##.00") : item.alarms.low_alarm_value.ToString();
                }
                // A disabled limit shows the localized "not set" text instead of its value, even
                // though the value was computed above.
                list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.high_value.ToString()),
                    (item.alarms.high_alarm_enabled) ? highValue : _resourceService.GetResourceString(OnsetResources.not_set.ToString()), CellStyle.Default, Alignment.Left));
                list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.low_value.ToString()),
                    (item.alarms.low_alarm_enabled) ? lowValue : _resourceService.GetResourceString(OnsetResources.not_set.ToString()), CellStyle.Default, Alignment.Left));
                // The duration and trip action rows appear only when at least one limit is
                // enabled. The duration comes from the RaiseTime property that the caller read.
                if (item.alarms.high_alarm_enabled || item.alarms.low_alarm_enabled)
                {
                    list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.duration.ToString()),
                        GetLoggingOrSamplingInterval(alarmDuration), CellStyle.Default, Alignment.Left));
                    list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.alarm_rearm_action.ToString()),
                        item.alarms.trip_action.ToString(), CellStyle.Default, Alignment.Left));
                }
            }

            // Burst limits follow the same formatting rules as alarms, but they add no duration or
            // trip action rows.
            if (item.burst != null)
            {
                AddEmptyRow(list);
                if (item.sid == 42 && UtilityMethods.IsMX2001(device.ModelNumber))
                {
                    highValue = WaterDepthConverter(item.burst.burst_high_limit, device, units);
                    lowValue = WaterDepthConverter(item.burst.burst_low_limit, device, units);
                }
                else
                {
                    highValue = item.measurement_type == "Temperature" ? GetPrecisionValue(item.burst.burst_high_limit, units).ToString("##.00") : item.burst.burst_high_limit.ToString();
                    lowValue = item.measurement_type == "Temperature" ? GetPrecisionValue(item.burst.burst_low_limit, units).ToString("##.00") : item.burst.burst_low_limit.ToString();
                }
                list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.high_value.ToString()),
                    (item.burst.burst_high_enabled) ? highValue : _resourceService.GetResourceString(OnsetResources.not_set.ToString()), CellStyle.Default, Alignment.Left));
                list.Add((section, subSection, _resourceService.GetResourceString(OnsetResources.low_value.ToString()),
                    (item.burst.burst_low_enabled) ? lowValue : _resourceService.GetResourceString(OnsetResources.not_set.ToString()), CellStyle.Default, Alignment.Left));
            }
        }

        /// <summary>
        /// Gets the precision value.
        /// </summary>
        /// <param name="precision">The precision.</param>
        /// <param name="units">if set to <c>true</c> [units].</param>
        /// <returns></returns>
        private double GetPrecisionValue(double precision, bool units)
        {
            // A units value of true converts the value with the US precision helper; false returns
            // it unchanged.
            return units ? UtilityMethods.ConvertToUsPrecision(precision) : precision;
        }

        /// <summary>
        /// Adds the empty row.
        /// </summary>
        /// <param name="list">The list.</param>
        private void AddEmptyRow(List<(string, string, string, string, CellStyle, Alignment)> list)
        {
            // All four text columns are empty. The row serves only as a visual spacer between
            // blocks.
            list.Add((string.Empty, string.Empty, string.Empty, string.Empty, CellStyle.Default, Alignment.Left));
        }

        /// <summary>
        /// Maintains the visual alarms.
        /// </summary>
        /// <param name="list">The list.</param>
        private void MaintainVisualAlarms(string deploymentInfoCategory, List<(string, string, string, string, CellStyle, Alignment)> list)
        {
            string value = string.Empty;
            // Codes 0, 1 and 2 map to two cycles, five minutes and ten seconds. Any other code
            // leaves the value empty, but the row is still added.
            switch (MaintainVisualAlarm)
            {
                case 0:
                    value = _resourceService.GetResourceString(OnsetResources.two_cycles.ToString());
                    break;
                case 1:
                    value = _resourceService.GetResourceString(OnsetResources.five_minutes.ToString());
                    break;
                case 2:
                    value = _resourceService.GetResourceString(OnsetResources.ten_seconds.ToString());
                    break;
                default:
                    break;
            }
            list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.alarm_reminder.ToString()), value, CellStyle.Default, Alignment.Left));
        }

        /// <summary>
        /// Adds the logging mode information.
        /// </summary>
        /// <param name="deploymentInfoCategory">The deployment information category.</param>
        /// <param name="list">The list.</param>
        private void AddLoggingModeInformation(string deploymentInfoCategory, List<(string, string, string, string, CellStyle, Alignment)> list)
        {
            StringBuilder strLoggingSettings = new StringBuilder();
            // logging_settings is dereferenced here without a null check, so it must be set by the
            // time this runs.
            switch (logging_settings.logging_mode)
            {
                // For example, with max and avg enabled and a sampling_interval of 5, the value
                // reads like "Current, Max, Avg, 5 minutes" using the localized words.
                case "CURRENT_AND_STATS":
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.current.ToString()) + ", ");
                    if (logging_settings.is_log_max)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.max.ToString()) + ", ");
                    if (logging_settings.is_log_min)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.min.ToString()) + ", ");
                    if (logging_settings.is_log_avg)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.avg.ToString()) + ", ");
                    if (logging_settings.is_log_std_dev)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.std_dev.ToString()) + ", ");
                    strLoggingSettings.Append($"{logging_settings.sampling_interval} {_resourceService.GetResourceString(OnsetResources.minutes.ToString())}");
                    break;
                // This mode shows only the localized "current" text and ignores the statistic
                // flags and the sampling interval.
                case "CURRENT_ONLY":
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.current.ToString()));
                    break;
                // This mode uses the same flags as CURRENT_AND_STATS, but it starts with the burst
                // word and " - " instead of "current, ".
                case "STATS_ONLY":
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.burst.ToString()) + " - ");
                    if (logging_settings.is_log_max)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.max.ToString()) + ", ");
                    if (logging_settings.is_log_min)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.min.ToString()) + ", ");
                    if (logging_settings.is_log_avg)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.avg.ToString()) + ", ");
                    if (logging_settings.is_log_std_dev)
                        strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.std_dev.ToString()) + ", ");
                    strLoggingSettings.Append($"{logging_settings.sampling_interval} {_resourceService.GetResourceString(OnsetResources.minutes.ToString())}");
                    break;
                case "CURRENT_AND_BURST":
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.current_and_burst.ToString()));
                    break;
                // An unrecognized mode leaves the value empty, but the logging mode row is still
                // added.
                default:
                    break;
            }
            list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.logging_mode.ToString()),
                strLoggingSettings.ToString(), CellStyle.Default, Alignment.Left));
        }

        /// <summary>
        /// Adds the stop logging information.
        /// </summary>
        /// <param name="deploymentInfoCategory">The deployment information category.</param>
        /// <param name="list">The list.</param>
        /// <param name="selectedTimeZone">The selected time zone.</param>
        private void AddStopLoggingInformation(string deploymentInfoCategory, List<(string, string, string, string, CellStyle, Alignment)> list, string selectedTimeZone)
        {
            // Each part ends with a space, so the value is a space-separated phrase built from the
            // memory mode, the button options and the stop option.
            StringBuilder strLoggingSettings = new StringBuilder();
            if (stop_settings.wrap_enabled)
                strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.wrap.ToString()) + " ");
            else
                strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.fill_once.ToString()) + " ");
            if (stop_settings.allow_stop_with_button)
                strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.stop_push_button_enabled.ToString()) + " ");
            // The restart text comes from this class's AllowRestart property, not from
            // stop_settings.
            if (AllowRestart)
                strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.stop_push_button_allow_restart.ToString()) + " ");
            // Only two stop options add detail. For example, AFTER_ELAPSED_TIME with 7200 seconds
            // appends "2 Hr 0 Min 0 Sec" after its label.
            switch (stop_settings.stop_logging_option)
            {
                case "AFTER_ELAPSED_TIME":
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.stop_logging_after_time.ToString()) + " " + GetLoggingOrSamplingInterval(stop_settings.stop_after_seconds));
                    break;
                case "ON_DATE_TIME":
                    // stop_date has to parse. An empty zone leaves only the label and a trailing
                    // space.
                    strLoggingSettings.Append(_resourceService.GetResourceString(OnsetResources.on_date_time.ToString()) + " " + ConvertToSelectedTimeZone(stop_settings.stop_date, selectedTimeZone));
                    break;
                default:
                    break;
            }
            list.Add((deviceSection, deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.stopping.ToString()),
                   strLoggingSettings.ToString(), CellStyle.Default, Alignment.Left));
        }

        /// <summary>
        /// Adds the start logging information.
        /// </summary>
        /// <param name="deploymentInfoCategory">The deployment information category.</param>
        /// <param name="list">The list.</param>
        /// <param name="selectedTimeZone">The selected time zone.</param>
        /// <param name="loggingIntervalString">The logging interval string.</param>
        private void AddStartLoggingInformation(string deploymentInfoCategory, List<(string, string, string, string, CellStyle, Alignment)> list, string selectedTimeZone, string loggingIntervalString)
        {
            // An unrecognized start option adds no row at all, unlike the stop and logging mode
            // helpers. The section text is fetched again by the device key instead of using the
            // cached deviceSection field.
            switch (start_settings.start_logging_option)
            {
                case "NOW":
                    list.Add((_resourceService.GetResourceString(OnsetResources.device.ToString()), deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.start.ToString()), _resourceService.GetResourceString(OnsetResources.now.ToString()), CellStyle.Default, Alignment.Left));
                    break;
                case "BUTTON_PUSH":
                    list.Add((_resourceService.GetResourceString(OnsetResources.device.ToString()), deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.start.ToString()), _resourceService.GetResourceString(OnsetResources.stop_push_button_enabled.ToString()), CellStyle.Default, Alignment.Left));
                    break;
                case "ON_INTERVAL":
                    // ON_INTERVAL adds a second row that shows the interval string computed in
                    // GetDeviceInformation. That string is empty when no interval was configured.
                    list.Add((_resourceService.GetResourceString(OnsetResources.device.ToString()), deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.start.ToString()), _resourceService.GetResourceString(OnsetResources.on_interval_change.ToString()), CellStyle.Default, Alignment.Left));
                    list.Add((_resourceService.GetResourceString(OnsetResources.device.ToString()), deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.logging_interval.ToString()), loggingIntervalString, CellStyle.Default, Alignment.Left));
                    break;
                case "ON_DATE_TIME":
                    // start_date goes through the same parse-and-convert step as the stop date.
                    list.Add((_resourceService.GetResourceString(OnsetResources.device.ToString()), deploymentInfoCategory, _resourceService.GetResourceString(OnsetResources.start.ToString()), _resourceService.GetResourceString(OnsetResources.on_date_time.ToString()) + " " + ConvertToSelectedTimeZone(start_settings.start_date, selectedTimeZone), CellStyle.Default, Alignment.Left));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Waters the level calculations.
        /// </summary>
        /// <param name="waterLevel">The water level.</param>
        /// <returns></returns>
        private static string WaterDepthConverter(double waterLevel, Device device, bool units)
        {
            // The three device properties are read on every call. The CalculateWaterLevel value is
            // the one passed as the reference atmospheric pressure input.
            var refWaterLevel = device.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
            var refAtmPress = device.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
            var waterDensity = device.GetProperty("WaterDensity").GetPropertyValue().AsDouble;

            string pressureUnit = units ? Pressure.USUnit : Pressure.SIUnit;
            string depthUnit = units ? WaterDepth.USUnit : WaterDepth.SIUnit;
            // Only the displayed depth is converted to US units. The delta below is still computed
            // from the unconverted waterLevel and reference level.
            double value = (units) ? WaterDepth.ToUS(waterLevel) : waterLevel;
            double delta = LoggerUtilities.WaterLevelAlarmDeltaValue(waterLevel, refWaterLevel);
            // The pressure is computed from the level delta, the water density and the reference
            // pressure, and it is converted to US units only for display.
            double pressure = LoggerUtilities.PressureAlarmValue(delta, waterDensity, refAtmPress);
            pressure = (units) ? Pressure.ToUS(pressure) : pressure;
            // There is no space between each number and its unit, and the pressure sits in
            // parentheses, like "<depth><unit> (<pressure><unit>)".
            return DeviceSensors.FormatReading(value, WaterDepth.DisplayPattern) + depthUnit
                + " (" + DeviceSensors.FormatReading(pressure, Pressure.DisplayPattern) + pressureUnit + ")";
        }
        #endregion
    }
}
