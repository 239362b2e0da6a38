/*
 * Builds the string key/value parameters attached to analytics events from the device being
 * configured. GetEventParameters looks the event name up in a static table of handlers. Each
 * handler starts from a fresh copy of GetDefaultEventParameters and adds one or two entries read
 * from the device's properties. Event names not in the table get only the defaults. Every call
 * returns a new dictionary, so callers may change it without affecting later calls.
 */
using System.Collections.Generic;
using NordeTor.UI.Converters.PIDConverters;
using LorraVex.Devices;

namespace NordeTor.UI.Services.AnalyticsService
{
    public class AnalyticsHelper
    {
        /// <summary>
        /// One converter instance is shared by all calls; it turns the device's ModelNumber into
        /// the text reported as ParameterModel.
        /// </summary>
        private static PIDToModelNumberConverter _pIDToModelNumberConverter = new PIDToModelNumberConverter();
        /// <summary>
        /// Maps each event name constant to the handler that builds its parameters; only events
        /// listed here are enriched beyond the defaults, and a new entry needs a handler of the
        /// same Device-to-dictionary shape.
        /// </summary>
        private static Dictionary<string, System.Func<Device, Dictionary<string, string>>>
            _eventToEventParametersMapping = new Dictionary<string, System.Func<Device, Dictionary<string, string>>>
            {
                { AnalyticsConstants.Bluetooth_Power_Save, GetBluetoothPowerSaveEventParameters},
                { AnalyticsConstants.Water_Detect_Power_Save, GetBluetoothPowerSavingEventParameters},
                { AnalyticsConstants.CO2_Altitude_Compensation, GetCO2AltitudeCompensationParameters},
                { AnalyticsConstants.Start_Option, GetStartOptionParameters},
                { AnalyticsConstants.Stats_Mode, GetStatsModeparameters},
                { AnalyticsConstants.Stop_Option, GetStopOptionParameter},
                { AnalyticsConstants.Time_Zone, GetTimezoneParameters},
                { AnalyticsConstants.Alarm_Mode, GetAlarmModeProperties}
            };

        /// <summary>
        /// Adds one numbered alarm-details entry per qualifying sensor property, but only when the
        /// device has LoggingMode equal to 0; otherwise only the defaults come back.
        /// </summary>
        private static Dictionary<string, string> GetAlarmModeProperties(Device telnotroDevice)
        {
            var parameters = new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice));

            var propertyEntries = telnotroDevice.GetSensorPropertiesOrdered();

            int index = 0;

            foreach (var propertyEntry in propertyEntries)
            {

                // An entry is kept if its updated properties are configurable or derived; either
                // flag alone is enough.
                if (!propertyEntry.GetUpdatedSensorProperties().IsConfigurable && !propertyEntry.GetUpdatedSensorProperties().IsDerived)
                {
                    continue;
                }


                var sensorProperties = propertyEntry.GetSensorProperties();
                // This test does not depend on the entry, so with any other logging mode, or no
                // LoggingMode property, the loop adds nothing.
                if (telnotroDevice.DeviceProperties.ContainsKey("LoggingMode") && telnotroDevice.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 == 0)
                {
                    // The counter grows only for entries actually added, so keys run
                    // ParameterAlarmDetails1, 2, 3 without gaps and never collide with each other.
                    index++;
                    var sensorId = sensorProperties.PropSelected.AsUnsignedInteger8;
                    var sensorType =
                            LorraVex.Utilities.UtilityMethods.GetSensorMeasurementTypeAndProductTypeBySID(sensorId);

                    var highValue = sensorProperties.AlarmHighRealValue != null ? sensorProperties.AlarmHighRealValue.AsDouble : 0.0;
                    // A missing cumulative flag gives CUMULATIVE, as does a value of 0; any other
                    // value gives CONSECUTIVE.
                    var alarmType = sensorProperties.AlarmRaiseAfterTimeCumulative != null ? (sensorProperties.AlarmRaiseAfterTimeCumulative.AsInteger32 == 0 ? "CUMULATIVE" : "CONSECUTIVE") : "CUMULATIVE";
                    var lowValue = sensorProperties.AlarmLowRealValue != null ? sensorProperties.AlarmLowRealValue.AsDouble : 0.0;

                    // Missing limits appear as 0; for example high 30, low 2 and flag 1 give the
                    // sensor type text followed by ",CONSECUTIVE,High Value:30, Low Value: 2".
                    parameters.Add(AnalyticsConstants.ParameterAlarmDetails + index.ToString(), string.Format("{0},{1},High Value:{2}, Low Value: {3}", sensorType.Item2, alarmType, highValue, lowValue));
                }
            }

