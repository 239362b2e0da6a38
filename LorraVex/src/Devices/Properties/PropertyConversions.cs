/*
 * Translates between the raw tag-derived properties of one device and a richer set of dotted
 * "semantic" properties, in both directions. The inbound path is PostProcessInboundProperties,
 * which runs a fixed sequence of ConvertInbound* steps over the device's property store. Those
 * steps read raw entries such as StartType, StopTime, AlarmBurstMode or MinMaxAvgStdDev and write
 * derived ones such as StartType.DateTime or LoggingMode.FixedInterval.Statistics.*. The outbound
 * ConvertOutbound* methods flatten the semantic entries back into raw ones and append tags to a
 * header. Each of them takes the current header index and returns the advanced one, so calls are
 * chained by passing each result to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorraVex.HOBO;
using LorraVex.Common;
using static LorraVex.Common.Definitions;
using LorraVex.Utilities;
using LorraVex.Sensors;
using static LorraVex.Common.APIExceptions;
using LorraVex.Logs;

namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// PropertyConversions is a class where properties of different semantic types are converted back and forth.  
    /// It thus provides unit conversions, hex tag translations and more.
    /// </summary>
    /// 
    public class PropertyConversions
    {
        /// <summary>
        /// Device whose property store the conversions read and write through GetProperty,
        /// SetProperty and DeleteProperty; ConvertInboundInvalidHeaderProperties is the one method
        /// that works on a device passed to it instead.
        /// </summary>
        private Device TelnotroDevice;
        readonly ILogger _logger;
        /// <summary>
        /// Captured from the device at construction; the conversion methods below reach properties
        /// through TelnotroDevice rather than through this field.
        /// </summary>
        private PropertyDictionary DeviceProperties;

        /// <summary>
        /// Only captures state; no conversion runs here, so the caller must invoke
        /// PostProcessInboundProperties or the outbound methods explicitly.
        /// </summary>
        public PropertyConversions(Device telnotroDevice, ILogger logger)
        {
            this.TelnotroDevice = telnotroDevice;
            _logger = logger;
            DeviceProperties = TelnotroDevice.DeviceProperties;
        }
        /// <summary>
        /// Sets the same state as the two-argument constructor; every outbound method still
        /// receives its header as a parameter on each call.
        /// </summary>
        public PropertyConversions(Device telnotroDevice, ILogger logger, TagHOBOHeader hoboHeader)
        {
            this.TelnotroDevice = telnotroDevice;
            _logger = logger;
            DeviceProperties = TelnotroDevice.DeviceProperties;
        }

        /// <summary>
        /// PostProcess the initial set of tags read from the tag file reader
        /// Be careful to not cause dependency loops, this should be a one-way process!
        /// </summary>
        public void PostProcessInboundProperties()
        {
            // Each step has its own try/catch so that one failure, such as a missing StartType or
            // StopType throwing PROPERTY_EXCEPTION, is logged and the remaining steps still run.
            // The timestamp step comes first because the start and stop steps derive
            // StartType.DateTime and StopType.TimeOption.DateTime from StartTime, which must
            // already be shifted to UTC.
            try
            {
                ConvertInboundTimestampProperties();
            }
            catch(Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundTimestampProperties");
            }

            try {
                ConvertInboundStartType();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundStartType");
            }

            try
            {
                ConvertInboundStopType();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundStopType");
            }

            try {
                ConvertInboundLoggingModeOptions();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundLoggingModeOptions");
            }

            // Runs after the logging-mode step on purpose: it rewrites
            // LoggingMode.FixedInterval.Normal from LogStatsOnly and can set
            // LoggingMode.Statistics.Enabled back to true after burst mode cleared it, so its
            // values win.
            try
            {
                ConvertInboundStatisticsOptions();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundStatisticsOptions");
            }

            try {
                ConvertInboundAlarmOptions();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundAlarmOptions");
            }

            // Runs after the statistics step and touches only the power-saving properties, so its
            // position relative to the earlier steps does not change their results.
            try
            {
                ConvertInboundSpecialProperties();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundSpecialProperties");
            }

            // Runs last and rebuilds the device's SensorReadings list from the sensor properties
            // as they stand after all earlier steps.
            try
            {
                ConvertInboundSensorProperties();
            }
            catch (Exception ex)
            {
                _logger.Error("PostProcessProperties: Caught exception \"" + ex.Message + "\" on call to ConvertInboundSensorProperties");
            }

        }

        /// <summary>
        /// Fallback used when the header cannot be read: the serial number becomes the Description,
        /// and the time-zone fields come from the host's current local zone instead of from the
        /// device.
        /// </summary>
        public void ConvertInboundInvalidHeaderProperties(Device telnotroDevice)
        {
            telnotroDevice.SetProperty("Description", new PropertyValue(telnotroDevice.SerialNumber));
            DateTimeOffset localTimeAndOffset = DateTimeOffset.Now;
            // The offset is taken from the current moment, so it already includes any
            // daylight-saving shift; a host at UTC+01:00 yields 3600 and one at UTC-05:00 yields
            // -18000.
            telnotroDevice.ConfigurationTZOffsetFromUTC = (int)localTimeAndOffset.Offset.TotalSeconds;
            TimeZoneInfo localTZInfo = TimeZoneInfo.Local;
            // The name is chosen by whether daylight saving is in effect right now: DaylightName
            // when it is, DisplayName otherwise, with ConfigurationTZIsDST set to match.
            if (localTZInfo.IsDaylightSavingTime(localTimeAndOffset))
            {
                telnotroDevice.ConfigurationTZName = localTZInfo.DaylightName;
                telnotroDevice.ConfigurationTZIsDST = true;
            }
            else
            {
                telnotroDevice.ConfigurationTZName = localTZInfo.DisplayName;
                telnotroDevice.ConfigurationTZIsDST = false;
            }
        }

        /// <summary>
        /// Derives the boolean AudibleAlarms from the first byte of the raw AlarmChirpProperties
        /// array. Whether the entry is present or not, AudibleAlarms is always written, so later
        /// outbound code can rely on it existing.
        /// </summary>
        public void ConvertInboundAlarmOptions()
        {
            _logger.Debug("ConvertInboundAlarmOptions: Processing Alarm-related tags");
            // deal with AudibleAlarms
            PropertyEntry entry = TelnotroDevice.GetProperty("AlarmChirpProperties");
            // A missing entry and an empty or null array both lead to false and to the shared
            // debug message at the end of the method.
            if (entry != null)
            {
                byte[] propertyValue = entry.GetPropertyValue().AsByteArray;
                if (propertyValue != null && propertyValue.Length >= 1)
                {
                    // Only a first byte of exactly 1 means on; 0, 2 or any other value gives
                    // false. Any bytes after the first are ignored.
                    bool audibleAlarms = propertyValue[0] == 1 ? true : false;
                    TelnotroDevice.SetProperty("AudibleAlarms", new PropertyValue(audibleAlarms));
                    _logger.Debug("ConvertInboundAlarmOptions: AudibleAlarms set to " + audibleAlarms);
                    // The early return skips the fallback log message that follows, so that
                    // message only appears when the default was applied.
                    return;
                }
                else
                {
                    // if invalid property, then set to zero by default
                    TelnotroDevice.SetProperty("AudibleAlarms", new PropertyValue(false));
                }
            }
            else
            {
                // if no property exists, set to zero by default
                TelnotroDevice.SetProperty("AudibleAlarms", new PropertyValue(false));
            }
            _logger.Debug("ConvertInboundAlarmOptions: No or defective AlarmChirpProperties property, AudibleAlarms set to false");
            return;
        }

        /// <summary>
        /// Maps the raw AlarmBurstMode value onto the semantic LoggingMode flags.
        /// ConvertOutboundLoggingModeOptions performs the reverse mapping: LoggingMode 0 there
        /// writes AlarmBurstMode 1, and LoggingMode 1 there writes AlarmBurstMode 2.
        /// </summary>
        public void ConvertInboundLoggingModeOptions()
        {
            _logger.Debug("ConvertInboundLoggingModeOptions: Processing Interval related tags");
            // deal with interval-related logging mode properties,
            // defaults to no alarm and fixed interval sampling
            TelnotroDevice.SetProperty("LoggingMode.AlarmMode", new PropertyValue(false));
            // The defaults are written before the raw tag is read. A missing AlarmBurstMode, or
            // any value other than 1 or 2, therefore leaves alarm mode off and normal
            // fixed-interval logging on.
            TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal",new PropertyValue(true));

            // then resetting them based on the actual property if it exists
            PropertyEntry entry = TelnotroDevice.GetProperty("AlarmBurstMode");
            if (entry != null)
            {
                // Read as a signed 8-bit value. Cases exist only for 1 (alarm mode) and 2 (burst
                // mode); a value of 0 keeps the defaults set above.
                int modeValue = entry.GetPropertyValue().AsInteger8;
                switch (modeValue)
                {
                    // Alarm mode keeps normal fixed-interval logging unless LogStatsOnly is
                    // present and true. ConvertInboundStatisticsOptions later recomputes the same
                    // flag from LogStatsOnly.
                    case 1:
                        PropertyEntry logStatsEntry = TelnotroDevice.GetProperty("LogStatsOnly");
                        if (logStatsEntry != null && logStatsEntry.GetPropertyValue().AsBoolean)
                        {
                           TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal", new PropertyValue(false));
                        } else
                        {
                            TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal", new PropertyValue(true));
                        }
                        TelnotroDevice.SetProperty("LoggingMode.AlarmMode", new PropertyValue(true));
                        _logger.Debug($"ConvertInboundLoggingModeOptions: AlarmMode: LoggingMode.FixedInterval.Normal set to " + 
                            $"{TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Normal").GetPropertyValue().AsBoolean}"  + 
                            $", LoggingMode.AlarmMode set to true");
                        break;

                    // Burst mode sets LoggingMode to 1 and turns statistics off. Because the
                    // statistics step runs afterwards, a nonzero MinMaxAvgStdDev bitmap can turn
                    // LoggingMode.Statistics.Enabled back on.
                    case 2:
                        TelnotroDevice.SetProperty("LoggingMode", new PropertyValue((byte)1));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal", new PropertyValue(true));
                        TelnotroDevice.SetProperty("LoggingMode.AlarmMode", new PropertyValue(false));
                        TelnotroDevice.SetProperty("LoggingMode.Statistics.Enabled", new PropertyValue(false));
                        _logger.Debug("ConvertInboundLoggingModeOptions: BurstMode LoggingMode.FixedInterval.Normal = true, LoggingMode.AlarmMode and " +
                            "LoggingMode.Statistics.Enabled = false");
                        // SampleInterval is taken as whole seconds; a raw value of 30 becomes a
                        // TimeSpan of 00:00:30 stored as LoggingMode.BurstLogging.Interval. If
                        // SampleInterval is missing, no burst interval is written.
                        PropertyEntry sampleIntervalEntry = TelnotroDevice.GetProperty("SampleInterval");
                        if (sampleIntervalEntry != null)
                        {
                            TimeSpan sampleIntervalInTimeSpan = TimeSpan.FromSeconds(sampleIntervalEntry.GetPropertyValue().AsInteger32);
                            TelnotroDevice.SetProperty("LoggingMode.BurstLogging.Interval", new PropertyValue(sampleIntervalInTimeSpan));
                            _logger.Debug($"ConvertInboundLoggingModeOptions: LoggingMode.BurstLogging.Interval = {sampleIntervalInTimeSpan}");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Expands the raw StartType code into semantic start properties, using Delay and StartTime
        /// as inputs. It throws when StartType is absent; PostProcessInboundProperties catches and
        /// logs that exception.
        /// </summary>
        public void ConvertInboundStartType()
        {
            _logger.Debug("ConvertInboundStartType: Processing StartType tag");
            PropertyEntry startTypeEntry = TelnotroDevice.GetProperty("StartType");
            if (startTypeEntry == null)
            {
                throw new LorraVex.Common.APIExceptions.PROPERTY_EXCEPTION(1, 
                    "ConvertInboundStartType: failed to retrieve StartType property");
            }

            // A missing Delay is created with the value 1 second, so that every branch below can
            // read delayEntry without a null check.
            PropertyEntry delayEntry = TelnotroDevice.GetProperty("Delay");
            if (delayEntry == null)
            {
                TelnotroDevice.SetProperty("Delay", new PropertyValue(1));
                delayEntry = TelnotroDevice.GetProperty("Delay");
            }

            // Now, NextLoggingInterval and OnButtonPush carry no extra data to derive. A code that
            // matches no case leaves the properties as they are, and processing continues with the
            // interval check.
            switch (startTypeEntry.GetPropertyValue().AsInteger8)
            {
                case (sbyte)StartOptions.Now:
                case (sbyte)StartOptions.NextLoggingInterval:
                case (sbyte)StartOptions.OnButtonPush:
                    break;
                case (sbyte)StartOptions.AfterDelay:
                    // The raw Delay in seconds is copied into StartType.AfterDelay.
                    // ConvertOutboundStartType reads it back from there to rebuild Delay for this
                    // start type.
                    TelnotroDevice.SetProperty("StartType.AfterDelay", new PropertyValue(delayEntry.GetPropertyValue().AsInteger32));
                    _logger.Debug("ConvertInboundStartType: TODO:  Processing StartAfterElapsedTime option - nothing to be done");
                    break;
                case (sbyte)StartOptions.OnDate:
                    _logger.Debug("ConvertInboundStartType: Processing StartOnDateTime option, setting StartType and StartType.DateTime");
                    PropertyEntry entry = TelnotroDevice.GetProperty("StartTime");
                    if (entry != null)
                    {
                        // The target start is StartTime plus Delay. For example, a StartTime of
                        // 10:00:00 with a Delay of 90 gives 10:01:30. StartTime has already been
                        // shifted to UTC by the timestamp step when this runs through
                        // PostProcessInboundProperties.
                        DateTime startDate = entry.GetPropertyValue().AsDateTime;
                        double delay = delayEntry.GetPropertyValue().AsInteger32;
                        startDate = startDate.AddSeconds(delay);
                        // The result is stored with the same property data type as StartTime. If
                        // StartTime is missing, StartType.DateTime is not written at all.
                        TelnotroDevice.SetProperty("StartType.DateTime", new PropertyValue(entry.GetPropertyValue().PropDataType, startDate));
                        _logger.Debug($"ConvertInboundStartType:StartType property value is {TelnotroDevice.GetProperty("StartType").GetPropertyValue().AsInteger8}" +
                            $", StartType.DateTime property value is {startDate}");
                    }
                    break;
                case (sbyte)StartOptions.OnButtonPushDelay:
                    TelnotroDevice.SetProperty("StartType.AfterDelay", new PropertyValue(delayEntry.GetPropertyValue().AsInteger32));
                    _logger.Debug("ConvertInboundStartType: Processing StartOnButtonAfterElapsedTime option");
                    break;
                case (sbyte)StartOptions.StartNowOverride:
                    TelnotroDevice.SetProperty("StartType.AfterDelay", new PropertyValue(delayEntry.GetPropertyValue().AsInteger32));
                    _logger.Debug("ConvertInboundStartType: Processing StartNowOverridePreSetForButtonOrDelayed option");
                    break;
            }

            // check to see if we have a valid logging interval

            PropertyEntry loggingIntervalEntry = TelnotroDevice.GetProperty("LoggingInterval");
            // A missing LoggingInterval, or one of zero, is replaced by 60. Because the value is
            // read as unsigned, the <= 0 test only catches zero.
            if (loggingIntervalEntry == null || loggingIntervalEntry.GetPropertyValue().AsUnsignedInteger16 <= 0)
                TelnotroDevice.SetProperty("LoggingInterval", new PropertyValue((short)60));
        }

        /// <summary>
        /// Expands the raw StopType code, together with StopTime, Wrap, StopButton and
        /// ButtonRestart, into StopType.* semantic properties. It throws when StopType is absent
        /// and creates a Delay of 1 when none exists.
        /// </summary>
        public void ConvertInboundStopType()
        {
            _logger.Debug("ConvertInboundStopType: Processing StopType tag");
            PropertyEntry stopTypeEntry = TelnotroDevice.GetProperty("StopType");
            if (stopTypeEntry == null)
            {
                throw new LorraVex.Common.APIExceptions.PROPERTY_EXCEPTION(1,
                    "ConvertInboundStopType: failed to retrieve StopType property");
            }

            PropertyEntry delayEntry = TelnotroDevice.GetProperty("Delay");
            if (delayEntry == null)
            {
                TelnotroDevice.SetProperty("Delay", new PropertyValue(1));
                delayEntry = TelnotroDevice.GetProperty("Delay");
            }

            // Manual maps to TimeOption 0, AfterDelay to TimeOption 1 and OnDate to TimeOption 2.
            // ConvertOutboundStopType turns these TimeOption values back into the same StopType
            // codes.
            switch (stopTypeEntry.GetPropertyValue().AsInteger8)
            {
                // The MemoryOption of 0 written here can be overwritten just below when a Wrap
                // property is present.
                case (sbyte)StopOptions.Manual:
                    TelnotroDevice.SetProperty("StopType.TimeOption", new PropertyValue((byte)0));
                    TelnotroDevice.SetProperty("StopType.MemoryOption", new PropertyValue((byte)0));
                    break;

                case (sbyte)StopOptions.AfterDelay:
                    TelnotroDevice.SetProperty("StopType.TimeOption", new PropertyValue((byte)1));
                    PropertyEntry stopTimeEntry = TelnotroDevice.GetProperty("StopTime");

                    if (stopTimeEntry != null)
                    {
                        // StopTime holds the number of seconds after the start. For example, 86400
                        // becomes a TimeSpan of 1.00:00:00 stored as StopType.TimeOption.After.
                        uint stopTimeInterval = (uint)stopTimeEntry.GetPropertyValue().AsInteger32;
                        TimeSpan elapsedTimeToStop = TimeSpan.FromSeconds(stopTimeInterval);
                        TelnotroDevice.SetProperty("StopType.TimeOption.After", new PropertyValue(elapsedTimeToStop));
                    }

                    break;

                case (sbyte)StopOptions.OnDate:
                    TelnotroDevice.SetProperty("StopType.TimeOption", new PropertyValue((byte)2));
                    stopTimeEntry = TelnotroDevice.GetProperty("StopTime");

                    if (stopTimeEntry != null)
                    {
                        PropertyEntry startTimeEntry = TelnotroDevice.GetProperty("StartTime");
                        if (startTimeEntry != null)
                        {
                            DateTime startTime = startTimeEntry.GetPropertyValue().AsDateTime;
                            // The stop date is StartTime plus StopTime plus Delay plus one second.
                            // For example, StartTime 08:00:00, StopTime 3600 and Delay 1 add 3602
                            // seconds, giving 09:00:02. No date is written if either StartTime or
                            // StopTime is missing.
                            uint stopTimeInterval = (uint)(stopTimeEntry.GetPropertyValue().AsInteger32 + delayEntry.GetPropertyValue().AsInteger32 + 1);
                            DateTime stopOnDate = startTime.AddSeconds(stopTimeInterval);
                            TelnotroDevice.SetProperty("StopType.TimeOption.DateTime", new PropertyValue(stopOnDate));
                        }
                    }
                    break;
            }

            // The Wrap, StopButton and ButtonRestart blocks each run only when their raw tag
            // exists. When a tag is absent, the matching semantic property keeps whatever value it
            // already had.
            PropertyEntry wrapEntry = TelnotroDevice.GetProperty("Wrap");
            if (wrapEntry != null)
            {
                if (wrapEntry.GetPropertyValue().AsBoolean)
                    TelnotroDevice.SetProperty("StopType.MemoryOption", new PropertyValue((byte)1));
                else
                    TelnotroDevice.SetProperty("StopType.MemoryOption", new PropertyValue((byte)0));
            }

            PropertyEntry stopButtonEntry = TelnotroDevice.GetProperty("StopButton");
            if (stopButtonEntry != null)
            {
                if (stopButtonEntry.GetPropertyValue().AsBoolean)
                    TelnotroDevice.SetProperty("StopType.ButtonOption", new PropertyValue(true));
                else
                    TelnotroDevice.SetProperty("StopType.ButtonOption",new PropertyValue(false));
            }

            PropertyEntry allowRestartEntry = TelnotroDevice.GetProperty("ButtonRestart");
            if (allowRestartEntry != null)
            {
                if (allowRestartEntry.GetPropertyValue().AsBoolean)
                    TelnotroDevice.SetProperty("StopType.ButtonOption.AllowRestart", new PropertyValue(true));
                else
                    TelnotroDevice.SetProperty("StopType.ButtonOption.AllowRestart", new PropertyValue(false));
            }
        }

        /// <summary>
        /// Decodes the MinMaxAvgStdDev bitmap into four statistics flags and sets the statistics
        /// interval and enable flag. If the entry is missing, none of these are touched, and only
        /// the LogStatsOnly handling at the end runs.
        /// </summary>
        public void ConvertInboundStatisticsOptions()
        {
            _logger.Debug("ConvertInboundStatisticsOptions: Processing statistics related properties");
            PropertyEntry entry = TelnotroDevice.GetProperty("MinMaxAvgStdDev");

            if (entry != null)
            {
                // decifer the bitmap
                byte shiftedMask = (byte)entry.GetPropertyValue().AsInteger8;
                // Zero means statistics are off. In that case only LoggingMode.Statistics.Enabled
                // is cleared; the four per-statistic flags keep their earlier values.
                if (shiftedMask != 0)
                {
                    // valid bitmap exists
                    if ((shiftedMask & 8) > 0)
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Minimum", new PropertyValue(true));
                    else
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Minimum", new PropertyValue(false));

                    // The bit values are 8 for minimum, 4 for maximum, 2 for average and 1 for
                    // standard deviation. For example, a mask of 0x0B (8+2+1) enables minimum,
                    // average and standard deviation and disables maximum.
                    // ConvertOutboundStatisticsOptions rebuilds the mask with the same weights.
                    if ((shiftedMask & 4) > 0)
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Maximum", new PropertyValue(true));
                    else
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Maximum", new PropertyValue(false));

                    if ((shiftedMask & 2) > 0)
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average", new PropertyValue(true));
                    else
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average", new PropertyValue(false));

                    if ((shiftedMask & 1) > 0)
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev", new PropertyValue(true));
                    else
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev", new PropertyValue(false));

                    // get the sampling interval and set the value for statistics while we are at it
                    PropertyEntry sampleIntervalEntry = TelnotroDevice.GetProperty("SampleInterval");
                    // SampleInterval is read as whole seconds, the same way as the burst-mode
                    // interval, and stored as a TimeSpan in
                    // LoggingMode.FixedInterval.Statistics.SampleInterval.
                    if (sampleIntervalEntry != null)
                    {
                        TimeSpan sampleIntervalInTimeSpan = TimeSpan.FromSeconds(sampleIntervalEntry.GetPropertyValue().AsInteger32);
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.SampleInterval", new PropertyValue(sampleIntervalInTimeSpan));
                        _logger.Debug($"ConvertInboundStatisticsOptions: LoggingMode.FixedInterval.Statistics.Interval set to {sampleIntervalInTimeSpan}");
                    }

                    TelnotroDevice.SetProperty("LoggingMode.Statistics.Enabled", new PropertyValue(true));
                    _logger.Debug($"ConvertInboundStatisticsOptions: Statistics bitmap = {shiftedMask.ToString("X")}");
                } 
                else
                {
                    TelnotroDevice.SetProperty("LoggingMode.Statistics.Enabled", new PropertyValue(false));
                    _logger.Debug("ConvertInboundStatisticsOptions: LoggingMode.Statistics.Enabled set to false");
                }
            }

            // now check if log stats only
            PropertyEntry logStatsEntry = TelnotroDevice.GetProperty("LogStatsOnly");
            // This always overwrites LoggingMode.FixedInterval.Normal: it becomes false only when
            // LogStatsOnly is present and true, and true otherwise. Because this step runs after
            // the logging-mode step, this value is the one that remains.
            if (logStatsEntry != null && logStatsEntry.GetPropertyValue().AsBoolean)
            {
                TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal", new PropertyValue(false));
                _logger.Debug("ConvertInboundStatisticsOptions: LogStatsOnly == true, LoggingMode.FixedInterval.Normal set to false");
            }
            else
            {
                TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Normal", new PropertyValue(true));
                _logger.Debug("ConvertInboundStatisticsOptions: LoggingMode.FixedInterval.Normal set to true");

            }

            return;
        }

        /// <summary>
        /// Folds the two raw BLE flags into the single PowerSavingMode value.
        /// ConvertOutboundSpecialProperties splits that value back into the two flags.
        /// </summary>
        public void ConvertInboundSpecialProperties()
        {
            PropertyEntry entry = TelnotroDevice.GetProperty("PowerSaveBLEMode");
            if (entry != null)
            {
                // The PowerSaveBLEMode value, read as an 8-bit integer, is copied only when a
                // PowerSavingMode entry already exists; otherwise this block just logs.
                PropertyEntry oldEntry = TelnotroDevice.GetProperty("PowerSavingMode");
                if (oldEntry != null)
                {
                    TelnotroDevice.SetProperty("PowerSavingMode", new PropertyValue(entry.GetPropertyValue().AsInteger8));
                }
                _logger.Debug($"ConvertInboundSpecialProperties: PowerSaveBLEMode property value {entry.GetPropertyValue().AsInteger8}");
            }

            PropertyEntry newEntry = TelnotroDevice.GetProperty("WaterDetectBLEMode");
            if (newEntry != null)
            {
                // A true WaterDetectBLEMode sets PowerSavingMode to 2 whether or not the entry
                // existed before, and it overrides the value copied from PowerSaveBLEMode above.
                if (newEntry.GetPropertyValue().AsBoolean)
                {
                    TelnotroDevice.SetProperty("PowerSavingMode", new PropertyValue(2));
                }
                _logger.Debug($"ConvertInboundSpecialProperties: WaterDetectBLEMode property value {newEntry.GetPropertyValue().AsBoolean}");
            }
        }

        /// <summary>
        /// Reinterprets the raw StartTime as wall-clock time at the device's configured UTC offset
        /// and stores it back as UTC. It throws when StartTime is missing, and that exception is
        /// logged both here and by the caller.
        /// </summary>
        public void ConvertInboundTimestampProperties()
        {
            _logger.Debug("ConvertInboundTimestampProperties: Processing inbound timestamp properties");
            PropertyEntry entry = TelnotroDevice.GetProperty("StartTime");
            if (entry == null)
            {
                _logger.Error("ConvertInboundTimestampProperties: Throwing exception to report missing StartTime property");
                throw new LorraVex.Common.APIExceptions.PROPERTY_EXCEPTION(1,
                    "ConvertInboundTimestampProperties: failed to retrieve StartTime property");
            }
            // ConfigurationTZOffsetFromUTC is in seconds. For example, 12:00 at -18000 (UTC-05:00)
            // becomes 17:00 UTC. DateTimeOffset's constructor throws ArgumentException when the
            // DateTime is of Utc kind with a nonzero offset, or of Local kind with an offset that
            // differs from the host's.
            DateTimeOffset unAdjustedStartTime = new DateTimeOffset(entry.GetPropertyValue().AsDateTime,
                TimeSpan.FromSeconds(TelnotroDevice.ConfigurationTZOffsetFromUTC));
            // swap entry to be in UTC, what arrives is in local time of the host
            DateTimeOffset adjustedStartTime = unAdjustedStartTime.ToUniversalTime();
            // access the full property value like this so that we needn't change the data type
            entry.SetPropertyValue(new PropertyValue(TAG_TYPEID.TYPEIDDateTime, adjustedStartTime.DateTime));
            _logger.Debug($"ConvertInboundTimestampProperties: Start time before adjusting to UTC = {unAdjustedStartTime}, adjusted to UTC = {entry.GetPropertyValue().AsDateTime}");
        }

        /// <summary>
        /// Builds one SensorReading per sensor property, in the order that
        /// GetSensorPropertiesOrdered returns. Along the way it updates the scaling data of
        /// interchangeable sensors and the alarm values of water-level sensors.
        /// </summary>
        public void ConvertInboundSensorProperties()
        {
            List<PropertyEntry> sensorProps = TelnotroDevice.GetSensorPropertiesOrdered();
            // The list is replaced rather than appended to, so calling this method again discards
            // every reading built by an earlier call.
            TelnotroDevice.SensorReadings = new List<SensorReading>();
            foreach (var sensorProperty in sensorProps)
            {
                SensorProperties p = sensorProperty.GetUpdatedSensorProperties();

                // The sensor definition is looked up by the selected sensor id. This sensorInfo is
                // what the reading is built from, unless the branch for id 44 below replaces it.
                SensorDefProperties.SensorInfo sensorInfo = SensorDefProperties.SensorInfo.FromSID(p.PropSelected.AsUnsignedInteger8);
                SensorReading sensorReading;
                if (p.IsInterchangable)
                {
                    bool hasCustomScaling = false;
                    double rangeLow = 0.0;
                    double rangeHigh = 0.0;
                    double rawRangeLow = double.NaN;
                    double rawRangeHigh = double.NaN;
                    string customUnit = "";
                    string unit = "";
                    // The scaling selection, which defaults to 0, picks the entry in SensorRanges
                    // whose real low and high become the default range. For example, selection 1
                    // uses SensorRanges[1].
                    int scaleingSetting = p.PropScalingSelection?.AsInteger32 ?? 0;
                    if(sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Any())
                    {
                        rangeLow = sensorInfo.SensorRanges[scaleingSetting].RealLow;
                        rangeHigh = sensorInfo.SensorRanges[scaleingSetting].RealHigh;
                        p.SensorRangeLowRaw = new PropertyValue(rangeLow);
                        p.SensorRangeHighRaw = new PropertyValue(rangeHigh);
                    }
                    // Custom scaling applies only when the sensor definition allows it and a
                    // non-empty parameter string exists. In every other case, custom scaling is
                    // cleared and the parameter string is dropped.
                    if (sensorInfo.AllowsCustomScaling && p.PropParamValue != null && !String.IsNullOrEmpty(p.PropParamValue.AsString))
                    {
                        // The string must hold exactly five '|'-separated fields:
                        // unit|rawLow|rawHigh|scaledLow|scaledHigh.
                        // ConvertOutboundSensorPropertiesOption writes them in the same order, for
                        // example "psi|0|5|0|100". Any other field count is logged but leaves the
                        // default range in place and does not set PropIsCustomScaling.
                        string[] customParams = p.PropParamValue.AsString.Split('|');
                        if (customParams.Length == 5)
                        {
                            p.PropIsCustomScaling = new PropertyValue(true);

                            p.PropSensorUnit = new PropertyValue(TAG_TYPEID.TYPEIDString, customParams[0]);
                            // double.Parse uses the current culture and throws FormatException on
                            // text it cannot read. Such an exception ends this whole method, and
                            // the caller then logs it.
                            p.SensorRangeLowRaw = new PropertyValue(TAG_TYPEID.TYPEIDDouble, double.Parse(customParams[1]));
                            p.SensorRangeHighRaw = new PropertyValue(TAG_TYPEID.TYPEIDDouble, double.Parse(customParams[2]));
                            p.PropScaledLowValue = new PropertyValue(TAG_TYPEID.TYPEIDDouble, double.Parse(customParams[3]));
                            p.PropScaledHighValue = new PropertyValue(TAG_TYPEID.TYPEIDDouble, double.Parse(customParams[4]));

                            hasCustomScaling = true;
                            rangeLow = p.PropScaledLowValue.AsDouble;
                            rangeHigh = p.PropScaledHighValue.AsDouble;
                            rawRangeLow = p.SensorRangeLowRaw.AsDouble;
                            rawRangeHigh = p.SensorRangeHighRaw.AsDouble;
                            unit = customUnit = p.PropSensorUnit.AsString;
                        }
                        _logger.Verbose("PropertyConversions.ConvertInboundSensorProperties: Found custom scaling parameter for property " + sensorProperty.PropertyName + 
                            " parameters : " + p.PropParamValue.AsString);
                    }
                    else
                    {
                        // Without custom scaling, the raw range passed to UpdateSensor below stays
                        // NaN, and the unit strings stay empty.
                        p.PropIsCustomScaling = new PropertyValue(false);
                        p.PropParamValue = null;
                        hasCustomScaling = false;
                    }

                    ((DynamicSensor)p.DeviceSensor).UpdateSensor(p.PropSelected.AsUnsignedInteger8, hasCustomScaling,
                                        rawRangeHigh, rawRangeLow, rangeHigh, rangeLow, unit, customUnit, p.PropScalingSelection?.AsInteger8 ?? 0);
                }
                else if (UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                {
                    // The water-level alarm handling below applies only to sensor id 42. An
                    // enabled alarm whose delta value is missing is switched off instead of being
                    // left without a real threshold.
                    if (p.PropSelected.AsInteger32 == 42)
                    {
                        if (p.AlarmHighEnabled.AsBoolean)
                        {
                            if (p.AlarmHighDeltaValue != null)
                            {
                                // The real threshold is computed by
                                // LoggerUtilities.WaterLevelAlarmValue from the delta and the
                                // device's ReferenceWaterLevel. That property is read without a
                                // null check, so it must exist whenever an alarm is enabled.
                                double referenceWaterLevelForAlarm = TelnotroDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
                                double alarmHighDeltaValue = p.AlarmHighDeltaValue.AsDouble;
                                p.AlarmHighRealValue = new PropertyValue(TAG_TYPEID.TYPEIDDouble,LoggerUtilities.WaterLevelAlarmValue(alarmHighDeltaValue, referenceWaterLevelForAlarm));
                            }
                            else
                            {
                                p.AlarmHighEnabled = new PropertyValue(false);
                            }
                        }
                        if (p.AlarmLowEnabled.AsBoolean)
                        {
                            if (p.AlarmLowDeltaValue != null)
                            {
                                double referenceWaterLevelForAlarm = TelnotroDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
                                double alarmLowDeltaValue = p.AlarmLowDeltaValue.AsDouble;
                                p.AlarmLowRealValue = new PropertyValue(TAG_TYPEID.TYPEIDDouble, LoggerUtilities.WaterLevelAlarmValue(alarmLowDeltaValue, referenceWaterLevelForAlarm));
                            }
                            else
                            {
                                p.AlarmLowEnabled = new PropertyValue(false);
                            }
                        }
                    }
                    else if (p.PropSelected.AsInteger32 == 44)
                    {
                        // For sensor id 44, the definition is replaced by the first SensorTable
                        // entry whose SensorName equals the property's string value. First throws
                        // InvalidOperationException when no entry matches.
                        sensorInfo = SensorDefProperties.SensorTable.First(s => s.SensorName.Equals(sensorProperty.GetPropertyValue().AsString));
                    }
                }


                SensorDefProperties.SensorInfo readingInfo = sensorInfo;
                double val = 0;
                // A reading starts with value 0 and ReadingValueType.Invalid. The unit falls back
                // to an empty string, while the label may stay null.
                string sensorUnits = p.PropSensorUnit?.AsString ?? "";
                int sensorChannel = p.PropSensorOrdinal.AsInteger32;
                string sensorLabel = p.PropSensorName?.AsString;

                sensorReading = new SensorReading(readingInfo, val, sensorUnits, sensorChannel, sensorLabel, p.IsDerived,
                    p.IsConfigurable, p.Order, p.DefaultVisible, p.Type, ReadingValueType.Invalid, p.ChannelEnabled, p.ChannelName);
                TelnotroDevice.SensorReadings.Add(sensorReading);

            }
        }

        /// <summary>
        /// Returns true or throws CONFIGURE_EXCEPTION; it never returns false. The only check is
        /// that LoggingInterval exists and is nonzero, and the error message shows "(?)" when the
        /// property is missing.
        /// </summary>
        public bool PerformOutboundValidation()
        {
            // check to see if we have a valid logging interval
            PropertyEntry loggingIntervalEntry = TelnotroDevice.GetProperty("LoggingInterval");
            if(loggingIntervalEntry == null || loggingIntervalEntry.GetPropertyValue().AsUnsignedInteger16<=0)
            {
                string intervalValue = loggingIntervalEntry == null ? "(?)" : loggingIntervalEntry.GetPropertyValue().AsString;
                throw new CONFIGURE_EXCEPTION(1, "Invalid Logging Interval = " + intervalValue);
            }

            return true;
        }

        /// <summary>
        /// Emits the custom-scaling and scaling-selection tags for one interchangeable sensor and
        /// pushes the chosen ranges into its DynamicSensor. Battery sensors and non-interchangeable
        /// sensors return the index unchanged, and no tags are written for them.
        /// </summary>
        public int ConvertOutboundSensorPropertiesOption(TagHOBOHeader hoboHeader, SensorProperties sensorProps, int iHeaderIndex)
        {
            //Don't do anything if this is a battery sensor. The firmware will 
            //set the voltage range by default.
            if (sensorProps.PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery || 
                sensorProps.IsInterchangable == false)  // Don't send DAParam or SensorRange if not interchangable, extra data causes error in FW
                return iHeaderIndex;
            else
            {
                // The default range comes from SensorRanges at the scaling selection, as in
                // ConvertInboundSensorProperties. The raw bounds stay NaN unless custom scaling
                // applies.
                double rangeLow = 0, rangeHigh = 0, lowRaw = double.NaN, highRaw = double.NaN;

                bool hasCustomScaling = false;
                string customUnit = "";
                string unit = "";
                string paramsString = "";
                int scaleingSetting = sensorProps.PropScalingSelection?.AsInteger32 ?? 0;
                SensorDefProperties.SensorInfo sensorInfo = SensorDefProperties.SensorInfo.FromSID(sensorProps.PropSelected.AsUnsignedInteger8);
                if(sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Any())
                {
                    rangeLow = sensorInfo.SensorRanges[scaleingSetting].RealLow;
                    rangeHigh = sensorInfo.SensorRanges[scaleingSetting].RealHigh;
                }
                // Custom scaling requires both that the sensor definition allows it and that
                // PropIsCustomScaling is explicitly true; a null flag counts as false.
                if (sensorInfo.AllowsCustomScaling &&
                    sensorProps.PropIsCustomScaling?.AsBoolean == true)
                {
                    hasCustomScaling = true;
                    rangeLow = sensorProps.PropScaledLowValue.AsDouble;
                    rangeHigh = sensorProps.PropScaledHighValue.AsDouble;
                    lowRaw = sensorProps.SensorRangeLowRaw.AsDouble;
                    highRaw = sensorProps.SensorRangeHighRaw.AsDouble;
                    // This builds the same five-field unit|rawLow|rawHigh|scaledLow|scaledHigh
                    // string that the inbound path parses. The numbers are formatted with the
                    // current culture, the same culture that double.Parse uses on the way in.
                    paramsString = string.Format(sensorProps.PropSensorUnit.AsString + "|" +
                        $"{sensorProps.SensorRangeLowRaw.AsDouble}|" +
                        $"{sensorProps.SensorRangeHighRaw.AsDouble}|" +
                        $"{sensorProps.PropScaledLowValue.AsDouble}|" +
                        $"{sensorProps.PropScaledHighValue.AsDouble}");
                    // The string is written as UTF-8 bytes under tag 34923 and also stored as
                    // DAParams on the device.
                    byte[] analogRange = Encoding.UTF8.GetBytes(paramsString);
                    iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 34923, (uint)analogRange.Length, analogRange);
                    _logger.Verbose("PropertyConversions.ConvertOutboundSensorPropertiesOption: added custom scaling parameter  : " + paramsString);
                    TelnotroDevice.SetProperty("DAParams", new PropertyValue(paramsString));
                }
                else
                {
                    // Without custom scaling, the raw range is reset to the definition's default
                    // range, so an earlier custom raw range does not carry over.
                    sensorProps.SensorRangeHighRaw = new PropertyValue(rangeHigh);
                    sensorProps.SensorRangeLowRaw = new PropertyValue(rangeLow);
                }
                // The scaling selection is sent as a single-byte tag 34972 whenever it is set,
                // whether or not custom scaling applies.
                if (sensorProps.PropScalingSelection != null)
                {
                    byte[] scaling = UtilityMethods.ConvertByteToBytes(sensorProps.PropScalingSelection.AsInteger8);
                    iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 34972, (uint)scaling.Length, scaling);

                }
                // The early return above means only interchangeable sensors reach this point, so
                // this branch is always taken here.
                if (sensorProps.IsInterchangable)
                {
                    ((DynamicSensor)sensorProps.DeviceSensor).UpdateSensor(sensorProps.PropSelected.AsUnsignedInteger8, hasCustomScaling,
                        highRaw, lowRaw, rangeHigh, rangeLow, unit, customUnit, sensorProps.PropScalingSelection?.AsInteger8 ?? 0);
                }

                return iHeaderIndex;
            }
        }

        /// <summary>
        /// Flattens the alarm settings into header tags: AudibleAlarms becomes the chirp bytes
        /// under tag 35009, and MaintainVisualAlarm becomes one byte under tag 34995. Each tag is
        /// written only when its property exists.
        /// </summary>
        public int ConvertOutboundAlarmOptions(TagHOBOHeader hoboHeader, int headerIndex)
        {
            _logger.Debug("ConvertOutboundAlarmOptions: Processing Alarm-related tags");
            int startIndex = headerIndex;
            PropertyEntry entry = TelnotroDevice.GetProperty("AudibleAlarms");
            if (entry != null)
            {
                byte[] property = UtilityMethods.GetAlarmChirpProperties(entry.GetPropertyValue().AsBoolean);
                startIndex = hoboHeader.AddTagToHeader(startIndex, 35009, (uint)property.Length, property);
            }

            PropertyEntry maintainVisualAlarmEntry = TelnotroDevice.GetProperty("MaintainVisualAlarm");
            if (maintainVisualAlarmEntry != null)
            {
                byte[] property = UtilityMethods.ConvertByteToBytes(maintainVisualAlarmEntry.GetPropertyValue().AsInteger8);
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34995, (uint)property.Length, property);
            }

            return startIndex;
        }

        /// <summary>
        /// Reverses ConvertInboundLoggingModeOptions: LoggingMode 0 writes AlarmBurstMode 1, and
        /// LoggingMode 1 writes AlarmBurstMode 2. A missing LoggingMode, or any other value, writes
        /// nothing and returns the index unchanged.
        /// </summary>
        public int ConvertOutboundLoggingModeOptions(TagHOBOHeader hoboHeader, int headerIndex)
        {
            _logger.Debug("ConvertOutboundLoggingModeOptions: Processing loggingMode related properties to produce tags");
            int startIndex = headerIndex;
            PropertyEntry entry = TelnotroDevice.GetProperty("LoggingMode");
            if (entry != null)
            {
                // handle logging mode related properties
                switch (entry.GetPropertyValue().AsInteger8)
                {
                    // In this mode, SampleInterval is reset to zero. Tag 34996 with the value 1 is
                    // added only when LoggingMode.AlarmMode is true.
                    case 0:
                        TelnotroDevice.SetProperty("AlarmBurstMode", new PropertyValue((sbyte)1));
                        TelnotroDevice.SetProperty("SampleInterval", new PropertyValue(new TimeSpan(0, 0, 0)));
                        PropertyEntry alarmModeEntry = TelnotroDevice.GetProperty("LoggingMode.AlarmMode");
                        if (alarmModeEntry != null && alarmModeEntry.GetPropertyValue().AsBoolean)
                        {
                            byte[] alarmMode = UtilityMethods.ConvertByteToBytes(1);
                            startIndex = hoboHeader.AddTagToHeader(startIndex, 34996, (uint)alarmMode.Length, alarmMode);
                        }
                        break;

                    // Burst mode clears LoggingMode.Statistics.Enabled and all four statistic
                    // flags. ConvertOutboundStatisticsOptions therefore takes its disabled branch,
                    // but only if it runs after this method.
                    case 1:
                        TelnotroDevice.SetProperty("AlarmBurstMode", new PropertyValue((sbyte)2));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.SampleInterval", new PropertyValue(new TimeSpan(0,0,1)));
                        TelnotroDevice.SetProperty("LoggingMode.Statistics.Enabled", new PropertyValue(false));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Maximum", new PropertyValue(false));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Minimum", new PropertyValue(false));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average", new PropertyValue(false));
                        TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev", new PropertyValue(false));
                        byte[] burstMode = UtilityMethods.ConvertByteToBytes(2);
                        startIndex = hoboHeader.AddTagToHeader(startIndex, 34996, (uint)burstMode.Length, burstMode);
                        PropertyEntry entrySampleInterval = TelnotroDevice.GetProperty("SampleInterval");
                        if (entrySampleInterval != null)
                        {
                            // SampleInterval is sent as its raw bytes under tag 34913, which is
                            // the same tag that the statistics interval uses.
                            burstMode = entrySampleInterval.GetPropertyValue().AsByteArray;
                            startIndex = hoboHeader.AddTagToHeader(startIndex, 34913, (uint)burstMode.Length, burstMode);
                        }
                        break;
                }
            }
            return startIndex;
        }

        /// <summary>
        /// Computes the start time and Delay for the chosen start type, then writes StartType,
        /// StartTime (as local time) and Delay tags. StartType and Delay are read without null
        /// checks, so both must exist; the inbound path creates Delay when it is missing.
        /// </summary>
        public int ConvertOutboundStartType(TagHOBOHeader hoboHeader, int headerIndex)
        {
            _logger.Debug("ConvertOutboundStartType: Processing properties related to StartType to produce tags");
            PropertyEntry startTypeEntry = TelnotroDevice.GetProperty("StartType");
            StartOptions startType = (StartOptions)startTypeEntry.GetPropertyValue().AsInteger8;
            int startIndex = headerIndex;

            // get the local time
            DateTime timeToSet = DateTime.Now;
            PropertyEntry startTimeEntry = TelnotroDevice.GetProperty("StartTime");
            // StartNowOverride keeps the stored StartTime. Every other type replaces StartTime
            // with the current time plus one second in UTC, and that value becomes timeToSet for
            // the delay calculations below.
            if (startType == StartOptions.StartNowOverride)
            {
                timeToSet = TelnotroDevice.GetProperty("StartTime").GetPropertyValue().AsDateTime;
            }
            else
            {
                // ADJUSTMENT FOR FW EDGE CASE
                // Start-at-next-logging interval isn't quite right on the logger if the interval is 2 s or 5 s, 
                // for reasons I don't understand, but it calculates the intervals mid sample if you give it a time that needs to start 
                // exactly on an even second.  Artificial adjustment of 1 second is a simple way to force the logger to operate.
                DateTime projectedStartTime = DateTime.Now;
                projectedStartTime = projectedStartTime.AddSeconds(1);
                timeToSet = projectedStartTime.ToUniversalTime();
                _logger.Debug($"ConvertOutboundStartType: Projected time of launch is {timeToSet}");
                TelnotroDevice.SetProperty("StartTime", new PropertyValue(timeToSet));
                startTimeEntry = TelnotroDevice.GetProperty("StartTime");
            }
            _logger.Debug("ConvertOutboundStartType: StartTime property contains " + startTimeEntry.GetPropertyValue().AsDateTime);

            // Process the start type
            PropertyEntry delayEntry = TelnotroDevice.GetProperty("Delay");
            int delayValue = 0;

            // Every case ends with Delay set to the number of seconds between StartTime and the
            // first sample. A start type that matches no case leaves Delay as it was.
            switch (startType)
            {
                case StartOptions.Now:
                    // For this model, 15 seconds are added to both timeToSet and the stored
                    // StartTime, on top of the fixed Delay of 1.
                    if (TelnotroDevice.ModelNumber == 9219) // MX replacement logger has MX2200-S internally, requires extra time
                    {
                        timeToSet = timeToSet.AddSeconds(15);
                        TelnotroDevice.SetProperty("StartTime", new PropertyValue(timeToSet));
                    }
                    delayEntry.SetPropertyValue(new PropertyValue(1));
                    break;

                // The interval is LoggingInterval, unless LoggingIntervals exists; in that case
                // the Interval of its first segment is used instead. The margin of 15 or 5 seconds
                // depends on the model, and calculateNewDelay turns interval, start and margin
                // into the Delay.
                case StartOptions.NextLoggingInterval:
                    PropertyEntry globalIntervalEntry = TelnotroDevice.GetProperty("LoggingInterval");
                    int intervalTime = globalIntervalEntry.GetPropertyValue().AsInteger32;
                    
                    // only check LoggingIntervals for some special loggers
                    PropertyEntry loggingIntervalEntry = TelnotroDevice.GetProperty("LoggingIntervals");
                    if (loggingIntervalEntry != null)
                    {
                        List<DynamicProperty> DynPropList = (List<DynamicProperty>)loggingIntervalEntry.GetPropertyValue().Value;
                        intervalTime = (int)((dynamic)DynPropList[0]).Interval;
                    }
                    
                    // scale extra time based on the logger design
                    int newAdditionalDelay = TelnotroDevice.ModelNumber == 9219 ? 15 : 5;
                    delayValue = UtilityMethods.calculateNewDelay(intervalTime, timeToSet, newAdditionalDelay, _logger);
                    delayEntry.SetPropertyValue(new PropertyValue(delayValue));
                    _logger.Debug($"ConvertOutboundStartType: Start-on-next-interval, delay is {delayValue}, first sample time should be {timeToSet.AddSeconds(delayValue)}");
                    break;

                case StartOptions.OnButtonPush:
                    delayEntry.SetPropertyValue(new PropertyValue(0));
                    break;

                // StartType.AfterDelay, which ConvertInboundStartType fills from the raw Delay, is
                // read back without a null check, so it must exist for this start type and for
                // OnButtonPushDelay.
                case StartOptions.AfterDelay:
                    PropertyEntry delayTimeEntry = TelnotroDevice.GetProperty("StartType.AfterDelay");
                    delayEntry.SetPropertyValue(new PropertyValue(delayTimeEntry.GetPropertyValue().AsInteger32));
                    break;

                case StartOptions.OnDate:
                    PropertyEntry startTimeDateEntry = TelnotroDevice.GetProperty("StartType.DateTime");
                    if (startTimeDateEntry != null)
                    {
                        DateTime startDate = startTimeDateEntry.GetPropertyValue().AsDateTime;
                        // The delay is target minus timeToSet plus one second, truncated to whole
                        // seconds. For example, a target of 12:00:00 UTC with timeToSet at
                        // 11:58:30 UTC gives 90 + 1 = 91.
                        delayValue = (int)(startDate.Subtract(timeToSet).TotalSeconds + 1);
                        // A target in the past, or a missing StartType.DateTime, falls back to a
                        // Delay of 1; both cases are logged as errors.
                        if (delayValue < 0)
                        {
                            delayEntry.SetPropertyValue(new PropertyValue(1));
                            _logger.Error($"ConvertOutboundStartType: Start-on-date/time, start time {startTimeDateEntry.GetPropertyValue().AsDateTime} is in the past, invalid delay to get there is {delayValue}");
                        }
                        else
                        {
                            delayEntry.SetPropertyValue(new PropertyValue(delayValue));
                            _logger.Debug($"ConvertOutboundStartType: Start-on-date/time, start time is {startTimeDateEntry.GetPropertyValue().AsDateTime}, delay to get there is {delayValue}");
                        }
                    }
                    else
                    {
                        delayEntry.SetPropertyValue(new PropertyValue(1));
                        _logger.Error("ConvertOutboundStartType: Future start time property missing, defaulting to start now");
                    }
                    break;

                case StartOptions.OnButtonPushDelay:
                    PropertyEntry buttonDelayEntry = TelnotroDevice.GetProperty("StartType.AfterDelay");
                    delayEntry.SetPropertyValue(new PropertyValue(buttonDelayEntry.GetPropertyValue().AsInteger32));
                    break;
                case StartOptions.StartNowOverride:
                    // The Delay here is the time already elapsed since the stored StartTime. For
                    // example, a StartTime of 10:00:00 UTC with the current time at 10:05:00 UTC
                    // gives 300.
                    delayEntry.SetPropertyValue(new PropertyValue((int)(DateTime.Now.ToUniversalTime() - startTimeEntry.GetPropertyValue().AsDateTime).TotalSeconds));
                    break;
            }

            // Record the desired start time, type, and delay

            // StartType
            _logger.Debug("ConvertOutboundStartType: StartType property contains " + startTypeEntry.GetPropertyValue().AsInteger8);
            byte[] property = startTypeEntry.GetPropertyValue().AsByteArray;

            startIndex = hoboHeader.AddTagToHeader(startIndex, 34999, (uint)property.Length, property);

            // StartTime, after converstion to local time

            DateTime localStartTime = startTimeEntry.GetPropertyValue().AsDateTime.ToLocalTime();
            // ToLocalTime treats a DateTime of Unspecified kind as UTC and leaves one of Local
            // kind unchanged. The header therefore carries local wall-clock time, while the
            // property stays in UTC.
            property = UtilityMethods.ConvertDateTimeToByteArray(localStartTime);
            _logger.Debug($"ConvertOutboundStartType: StartTime property contains {startTimeEntry.GetPropertyValue().AsDateTime} in UTC time ({localStartTime} in local time), header will contain {UtilityMethods.ByteArrayToHexString(property)} in local time");
            startIndex = hoboHeader.AddTagToHeader(startIndex, 34823, (uint)property.Length, property);

            // Delay
            _logger.Debug("ConvertOutboundStartType: Delay property contains " + delayEntry.GetPropertyValue().AsInteger32);
            // Delay is written last under tag 34825, after StartType (34999) and StartTime
            // (34823).
            property = delayEntry.GetPropertyValue().AsByteArray;
            startIndex = hoboHeader.AddTagToHeader(startIndex, 34825, (uint)property.Length, property);

            return startIndex;
        }

        /// <summary>
        /// Rebuilds the statistics bitmap from the four semantic flags and writes the statistics
        /// tags, but only while LoggingMode.Statistics.Enabled is true. The ChannelMask property is
        /// written in both branches.
        /// </summary>
        public int ConvertOutboundStatisticsOptions(TagHOBOHeader hoboHeader, int headerIndex)
        {
            _logger.Debug("ConvertOutboundStatisticsOptions: Processing statistics related properties to produce tags");
            int startIndex = headerIndex;
            PropertyEntry logStatsEntry = TelnotroDevice.GetProperty("LoggingMode.Statistics.Enabled");
            if (logStatsEntry != null && logStatsEntry.GetPropertyValue().AsBoolean)
            {
                // do statistics bitmap first, complex bit twidling procedures
                byte statisticsBitmap = 0;      // no statistics are default, on, turn on as needed

                // The weights match the inbound decoding: 8 for minimum, 4 for maximum, 2 for
                // average and 1 for standard deviation. For example, minimum plus average gives 10
                // (0x0A). A flag that is missing counts as off.
                PropertyEntry statsEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Minimum");
                if (statsEntry != null && statsEntry.GetPropertyValue().AsBoolean)
                    statisticsBitmap += 8;

                statsEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Maximum");
                if (statsEntry != null && statsEntry.GetPropertyValue().AsBoolean)
                    statisticsBitmap += 4;

                statsEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average");
                if (statsEntry != null && statsEntry.GetPropertyValue().AsBoolean)
                    statisticsBitmap += 2;

                statsEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev");
                if (statsEntry != null && statsEntry.GetPropertyValue().AsBoolean)
                    statisticsBitmap += 1;

                byte[] property = UtilityMethods.ConvertByteToBytes((sbyte)statisticsBitmap);
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34992, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundStatisticsOptions: Statistics bitmap = {statisticsBitmap.ToString("X")}");
                // The same bitmap is kept on the device as
                // LoggingMode.FixedInterval.Statistics.ChannelMask alongside tag 34992.
                TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.ChannelMask", new PropertyValue(statisticsBitmap));

                PropertyEntry statsSampleIntervalEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.SampleInterval");

                // The statistics interval is written as a 32-bit integer under tag 34913, the same
                // tag that burst mode uses for its interval.
                if (statsSampleIntervalEntry != null)
                {
                    int intervalValue = statsSampleIntervalEntry.GetPropertyValue().AsInteger32;
                    property = UtilityMethods.ConvertIntegerToBytes(intervalValue);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 34913, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundStatisticsOptions: LogStatsOnly == true, LoggingMode.FixedInterval.Normal set to false");
                    
                }

                // Tag 35004 is added only when LoggingMode.FixedInterval.Normal exists and is
                // false, which is the case where only statistics are logged.
                PropertyEntry loggingModeEntry = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Normal");
                if (loggingModeEntry != null && !loggingModeEntry.GetPropertyValue().AsBoolean)
                {
                    property[0] = 1;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35004, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundStatisticsOptions: LogStatsOnly == true, LoggingMode.FixedInterval.Normal set to false");
                }
            }
            else
            {
                // if no statistics are set to ON, set the statistics bitmap to zero
                byte statisticsBitmap = 0;
                // With statistics off, no statistics tags are written and the mask is reset to 0.
                TelnotroDevice.SetProperty("LoggingMode.FixedInterval.Statistics.ChannelMask", new PropertyValue(statisticsBitmap));
            }
            
            return startIndex;
        }

        /// <summary>
        /// Turns the semantic StopType.* properties back into raw StopType, StopTime, StopButton,
        /// ButtonRestart and Wrap values and writes their tags. For stop-on-date, StartTime and
        /// Delay must already hold their final values, which ConvertOutboundStartType sets.
        /// </summary>
        public int ConvertOutboundStopType(TagHOBOHeader hoboHeader, uint tagID, PropertyEntry entry, int headerIndex)
        {
            _logger.Debug("ConvertOutboundStopType: Processing StopType related properties to produce tags");
            int startIndex = headerIndex;

            // For deployment-type devices, a stop time is derived from MaxRecords times
            // LoggingInterval, capped by MaxLoggingTime. A value of -1 stands for a property that
            // is missing.
            if (TelnotroDevice.DeviceType == DeviceType.DeploymentType)
            {
                // deployment endent parameters take precedence over session-modified
                // characteristics, because it should reflect the user intent
                int MaxRecords = TelnotroDevice.GetProperty("MaxRecords")?.GetPropertyValue()?.AsInteger32 ?? -1;
                int MaxLoggingTime = TelnotroDevice.GetProperty("MaxLoggingTime")?.GetPropertyValue()?.AsInteger32 ?? -1;

                if (MaxRecords != -1)
                {
                    int LoggingInterval = TelnotroDevice.GetProperty("LoggingInterval")?.GetPropertyValue()?.AsInteger32 ?? -1;
                    if (LoggingInterval != -1)
                    {
                        // definite max records specifically requested, use for stop time
                        TelnotroDevice.SetProperty("StopType.TimeOption", new PropertyValue(1));
                        // For example, an interval of 60 with 1000 records gives 60000 seconds.
                        // With MaxLoggingTime at 36000, the stop is capped at 36000; without
                        // MaxLoggingTime, 60000 is used.
                        if (MaxLoggingTime != -1 && (LoggingInterval * MaxRecords) > MaxLoggingTime)
                        {
                            TelnotroDevice.SetProperty("StopType.TimeOption.After", new PropertyValue(MaxLoggingTime));
                        }
                        else
                        {
                            TelnotroDevice.SetProperty("StopType.TimeOption.After", new PropertyValue(LoggingInterval * MaxRecords));
                        }
                    }
                }
            }

            // handle stop type related stuff
            PropertyEntry stopTimeOptionEntry = TelnotroDevice.GetProperty("StopType.TimeOption");
            // This flag records whether StopTime was computed in this call. It decides below
            // whether the StopTime tag is written or the property is deleted.
            bool stopTimeOptionSet = false;
            if (stopTimeOptionEntry != null)
            {
                // TimeOption 0, 1 and 2 map to StopType 0, 1 and 2, which mirrors
                // ConvertInboundStopType. A missing TimeOption, or any other value, leaves
                // StopType untouched.
                switch (stopTimeOptionEntry.GetPropertyValue().AsInteger8)
                {
                    case 0:
                        TelnotroDevice.SetProperty("StopType", new PropertyValue(TAG_TYPEID.TYPEIDInt8, (byte)0));
                        break;
                    case 1:
                        TelnotroDevice.SetProperty("StopType", new PropertyValue(TAG_TYPEID.TYPEIDInt8,(byte)1));
                        PropertyEntry stopEntry = TelnotroDevice.GetProperty("StopType.TimeOption.After");
                        if (stopEntry != null)
                        {
                            // The elapsed-time stop is written as whole seconds. For example, a
                            // TimeSpan of 1.00:00:00 becomes 86400.
                            int timeInterval = (int)stopEntry.GetPropertyValue().AsTimeSpan.TotalSeconds;
                            TelnotroDevice.SetProperty("StopTime", new PropertyValue(TAG_TYPEID.TYPEIDInt32, timeInterval));
                            stopTimeOptionSet = true;
                        }
                        break;
                    case 2:
                        TelnotroDevice.SetProperty("StopType", new PropertyValue(TAG_TYPEID.TYPEIDInt8,(byte)2));
                        PropertyEntry stopDateEntry = TelnotroDevice.GetProperty("StopType.TimeOption.DateTime");
                        if (stopDateEntry != null)
                        {
                            DateTime stopOnDate = stopDateEntry.GetPropertyValue().AsDateTime;
                            PropertyEntry startTimeEntry = TelnotroDevice.GetProperty("StartTime");
                            PropertyEntry delayEntry = TelnotroDevice.GetProperty("Delay");
                            DateTime initialDelayedStartTime = startTimeEntry.GetPropertyValue().AsDateTime.AddSeconds(delayEntry.GetPropertyValue().AsDouble);
                            // Seconds from the delayed start to the stop date, truncated. For
                            // example, StartTime 08:00:00 with Delay 60 and a stop date of
                            // 09:01:00 gives 3600. StartTime and Delay are read without null
                            // checks here.
                            int secondsLeftForStop = (int)stopOnDate.Subtract(initialDelayedStartTime).TotalSeconds;
                            TelnotroDevice.SetProperty("StopTime", new PropertyValue(TAG_TYPEID.TYPEIDInt32, secondsLeftForStop));
                            stopTimeOptionSet = true;
                            _logger.Debug($"ConvertOutboundStopType: StartTime = {startTimeEntry.GetPropertyValue().AsDateTime}, StopTime delay value = {secondsLeftForStop}, target StopTimeStamp = {stopOnDate}");
                        }
                        break;
                }
            }

            // StopType must exist at this point; its tag 35000 is always written.
            PropertyEntry stopTypeEntry = TelnotroDevice.GetProperty("StopType");
            _logger.Debug($"ConvertOutboundStopType: StopType property value is {stopTypeEntry.GetPropertyValue().AsInteger8}");
            byte[] property = stopTypeEntry.GetPropertyValue().AsByteArray;
            startIndex = hoboHeader.AddTagToHeader(startIndex, 35000, (uint)property.Length, property);

            if (stopTimeOptionSet)
            {
                PropertyEntry stopEntry = TelnotroDevice.GetProperty("StopTime");
                if (stopEntry != null)
                {
                    property = stopEntry.GetPropertyValue().AsByteArray;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 34961, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundStopType: StopTime value is {stopEntry.GetPropertyValue().AsInteger32}");
                }
            } else
            {
                // When no stop time was computed in this call, StopTime is deleted, so that a
                // stale value from an earlier configuration is neither kept nor sent.
                TelnotroDevice.DeleteProperty("StopTime");
            }

            // The button options are flattened into the raw StopButton and ButtonRestart booleans
            // and written as tags 34962 and 34993. Each is written only when its semantic property
            // exists.
            PropertyEntry stopButtonEntry = TelnotroDevice.GetProperty("StopType.ButtonOption");
            if (stopButtonEntry != null)
            {
                if (stopButtonEntry.GetPropertyValue().AsBoolean)
                    TelnotroDevice.SetProperty("StopButton", new PropertyValue(true));
                else
                    TelnotroDevice.SetProperty("StopButton", new PropertyValue(false));
                PropertyEntry flattenedStopEntry = TelnotroDevice.GetProperty("StopButton");
                property = flattenedStopEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34962, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundStopType: StopButton value is {flattenedStopEntry.GetPropertyValue().AsBoolean}");
            }

            PropertyEntry buttonRestartEntry = TelnotroDevice.GetProperty("StopType.ButtonOption.AllowRestart");
            if (buttonRestartEntry != null)
            {
                if (buttonRestartEntry.GetPropertyValue().AsBoolean)
                    TelnotroDevice.SetProperty("ButtonRestart", new PropertyValue(true));
                else
                    TelnotroDevice.SetProperty("ButtonRestart", new PropertyValue(false));
                PropertyEntry flattenedButtonRestartEntry = TelnotroDevice.GetProperty("ButtonRestart");
                property = flattenedButtonRestartEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34993, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundStopType: ButtonRestart value is {flattenedButtonRestartEntry.GetPropertyValue().AsBoolean}");
            }

            // Wrap is always written under tag 34915: it is true only when MemoryOption is exactly
            // 1, and it is false both for other values and when MemoryOption is missing.
            PropertyEntry memoryModeEntry = TelnotroDevice.GetProperty("StopType.MemoryOption");
            if (memoryModeEntry != null)
            {
                if (memoryModeEntry.GetPropertyValue().AsInteger8 == 1)
                    TelnotroDevice.SetProperty("Wrap", new PropertyValue(true));
                else
                    TelnotroDevice.SetProperty("Wrap", new PropertyValue(false));
                PropertyEntry flattenedWrapEntry = TelnotroDevice.GetProperty("Wrap");
                property = flattenedWrapEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34915, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundStopType: Memory option chosen - Wrap value is {flattenedWrapEntry.GetPropertyValue().AsBoolean}");
            }
            else
            {
                // set it to false explicitly when the memory option is not set
                TelnotroDevice.SetProperty("Wrap", new PropertyValue(false));
                PropertyEntry flattenedWrapEntry = TelnotroDevice.GetProperty("Wrap");
                property = flattenedWrapEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 34915, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundStopType: Memory option not chosen - Wrap value is {flattenedWrapEntry.GetPropertyValue().AsBoolean}");

            }
            return startIndex;
        }

        /// <summary>
        /// Keeps the calendar and clock fields of the input and only marks the result as Local,
        /// without shifting the time. For example, 14:30:00 in UTC comes back as 14:30:00 of Local
        /// kind, and any precision finer than milliseconds is dropped.
        /// </summary>
        public DateTime ConvertOutboundTimestampProperties(Device telnotroDevice, DateTime timeToConvert)
        {
            _logger.Debug("ConvertOutboundTimestampProperties: Converting outbound timestamp to TZ values from desktop");
            DateTime returnDateTime = new DateTime(timeToConvert.Year, timeToConvert.Month, timeToConvert.Day, timeToConvert.Hour, timeToConvert.Minute, timeToConvert.Second, timeToConvert.Millisecond,
                DateTimeKind.Local);
            DateTime playPretty = timeToConvert.ToLocalTime();
            return returnDateTime;
        }

        /// <summary>
        /// Writes model-specific tags: the BLE power flags for every model, calibration data for
        /// some models, and water-level, interval-segment and remote-sensor data for others. The
        /// ModelNumber property is read without a null check, so it must exist.
        /// </summary>
        public int ConvertOutboundSpecialProperties(TagHOBOHeader hoboHeader, int headerIndex)
        {
            _logger.Debug("ConvertOutboundSpecialProperties: Converting logger model specific properties to tags");
            int startIndex = headerIndex;
            PropertyEntry powerSavingModeEntry = TelnotroDevice.GetProperty("PowerSavingMode");
            if (powerSavingModeEntry != null)
            {
                // PowerSavingMode 0, 1 and 2 expand into the two BLE flags as none, power-save
                // only, and water-detect only. Any other value leaves both flags as they were.
                switch (powerSavingModeEntry.GetPropertyValue().AsInteger8)
                {
                    case 0:
                        TelnotroDevice.SetProperty("PowerSaveBLEMode", new PropertyValue(false));
                        TelnotroDevice.SetProperty("WaterDetectBLEMode", new PropertyValue(false));
                        break;
                    case 1:
                        TelnotroDevice.SetProperty("PowerSaveBLEMode", new PropertyValue(true));
                        TelnotroDevice.SetProperty("WaterDetectBLEMode", new PropertyValue(false));
                        break;
                    case 2:
                        TelnotroDevice.SetProperty("PowerSaveBLEMode", new PropertyValue(false));
                        TelnotroDevice.SetProperty("WaterDetectBLEMode", new PropertyValue(true));
                        break;
                }
            }
            PropertyEntry powerSaveEntry = TelnotroDevice.GetProperty("PowerSaveBLEMode");
            if (powerSaveEntry != null)
            {
                byte[] property = powerSaveEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 35029, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: PowerSaveBLEMode tag written with value {powerSaveEntry.GetPropertyValue().AsBoolean}");
            }

            PropertyEntry waterDetectBLEEntry = TelnotroDevice.GetProperty("WaterDetectBLEMode");
            if (waterDetectBLEEntry != null)
            {
                byte [] property = waterDetectBLEEntry.GetPropertyValue().AsByteArray;
                startIndex = hoboHeader.AddTagToHeader(startIndex, 35032, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: WaterDetectBLEMode tag written with value {waterDetectBLEEntry.GetPropertyValue().AsBoolean}");
            }
            if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 9472) //phlogger
            {

                PropertyEntry phLoggerEntry = TelnotroDevice.GetProperty("PHCalibrations");
                if (phLoggerEntry != null)
                {
                    PropertyValue value = phLoggerEntry.GetPropertyValue();
                    List<DynamicProperty> calls = (List<DynamicProperty>)value.Value;
                    // Only the last calibration in the list is sent. Its members are read through
                    // dynamic, so a missing member throws at runtime instead of at compile time.
                    dynamic cal = calls.Last();
                    // The slope is scaled by 10000 and truncated to an unsigned 16-bit value; for
                    // example, 0.9876 becomes 9876. The offset below is scaled by -1000, so 0.012
                    // becomes -12 as a signed 16-bit value.
                    byte[] property = UtilityMethods.ConvertUShortToBytes((ushort)(cal.slope * 10000));
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35033, (uint)property.Length, property);

                    _logger.Debug($"ConvertOutboundSpecialProperties: PHCalibrations.Slope tag written with value {cal.slope * 10000}");

                    property = UtilityMethods.ConvertShortToBytes((short)(cal.offset * -1000));
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35034, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties: PHCalibrations.Slope tag written with value {cal.offset * -1000}");

                    property = UtilityMethods.ConvertUnsignedIntegerToBytes((uint)cal.date);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35035, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties: PHCalibrations.Slope tag written with value {cal.date}");

                    // Each enabled buffer contributes three floats, in the order mV, temperature,
                    // pH. Two enabled buffers therefore give 24 bytes under tag 35036; disabled
                    // buffers are skipped.
                    List<byte[]> bytes = new List<byte[]>();
                    foreach (var buffer in cal.buffers)
                    {
                        if (buffer.isEnabled) // enabled as part of extra settings flag
                        {
                            bytes.Add(UtilityMethods.ConvertFloatToBytes((float)buffer.mv));
                            bytes.Add(UtilityMethods.ConvertFloatToBytes((float)buffer.temp));
                            bytes.Add(UtilityMethods.ConvertFloatToBytes((float)buffer.pH));
                        }
                    }

                    property = UtilityMethods.CombineToByteArray(bytes);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35036, (uint)property.Length, property);
                    _logger.Debug("ConvertOutboundSpecialProperties: PHCalibrations.Buffers tag written");

                }
            }
            if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 10240 ||
                TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 10241)
            {

                PropertyEntry conductivityEntry = TelnotroDevice.GetProperty("ConductivityCalibrations");
                if (conductivityEntry != null)
                {
                    // The payload-less tags 35040 and 34952 come before the calibration data, and
                    // 34833 follows it. The same bracketing pattern is used for each
                    // logging-interval segment below.
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35040);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 34952);
                    PropertyValue value = conductivityEntry.GetPropertyValue();
                    List<DynamicProperty> calls = (List<DynamicProperty>)value.Value;
                    dynamic cal = calls.Last();
                    // The calibration date, held as seconds since the reference used by
                    // dateForIntervalSinceIOSReference, is turned back into a DateTime and then
                    // into tag bytes.
                    uint intDate = (uint)cal.date; //time since iOS reference in seconds
                    DateTime calDate = UtilityMethods.dateForIntervalSinceIOSReference(intDate); //date of calibration from logger tag
                    byte[] property = UtilityMethods.ConvertDateTimeToByteArray(calDate); //convert back to tag for saving
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 34867, (uint)property.Length, property);
                    
                    List<byte[]> bytes = new List<byte[]>();
                    // Each calibration point contributes three floats, in the order temperature,
                    // reference, measured, all concatenated into tag 35041.
                    foreach (var calPair in cal.points)
                    {
                        bytes.Add(UtilityMethods.ConvertFloatToBytes((float)calPair.temperature)); 
                        bytes.Add(UtilityMethods.ConvertFloatToBytes((float)calPair.reference));
                        bytes.Add(UtilityMethods.ConvertFloatToBytes((float)calPair.measured));
                    }
                    property = UtilityMethods.CombineToByteArray(bytes);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35041, (uint)property.Length, property);
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 34833);
                }
            }

            // This model gets the water parameters here. The model handled below also adds them,
            // within its own block.
            if (TelnotroDevice.ModelNumber == 10240)
            {
                startIndex = AddWaterParamToHeader(hoboHeader, startIndex);
            }
            // Progammable MX -  set LoggingInterval[]
            if(TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 9222)
            {
                PropertyEntry entry = TelnotroDevice.GetProperty("LoggingIntervals");
                if (entry != null)
                {
                    PropertyValue value = entry.GetPropertyValue();
                    List<DynamicProperty> DynPropList = (List<DynamicProperty>)value.Value;
                    // Each segment writes 34856 and 34952, then the interval under tag 34824, then
                    // the point count under tag 34857, then 34833. The point count is written only
                    // when it is 1 or more, and the segments follow the list order.
                    foreach (dynamic DynProp in DynPropList)
                    {
                        // Start a new channel
                        startIndex = hoboHeader.AddTagToHeader(startIndex, 34856);
                        _logger.Debug($"ConvertOutboundSpecialProperties: New Logging Interval");

                        // Set the logging interval for this segment
                        startIndex = hoboHeader.AddTagToHeader(startIndex, 34952);
                        byte[] property = UtilityMethods.ConvertIntegerToBytes(DynProp.Interval);
                        startIndex = hoboHeader.AddTagToHeader(startIndex, 34824, (uint)property.Length, property);
                        _logger.Debug($"ConvertOutboundSpecialProperties: Interval {DynProp.Interval}");

                        // Set the message length if needed 
                        if (DynProp.Points >= 1)
                        {
                            property = UtilityMethods.ConvertIntegerToBytes((int)DynProp.Points);
                            startIndex = hoboHeader.AddTagToHeader(startIndex, 34857, (uint)property.Length, property);
                            _logger.Debug($"ConvertOutboundSpecialProperties: Points {DynProp.Points}");
                        }
                        else
                        {
                            _logger.Debug($"ConvertOutboundSpecialProperties: Points 0, not added to header.");
                        }
                        startIndex = hoboHeader.AddTagToHeader(startIndex, 34833);
                    }
                }

                startIndex = AddWaterParamToHeader(hoboHeader, startIndex);

                // Each remote-sensor property is optional and is sent as its raw bytes under its
                // own tag; properties that are missing are skipped.
                PropertyEntry remoteSensorPidEntry = TelnotroDevice.GetProperty("RemoteSensorPID");
                if (remoteSensorPidEntry != null)
                {
                    byte[] property = remoteSensorPidEntry.GetPropertyValue().AsByteArray;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35022, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties: RemoteSensorPID tag written with value {remoteSensorPidEntry.GetPropertyValue().AsInteger16}");
                }

                PropertyEntry remoteSensorFirmwareEntry = TelnotroDevice.GetProperty("RemoteSensorFirmwareVersion");
                if (remoteSensorFirmwareEntry != null)
                {
                    byte[] property = remoteSensorFirmwareEntry.GetPropertyValue().AsByteArray;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35018, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties: RemoteSensorFirmwareVersion tag written with value {remoteSensorFirmwareEntry.GetPropertyValue().AsInteger16}");
                }

                PropertyEntry remoteSensorSerialEntry = TelnotroDevice.GetProperty("RemoteSensorSerialNumber");
                if (remoteSensorSerialEntry != null)
                {
                    byte[] property = remoteSensorSerialEntry.GetPropertyValue().AsByteArray;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35017, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties: RemoteSensorSerialNumber tag written with value {remoteSensorSerialEntry.GetPropertyValue().AsInteger32}");
                }

                PropertyEntry remoteSensorCalDateEntry = TelnotroDevice.GetProperty("RemoteSensorCalibrationDate");
                if (remoteSensorCalDateEntry != null)
                {
                    byte[] property = remoteSensorCalDateEntry.GetPropertyValue().AsByteArray;
                    startIndex = hoboHeader.AddTagToHeader(startIndex, 35023, (uint)property.Length, property);
                    _logger.Debug($"ConvertOutboundSpecialProperties:  tag written with value {remoteSensorCalDateEntry.GetPropertyValue().AsInteger32}");
                }

            }
            return startIndex;
        }

        /// <summary>
        /// Appends up to six water-level related properties as raw bytes in a fixed order:
        /// reference level units, reference level, density units, density, reference level time and
        /// the compute flag. Each missing property is skipped, and the advanced index is returned.
        /// </summary>
        private int AddWaterParamToHeader(TagHOBOHeader hoboHeader, int iHeaderIndex)
        {
            PropertyEntry refLevelDistUnitEntry = TelnotroDevice.GetProperty("ReferenceWaterLevelUnits");
            if (refLevelDistUnitEntry != null)
            {
                byte[] property = refLevelDistUnitEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 35019, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: ReferenceWaterLevelUnits tag written with value {refLevelDistUnitEntry.GetPropertyValue().AsInteger8}");
            }

            PropertyEntry refWaterLevelEntry = TelnotroDevice.GetProperty("ReferenceWaterLevel");
            if (refWaterLevelEntry != null)
            {
                byte[] property = refWaterLevelEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 35015, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: ReferenceWaterLevel tag written with value {refWaterLevelEntry.GetPropertyValue().AsFloat}");
            }

            PropertyEntry waterDensityUnitEntry = TelnotroDevice.GetProperty("WaterDensityUnits");
            if (waterDensityUnitEntry != null)
            {
                byte[] property = waterDensityUnitEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 35020, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: WaterDensityUnits tag written with value {waterDensityUnitEntry.GetPropertyValue().AsInteger8}");
            }

            PropertyEntry waterDensityEntry = TelnotroDevice.GetProperty("WaterDensity");
            if (waterDensityEntry != null)
            {
                byte[] property = waterDensityEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 34925, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: WaterDensity tag written with value {waterDensityEntry.GetPropertyValue().AsFloat}");
            }

            PropertyEntry refLevelUpdTimeEntry = TelnotroDevice.GetProperty("ReferenceWaterLevelTime");
            if (refLevelUpdTimeEntry != null)
            {
                byte[] property = refLevelUpdTimeEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 35016, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: ReferenceWaterLevelTime tag written with value {refLevelUpdTimeEntry.GetPropertyValue().AsInteger32}");
            }

            PropertyEntry waterLevelCompEntry = TelnotroDevice.GetProperty("CalculateWaterLevel");
            if (waterLevelCompEntry != null)
            {
                byte[] property = waterLevelCompEntry.GetPropertyValue().AsByteArray;
                iHeaderIndex = hoboHeader.AddTagToHeader(iHeaderIndex, 35021, (uint)property.Length, property);
                _logger.Debug($"ConvertOutboundSpecialProperties: CalculateWaterLevel tag written with value {waterLevelCompEntry.GetPropertyValue().AsFloat}");
            }
            return iHeaderIndex;
        }
    }
}
