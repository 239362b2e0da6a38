/*
 * Builds the configuration payload that describes a logger launch, apparently serialized with
 * Newtonsoft.Json so that each snake_case property name becomes a JSON key. Each PropertyDictName
 * attribute pairs a property either with a device property name or with a nested IGetPropertyValue
 * type, whose GetValue computes the value from a Device. The nested helpers read
 * Device.DeviceProperties and sensor property entries, and they fall back to defaults such as 0,
 * false or null when a key is missing. The value of the "LoggingMode" device property is shared
 * across several helpers: 0 selects fixed-interval and alarm output, 1 selects burst output, and a
 * missing key counts as 0 in some places but suppresses both alarms and burst in others.
 * LoggingSettings and AlarmSettings hold nested sections of the same payload.
 */
using Newtonsoft.Json;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Sensors;
using LorraVex.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Cloud.Upload.Configuration
{
    /// <summary>
    /// Top-level request object; nested settings objects and the sensor list are attached as
    /// properties and are left null unless set.
    /// </summary>
    public class ConfigurationPostRequest
    {
        private string _config_timezone;
        private int _deployment_number;
        private string _configDate;

        /// <summary>
        /// Both the launch agent and the data source name start with the same fixed string. A later
        /// assignment of data_source_name, for example through its attribute mapping, overwrites
        /// it.
        /// </summary>
        public ConfigurationPostRequest()
        {
            launch_agent = "HOBOconnect";
            data_source_name = "HOBOconnect";
        }

        [PropertyDictName(PropertyName = "IsGatewayLogger")]
        public bool is_gateway_logger { get; set; }

        [PropertyDictName(GetPropertyValue = typeof(LabelValue))]
        public string label { get; set; }
        
        [PropertyDictName(PropertyName = "SerialNumber")]
        public string serial_number { get; set; }

        /// <summary>
        /// Mapped from the device's launch count.
        /// </summary>
        [PropertyDictName(PropertyName = "LaunchCount")]
        public int deployment_number
        {
            get => _deployment_number;
            // A value of 0 is stored as 1, so an unlaunched count reads as the first deployment.
            // Negative values are kept as given.
            set => _deployment_number = value == 0 ? 1 : value;
        }

        [PropertyDictName(PropertyName = "DisplayMetric")]
        public bool is_display_metric { get; set; }

        [PropertyDictName(PropertyName = "StealthMode")]
        public bool is_lcd_off { get; set; }
        
        /// <summary>
        /// Has no attribute, so it is not filled from the device property map and must be set
        /// directly.
        /// </summary>
        public double starting_battery_voltage { get; set; }
        
        [PropertyDictName(PropertyName = "LoggerLocationLatitude")]
        public double latitude { get; set; }
        
        [PropertyDictName(PropertyName = "LoggerLocationLongtitude")]
        public double longitude { get; set; }
        
        [PropertyDictName(PropertyName = "StartTime")]
        public string config_date
        {
            get { return _configDate; }
            set
            {
                // A null or empty value is ignored and the previous date is kept. Otherwise the
                // stored value is the output of the utility date formatter, not the raw input.
                if (string.IsNullOrEmpty(value)) return;
                _configDate = UtilityMethods.FormatToHOBOLinkDate(value);
            }

        }

        [PropertyDictName(PropertyName = "StartTZString")]
        public string config_timezone
        {
            get => _config_timezone;
            set
            {
                // Like config_date, a null or empty time zone leaves the earlier value in place
                // rather than clearing it.
                if (string.IsNullOrEmpty(value)) return;
                _config_timezone = value;
            }
        }
        
        [PropertyDictName(PropertyName = "StartTZOffset")]
        public int config_timezone_offset { get; set; }
        
        [PropertyDictName(PropertyName = "StartTZIsDST")]
        public bool is_timezone_dst_at_config_time { get; set; }
        
        public string launch_agent { get; set; }

        [PropertyDictName(PropertyName = "DataSourceName")]
        public string data_source_name { get; set; }

        [PropertyDictName(PropertyName = "GroupName")]
        public string group { get; set; }

        public LoggingSettings logging_settings { get; set; }

        public AlarmSettings alarm_settings { get; set; }

        public StopSettings stop_settings { get; set; }

        public StartSettings start_settings { get; set; }

        /// <summary>
        /// Excluded from JSON output; only the sensors list below is sent.
        /// </summary>
        [JsonIgnore]
        public List<SensorHead> sensor_heads { get; set; }

        [PropertyDictName(GetPropertyValue = typeof(SensorsValue))]
        public List<Sensor> sensors { get; set; }
        
        /// <summary>
        /// Turns each sensor property entry into a Sensor record, keeping the device's order from
        /// GetSensorPropertiesOrdered. Battery entries are skipped, and so is any entry whose SID
        /// yields an empty product or measurement type.
        /// </summary>
        class SensorsValue : IGetPropertyValue
        {
            public object GetValue(Device device)
            {
                List<Sensor> l_sensors = new List<Sensor>();
                List<PropertyEntry> entries = device.GetSensorPropertiesOrdered();
                
                foreach (var entry in entries)
                {
                    // Battery readings are never reported as sensors.
                    if(entry.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery) continue;
                    var sp = entry.GetUpdatedSensorProperties();
                    
                    var derived = sp.IsDerived;
                    var sensor_id = entry.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID;
                    // A missing enabled property makes the sensor disabled even if it is derived.
                    // When the property is present, a derived sensor counts as enabled whatever
                    // its flag says.
                    var enabled = sp.PropSensorEnabled != null && (sp.PropSensorEnabled.AsBoolean || derived);
                    var isDynamicSensor = sp.DeviceSensor is DynamicSensor;
                    var isCustomScaled = sp.PropIsCustomScaling != null && sp.PropIsCustomScaling.AsBoolean;
                    string sensorScalingJson = null;
                    
                    // Scaling coefficients are serialized to a JSON string only for a
                    // DynamicSensor with custom scaling turned on. Every other sensor sends null
                    // for scaling_json, scaled_units and scaled_series.
                    if (isDynamicSensor && isCustomScaled)
                    {
                        var scalingjson = new ScalingJson
                        {
                            fwdCoefficients = (sp.DeviceSensor as DynamicSensor).CalculatForwardCoefficients(),
                            revCoefficients = (sp.DeviceSensor as DynamicSensor).CalculatReverseCoefficients()
                        };
                        var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(scalingjson);
                        sensorScalingJson = jsonString;
                    }
                    
                    // The SID chooses the measurement type and product, and the ordinal serves as
                    // both ordinal and channel_number.
                    var sid = sp.PropSelected.AsUnsignedInteger8;
                    var ordinal = sp.PropSensorOrdinal.AsInteger32;
                    var product = "";
                    
                    // A derived, non-configurable dew point sensor takes its product from the
                    // first sensor listed in DependantOn, matched by ordinal, instead of from its
                    // own SID. The measurement type still comes from its own SID.
                    if (sp.IsDerived && !sp.IsConfigurable && sensor_id == SENSOR_TYPEID.TYPE_DewPoint)
                    {
                        // Assumes an entry with that ordinal exists; First throws
                        // InvalidOperationException if none matches.
                        var dependant_on_entry = entries.First(s => s.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32
                                                              == sp.DependantOn.First());
                        var dependant_sid = dependant_on_entry.GetUpdatedSensorProperties().PropSelected.AsUnsignedInteger8;
                        product = UtilityMethods.GetSensorMeasurementTypeAndProductTypeBySID(dependant_sid).Item2;
                    }
                    else
                    {
                        product = UtilityMethods.GetSensorMeasurementTypeAndProductTypeBySID(sid).Item2;
                    }

                    string title = null;
                    
                    if (isDynamicSensor && isCustomScaled)
                    {
                        // An empty or missing series name gives null rather than an empty title.
                        title = sp.PropSeriesName != null && !string.IsNullOrEmpty(sp.PropSeriesName.AsString)
                            ? sp.PropSeriesName.AsString
                            : null;
                    }

                    // The serial number joins the device serial and the ordinal, for example "ABC"
                    // and 2 give "ABC-2". Alarms are built only when LoggingMode exists and equals
                    // 0, and burst only when it equals 1, both from the same high and low alarm
                    // properties. A missing LoggingMode therefore sends neither. Altitude
                    // calibration is attached only for SID 40, and an empty WaterLevel only for
                    // SID 46.
                    var sensor = new Sensor
                    {
                        ordinal = sp.PropSensorOrdinal.AsInteger32,
                        channel_number = ordinal,
                        sid = sid,
                        scaled_series = title,
                        scaled_units = isDynamicSensor && isCustomScaled ? sp.PropSensorUnit?.AsString : null,
                        scaling_json = isDynamicSensor && isCustomScaled ? sensorScalingJson : null,
                        serial_number = device.DeviceProperties["SerialNumber"].GetPropertyValue().AsString + "-" + ordinal.ToString(),
                        derived = derived && !sp.IsConfigurable,
                        measurement_type = UtilityMethods.GetSensorMeasurementTypeAndProductTypeBySID(sid).Item1,
                        enabled = enabled,
                        product = product,
                        alarms = !device.DeviceProperties.ContainsKey("LoggingMode")
                             || device.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 != 0
                                 ? null 
                                 : new Alarms
                             {
                                 high_alarm_enabled = sp.AlarmHighEnabled != null ? sp.AlarmHighEnabled.AsBoolean : false,
                                 high_alarm_value = sp.AlarmHighRealValue != null ? sp.AlarmHighRealValue.AsDouble : 0,
                                 low_alarm_enabled = sp.AlarmLowEnabled != null ? sp.AlarmLowEnabled.AsBoolean : false,
                                 trip_action = sp.AlarmRaiseAfterTimeCumulative != null
                                     ? (sp.AlarmRaiseAfterTimeCumulative.AsInteger32 == 0)
                                     ? "CUMULATIVE"
                                     : "CONSECUTIVE"
                                     : "CUMULATIVE",
                                 low_alarm_value = sp.AlarmLowRealValue != null ? sp.AlarmLowRealValue.AsDouble : 0,
                             },
                        burst = !device.DeviceProperties.ContainsKey("LoggingMode") 
                             || device.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 != 1
                                 ? null 
                                 : new Burst
                             {
                                 burst_high_enabled = sp.AlarmHighEnabled != null ? sp.AlarmHighEnabled.AsBoolean : false,
                                 burst_low_enabled = sp.AlarmLowEnabled != null ? sp.AlarmLowEnabled.AsBoolean : false,
                                 burst_high_limit = sp.AlarmHighRealValue != null ? sp.AlarmHighRealValue.AsDouble : 0,
                                 burst_low_limit = sp.AlarmLowRealValue != null ? sp.AlarmLowRealValue.AsDouble : 0,
                             },
                        altitude_calibration = sid != 40 ? null : new AltitudeCalibration
                        {
                            altitude = sp.AltitudeValue != null ? sp.AltitudeValue.AsDouble : 0,
                            altitude_comp_enabled = sp.UseCO2AltitudeCompensation != null
                                ? sp.UseCO2AltitudeCompensation.AsBoolean
                                : false,
                            altitude_units = sp.AltitudeUnitsInEnglish != null
                                ? sp.AltitudeUnitsInEnglish.AsBoolean ? "FEET" : "METERS"
                                : "METERS",
                            calibration_option = sp.UseCO2AutoCalibration != null
                                ? sp.UseCO2AutoCalibration.AsBoolean ? "AUTO" : "MANUAL"
                                : "MANUAL",
                        },
                        water_level = sid == 46 ? new WaterLevel() : null
                    };

                    // The check runs after the full Sensor has been built, so unmapped SIDs are
                    // dropped silently rather than sent with blank fields.
                    if(string.IsNullOrEmpty(sensor.product) || string.IsNullOrEmpty(sensor.measurement_type)) continue;
                    l_sensors.Add(sensor);
                }
                
                return l_sensors;
            }
        }

        /// <summary>
        /// Uses the device description as the label and falls back to the serial number when the
        /// description is missing or empty.
        /// </summary>
        class LabelValue : IGetPropertyValue
        {
            public object GetValue(Device device)
            {
                PropertyEntry PeLabel = device.GetProperty("Description");
                string label = PeLabel?.GetPropertyValue()?.AsString;
                PropertyEntry PeSerial = device.GetProperty("SerialNumber");
                string serial = PeSerial?.GetPropertyValue().AsString;
                return string.IsNullOrEmpty(label) ? serial : label;
            }
        }
    }

    /// <summary>
    /// One segment of a logging schedule: sample_count samples taken at the given interval.
    /// </summary>
    public class LoggingInterval
    {
        public string interval_type { get; set; }
        public int interval { get; set; }
        public double sample_count { get; set; }
        public int sort_order { get; set; }
    }

    public class LoggingSettings
    {
        private string _logging_mode;

        /// <summary>
        /// Each property is computed by the nested helper named in its attribute rather than read
        /// from a single device property.
        /// </summary>
        [PropertyDictName(GetPropertyValue = typeof(LoggingIntervalValue))] 
        public List<LoggingInterval> logging_intervals { get; set; }

        [PropertyDictName(GetPropertyValue = typeof(LoggingMode))] 
        public string logging_mode
        {
            get => _logging_mode;
            set{ _logging_mode = value; }
        }

        [PropertyDictName(GetPropertyValue = typeof(SampleIntervalValue))]
        public int sampling_interval { get; set; }

        [PropertyDictName(PropertyName = "LoggingMode.FixedInterval.Statistics.Average")]
        public bool is_log_avg { get; set; }

        [PropertyDictName(PropertyName = "LoggingMode.FixedInterval.Statistics.Maximum")]
        public bool is_log_max { get; set; }

        [PropertyDictName(PropertyName = "LoggingMode.FixedInterval.Statistics.Minimum")]
        public bool is_log_min { get; set; }
        
        [PropertyDictName(PropertyName = "LoggingMode.FixedInterval.Statistics.Average.StandardDev")]
        public bool is_log_std_dev { get; set; }

        /// <summary>
        /// In mode 0, or when LoggingMode is absent, the interval is read from the fixed-interval
        /// statistics key; any other mode reads "SampleInterval". If the chosen key is missing, the
        /// result is 0.
        /// </summary>
        private class SampleIntervalValue : IGetPropertyValue
        {
            public object GetValue(Device device)
            {
                var checkIfReady = device.DeviceProperties.ContainsKey("LoggingMode")
                    ? device.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 : 0;
                var sampleIntervalProperty =
                    checkIfReady == 0 ? "LoggingMode.FixedInterval.Statistics.SampleInterval" : "SampleInterval";
                return device.DeviceProperties.ContainsKey(sampleIntervalProperty)
                    ? device.DeviceProperties[sampleIntervalProperty].GetPropertyValue().AsInteger32
                    : 0;
            }
        }
        
        private class LoggingIntervalValue : IGetPropertyValue
        {
            public object GetValue(Device device)
            {
                // Model 9222 reports a list of interval segments. Every other model gets a single
                // segment holding "LoggingInterval" (0 if missing) with a sample count of 1.
                if (device.ModelNumber == 9222)
                {
                    var logIntervals = new List<LoggingInterval>();
                    var dynamoPropertyValues =
                        (List<DynamicProperty>)(device.DeviceProperties.ContainsKey("LoggingIntervals")
                        ? device.DeviceProperties["LoggingIntervals"].GetPropertyValue().Value
                        : null);

                    // A missing "LoggingIntervals" property gives an empty list, not null.
                    if (dynamoPropertyValues == null)
                        return logIntervals;

                    // The running sum adds each segment's points before sample_count is chosen. A
                    // segment with 0 points adds nothing, so it takes whatever remains of 35592.
                    // For example, points 1000, 2000 and 0 give sample counts 1000, 2000 and 35592
                    // − 3000 = 32592.
                    float sum = 0;
                    // Elements are read through dynamic, so the points and interval members are
                    // resolved at run time.
                    foreach (dynamic d in dynamoPropertyValues)
                    {
                        sum += d.points;
                        logIntervals.Add(new LoggingInterval
                        {
                            interval = d.interval,
                            interval_type = "",
                            sample_count = d.points == 0 ? 35592d - sum : d.points,
                            sort_order = 0,
                        });
                    }
                    return logIntervals;
                }
                
                return new List<LoggingInterval>
                {
                    new LoggingInterval
                    {
                        interval = device.DeviceProperties.ContainsKey("LoggingInterval")
                            ? device.DeviceProperties["LoggingInterval"].GetPropertyValue().AsInteger32 : 0,
                        interval_type = "",
                        sample_count = 1,
                        sort_order = 0,
                    },
                };
            }
        }

        /// <summary>
        /// Maps the device settings to a mode string. In mode 0, or with LoggingMode absent: normal
        /// fixed-interval plus statistics gives CURRENT_AND_STATS, normal alone gives CURRENT_ONLY,
        /// and not normal gives STATS_ONLY whatever the statistics flag is.
        /// </summary>
        private class LoggingMode : IGetPropertyValue
        {
            public object GetValue(Device device)
            {
                var checkIfReady = device.DeviceProperties.ContainsKey("LoggingMode")
                    ? device.DeviceProperties["LoggingMode"].GetPropertyValue().AsInteger32 : 0;
                var statsMode = device.DeviceProperties.ContainsKey("LoggingMode.Statistics.Enabled")
                    ? device.DeviceProperties["LoggingMode.Statistics.Enabled"].GetPropertyValue().AsBoolean : false;
                var currentMode = device.DeviceProperties.ContainsKey("LoggingMode.FixedInterval.Normal")
                    ? device.DeviceProperties["LoggingMode.FixedInterval.Normal"].GetPropertyValue().AsBoolean : false;

                if (checkIfReady == 0)
                {
                    if (currentMode)
                    {
                        return statsMode ? "CURRENT_AND_STATS" : "CURRENT_ONLY";
                    }
                    return "STATS_ONLY";
                }
                
                // Any nonzero LoggingMode, not only 1, is reported as CURRENT_AND_BURST.
                return "CURRENT_AND_BURST";
            }
        }
    }

    public class AlarmSettings
    {
        private string _maintain_alarms_until;

        [PropertyDictName(PropertyName = "AudibleAlarms")]
        public bool chirp_on_alarm { get; set; }

        /// <summary>
        /// Stores a mapped label rather than the raw value, so reading back a stored "1" returns
        /// "SENSOR_WITHIN_LIMITS".
        /// </summary>
        [PropertyDictName(PropertyName = "MaintainVisualAlarm")]
        public string maintain_alarms_until
        {
            get => _maintain_alarms_until;
            set
            {
                if (value == "0")
                {
                    _maintain_alarms_until = "RECONFIGURE";
                }
                else if (value == "1")
                {
                    _maintain_alarms_until = "SENSOR_WITHIN_LIMITS"; 
                }
                else if (value == "2")
                {
                    _maintain_alarms_until = "BUTTON_PUSH"; 
                }
                else
                {
                    // Values other than "0", "1" and "2", including null and labels that are
                    // already mapped, are stored unchanged. Assigning an existing label again
                    // therefore keeps it as it is.
                    _maintain_alarms_until = value;
                }
            }
        }
    }
}