            return parameters;
        }

        private static Dictionary<string, string> GetTimezoneParameters(Device telnotroDevice)
        {
            // Every step is null-conditional, so a null device or missing StartTZString yields an
            // empty timezone instead of an exception.
            var timezone = telnotroDevice?.GetProperty("StartTZString")?.GetPropertyValue()?.AsString;
            if (string.IsNullOrEmpty(timezone)) timezone = string.Empty;
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice))
            {
                {AnalyticsConstants.ParameterTimezon, timezone}
            };
        }

        private static Dictionary<string, string> GetStopOptionParameter(Device telnotroDevice)
        {
            // StopType is read without null checks; 0 maps to None, 1 to AFTER_ELAPSED_TIME, 2 to
            // ON_DATE_TIME, and any other value leaves the option empty.
            var stopType = telnotroDevice.GetProperty("StopType").GetPropertyValue().AsInteger32;
            var stopOption = string.Empty;
            if (stopType == 0)
                stopOption = "None";
            else if (stopType == 1)
                stopOption = "AFTER_ELAPSED_TIME";
            else if (stopType == 2)
                stopOption = "ON_DATE_TIME";
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice)) { { AnalyticsConstants.ParameterStopType, stopOption } };
        }

        private static Dictionary<string, string> GetStatsModeparameters(Device telnotroDevice)
        {
            // Each statistic reports Enabled only when its property exists and is true; missing or
            // false both give Off.
            var average = telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average")?.GetPropertyValue()?.AsBoolean;
            var averageSelected = average.HasValue && average.Value ? "Enabled" : "Off";
            var maximum = telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Maximum")?.GetPropertyValue()?.AsBoolean;
            var maximumSelected = maximum.HasValue && maximum.Value ? "Enabled" : "Off";
            var minimum = telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Minimum")?.GetPropertyValue()?.AsBoolean;
            var minimumSelected = minimum.HasValue && minimum.Value ? "Enabled" : "Off";
            var averageStandardDev = telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev")?.GetPropertyValue()?.AsBoolean;
            var averageStandardDevSelected = averageStandardDev.HasValue && averageStandardDev.Value ? "Enabled" : "Off";
            var loggingMode = telnotroDevice.DeviceProperties.ContainsKey("LoggingMode") ? telnotroDevice.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 : 0;
            // With LoggingMode 0 or absent the interval comes from the fixed-interval statistics
            // key; any other mode reads SampleInterval. A missing interval is reported as 0.
            var propertyKey = loggingMode == 0 ? "LoggingMode.FixedInterval.Statistics.SampleInterval" : "SampleInterval";
            var samplingRate = telnotroDevice.DeviceProperties.ContainsKey(propertyKey) ? telnotroDevice.DeviceProperties[propertyKey].GetPropertyValue().AsInteger32 : 0;

            var result = new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice));
            // For example, only Maximum set gives "Max=Enabled, Min=Off, Avg=Off, StdDev=Off"; the
            // order is fixed regardless of read order.
            result.Add(AnalyticsConstants.ParameterSelectedStats,
                                    "Max=" + maximumSelected + ", Min=" + minimumSelected + ", Avg=" + averageSelected + ", StdDev=" + averageStandardDevSelected);
            result.Add(AnalyticsConstants.ParameterSamplingRate, samplingRate.ToString());
            return result;
        }

        private static Dictionary<string, string> GetStartOptionParameters(Device telnotroDevice)
        {
            // 0 gives Start Now, 1 Start On Interval, 2 Start On Button Push, 3 or 4 Start On
            // Date; other values leave it empty. A 0 matches nothing in the second chain, so Start
            // Now is kept.
            var startType = telnotroDevice.GetProperty("StartType").GetPropertyValue().AsInteger32;
            var startOption = string.Empty;
            if (startType == 0)
                startOption = "Start Now";
            if (startType == 1) startOption = "Start On Interval";
            else if (startType == 2) startOption = "Start On Button Push";
            else if (startType == 3 || startType == 4) startOption = "Start On Date";
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice)) { { AnalyticsConstants.ParameterStartOptionType, startOption } };
        }

        private static Dictionary<string, string> GetCO2AltitudeCompensationParameters(Device telnotroDevice)
        {
            // A missing property reports No rather than failing.
            var property = telnotroDevice.GetProperty(".Sensor.UseCO2AltitudeCompensation");
            bool compensation = property != null ? property.GetPropertyValue().AsBoolean : false;
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice)) { { AnalyticsConstants.ParameterCo2AltitudeCompensation, compensation ? "Yes" : "No" } };
        }

        /// <summary>
        /// Runs the handler registered for eventName, or returns only the defaults when none is
        /// registered; a null eventName is rejected by the dictionary lookup.
        /// </summary>
        public static Dictionary<string, string> GetEventParameters(Device telnotroDevice, string eventName)
        {
            if (_eventToEventParametersMapping.ContainsKey(eventName))
            {
                return _eventToEventParametersMapping[eventName].Invoke(telnotroDevice);
            }
            return GetDefaultEventParameters(telnotroDevice);
        }

        public static Dictionary<string, string> GetBluetoothPowerSaveEventParameters(Device telnotroDevice)
        {
            var value = telnotroDevice.GetProperty("PowerSaveBLEMode").GetPropertyValue().AsBoolean;
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice)) { { AnalyticsConstants.ParameterSelection, value ? "On" : "Off" } };
        }

        public static Dictionary<string, string> GetBluetoothPowerSavingEventParameters(Device telnotroDevice)
        {
            // 0 reports On and 1 reports Off; every other value, such as 2, reports Water Detect.
            var value = telnotroDevice.GetProperty("PowerSavingMode").GetPropertyValue().AsInteger32;
            string setting = string.Empty;
            if (value == 0)
                setting = "On";
            else if (value == 1)
                setting = "Off";
            else
                setting = "Water Detect";
            return new Dictionary<string, string>(GetDefaultEventParameters(telnotroDevice)) { { AnalyticsConstants.ParameterSelection, setting } };
        }

        public static Dictionary<string, string> GetDefaultEventParameters(Device telnotroDevice)
        {
            var dictionary = new Dictionary<string, string>();
            // The OS version is always present, so even a null device yields a non-empty
            // dictionary.
            dictionary.Add(AnalyticsConstants.ParameterOSVersion, Plugin.DeviceInfo.CrossDeviceInfo.Current.Version);
            if (telnotroDevice != null)
            {
                // Model and serial are added only when a device exists; the model is the
                // converter's output turned into text.
                var modelNumber = _pIDToModelNumberConverter.Convert(telnotroDevice?.ModelNumber, null, null, null).ToString();
                var serialNumber = telnotroDevice.SerialNumber;
                dictionary.Add(AnalyticsConstants.ParameterModel, modelNumber);
                dictionary.Add(AnalyticsConstants.ParameterSerialNumber, serialNumber);
            }
            return dictionary;
        }
    }
}
