/*
 * Builds and runs the command sequence that reconfigures and launches a data logger from its
 * property set. ConfigureDevice reads the device properties and appends commands to one list, with
 * HandleExceptions, ConfigureMXAnalog, HandleBurstMode and HandleAlarmMode adding the model- and
 * mode-specific parts. It then executes the list in order and stops at the first command that does
 * not succeed. Offset 0 of device memory is written three times: LOAD first, then an H/B
 * placeholder, and HOBO after the header body; the header is then read back and compared. Every
 * status change goes through NotifyConfigurationStatus, which updates one shared
 * ConfigurationProgressStatus, publishes it and returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.Sensors;
using LorraVex.Utilities;
using LorraVex.Devices.States;
using LorraVex.Cloud;

namespace LorraVex.Devices.Configuration
{
    /// <summary>
    /// Holds per-run state in instance fields (the device, the property dictionary, the status
    /// object and the cancel flag). One instance is therefore meant to drive one configuration at a
    /// time, and the cancel flag is never reset once set.
    /// </summary>
    public class ConfigureDeviceOperation : Operation
    {

        #region Private Members

        /// <summary>
        /// Read only when building the MX start and start-override user events, for the account
        /// user name and the user location.
        /// </summary>
        ICloudManager _cloudManager;
        /// <summary>
        /// Resolved in the constructor but replaced by the logger passed to ConfigureDevice once
        /// the first cancel check has passed, so the early cancel path still logs through the
        /// resolved instance.
        /// </summary>
        LorraVex.Logs.ILogger _logger;
        /// <summary>
        /// Set at the start of ConfigureDevice and read by every helper, so ConfigureMXAnalog,
        /// HandleBurstMode, HandleAlarmMode, HandleExceptions and the notify methods must only run
        /// after that assignment.
        /// </summary>
        Device TelnotroDevice;
        /// <summary>
        /// Either the dictionary passed to ConfigureDevice or the device's own DeviceProperties. It
        /// supplies StartOfData, LoggingInterval and Delay for the launch command, and it is
        /// committed after a successful configuration.
        /// </summary>
        Devices.Properties.PropertyDictionary Properties;

        /// <summary>
        /// A single status object reused for every notification. Each call to
        /// NotifyConfigurationStatus mutates it, so a caller holding an earlier return value sees
        /// later changes as well.
        /// </summary>
        ConfigurationProgressStatus _configurationStatus = new ConfigurationProgressStatus();

        /// <summary>
        /// Checked only twice, both times before any command is sent: at the start of
        /// ConfigureDevice and after the first LCDLAUNCH is queued. Setting it later has no effect
        /// on a run already past those points.
        /// </summary>
        bool IsCanceled      = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Resolves the logger and cloud manager from the NorsaFen.Current container, so
        /// constructing the operation needs that container to be set up first.
        /// </summary>
        public ConfigureDeviceOperation() { 

            _logger = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Logs.ILogger>();
            // Initialize and access required services
            _cloudManager = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Cloud.ICloudManager>();
        }

        /// <summary>
        /// Only sets the flag; it does not interrupt a command that is already running or stop the
        /// execution loop.
        /// </summary>
        public void CancelOperation() {
            IsCanceled = true;
        }

        #endregion

        /*
         * <summary>
         * Configure the logger with the previously set properties
         * </summary>
         * <remarks>
         * Uses the current properties of the logger, creates the list of commands to bring the logger
         * into the desired configuration.  Sends highest-level Message to indicate intended HeaderState
         * as the configuration is pending.  Begins the configure operation wirelessly or through the USB stack,
         * and finishing writing the header.  Writes the Header checksum and confirms its validity.  Commands the
         * device to perform a Launch.  Once the software Launch completes without a checksum failure, publishes an
         * updated Header State to the device and returns a success result.
         * </remarks>
         */
        public async Task<ConfigurationProgressStatus> ConfigureDevice(LorraVex.Logs.ILogger logger, Device telnotroDevice, Devices.Properties.PropertyDictionary properties)
        {
            // Any exception thrown from here on, including AggregateException from blocking
            // .Result calls, lands in the outer catch. That catch marks the header READY_UNKNOWN
            // and reports CONFIGURE_FAILED.
            try
            {
                // Captured before any work so that the start-override user event records when
                // configuration was requested rather than when the commands finished.
                DateTime configureInvokeTime = DateTime.Now;
                float currentPercentage = 0;
                // Each entry pairs a command with a status, and every entry added here uses
                // MEMORY_INVALIDATED. The execution loop only reads Item1, so the order of Add
                // calls is exactly the order the device receives the commands.
                List<System.Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList = new List<System.Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>>();
                // Must be assigned before anything else touches TelnotroDevice, including the
                // cancel path's NotifyConfigurationStatus, which writes HeaderState on it.
                TelnotroDevice = telnotroDevice;

                // Resets the shared status so that nothing from a previous run leaks into this
                // one's notifications.
                _configurationStatus.TelnotroDevice = TelnotroDevice;
                _configurationStatus.ProgressState = ConfigurationProgressStatus.PROGRESS_STATE.STATE_NONE;
                _configurationStatus.ProgressError = ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR;
                _configurationStatus.ProgressPercentage = 0;

                // An early return here still passes through the finally block, which restarts the
                // keep-alive and sensor-info tasks even though this run never stopped them.
                if (IsCanceled) {
                    return NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_CANCELED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELED, ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, TelnotroDevice.HeaderState);
                }

                // From here on, every command and debug line uses the caller's logger instead of
                // the one resolved in the constructor.
                _logger = logger; //Connect to the current logging handler
                // Runs before any sensor property is read, so its enable and disable changes for
                // models 0x2500 and 0x2413 are reflected in the channel masks and alarm setup
                // built below.
                HandleExceptions();
                
                //Setup the logger's Start Timezone information

                // Get local time zone
                TimeZoneInfo localTimeZone = TimeZoneInfo.Local;

                // Get Windows standard name for the local time zone
                string timezoneId =  NorsaFen.Current.GetInstance<LorraVex.Utilities.ITimeZoneService>().GetTimeZoneId(localTimeZone.Id);

                // Check if local time zone is currently daylight savings. T/F
                PropertyValue isDayLightSavingCurrently = new PropertyValue(localTimeZone.IsDaylightSavingTime(DateTime.Now));

                // Get Default DateTimeOffset in seconds for the local timezone
                System.DateTimeOffset utcOffset = new DateTimeOffset(DateTime.UtcNow, TimeSpan.Zero);
                // Takes the current UTC instant, shifts it to the local zone's offset at that
                // instant and keeps the offset in seconds, so daylight saving in effect now is
                // included. For example, a zone at UTC+1 during daylight saving gives +2 hours,
                // which is 7200; a zone at UTC−5 without daylight saving gives −18000.
                int dateTimeOffset = (int)utcOffset.ToOffset(localTimeZone.GetUtcOffset(utcOffset)).Offset.TotalSeconds;

                // Update the device properties for each local timezone property
                TelnotroDevice.SetProperty("StartTZIsDST", isDayLightSavingCurrently);
                // The identifier comes from the time-zone service rather than TimeZoneInfo.Id
                // directly. It is read back near the end through GetTimeZoneInfoById, so the two
                // service calls must round-trip.
                TelnotroDevice.SetProperty("StartTZString", new PropertyValue(timezoneId));
                // The three StartTZ properties are set on the device before the header is built,
                // so TagHOBOHeader can pick them up.
                TelnotroDevice.SetProperty("StartTZOffset", new PropertyValue(dateTimeOffset));
                
                // When the caller passes no dictionary, the device's own properties are used for
                // the launch parameters and for the final Commit.
                if (properties != null)
                    Properties = properties;
                else
                    Properties = TelnotroDevice.DeviceProperties;

                _logger.Debug("ConfigureDevice: Started");

            /* At this point we have begun the command sequence */
                NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_STARTED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_STARTING, ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, TelnotroDevice.HeaderState);

                /* Prepare some device state information object before beginning to write the logger */
                if (TelnotroDevice.KeepAliveOperation != null)
                    await TelnotroDevice.KeepAliveOperation.StopTask();

                // Both background operations are restarted in the finally block on every exit
                // path.
                if (TelnotroDevice.SensorInfoOperation != null)
                    await TelnotroDevice.SensorInfoOperation.StopTask();

                // Next we will build a new header according to the previously committed properties of the current logger properties

                NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_STARTED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_STARTED, ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, TelnotroDevice.HeaderState);

                // This model check is written in decimal while the other model checks are
                // hexadecimal. First throws when no ordered sensor has selected SID 0x22; the
                // outer catch then reports CONFIGURE_FAILED.
                if (TelnotroDevice.ModelNumber == 9222)
                {
                    // Locates the sensor entry whose selected SID is 0x22 so that its enabled flag
                    // can be copied onto the channel property named on the next line.
                    var propSeaWaterTemperature = TelnotroDevice.GetSensorPropertiesOrdered().First(s => s.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 0x22);
                    // Copies that sensor's enabled state onto the property, so this channel
                    // follows the selected sensor.
                    TelnotroDevice.SetProperty("DeviceChannelAbsoutePressure1.Sensor.Enabled", new PropertyValue(propSeaWaterTemperature.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean));
                }

                // The header bytes are built here, once, from the properties set above. They are
                // written near the end of the command list and stored to device memory only after
                // every command succeeds.
                TagHOBOHeader headerBuilder = new TagHOBOHeader(TelnotroDevice, null, _logger); //Build the new header bytes
                
                // Kept for the whole method: its body is split into WRITE12 commands, and it is
                // later stamped with the HOBO tag, stored and compared against a read-back.
                byte[] newHeader;
                // Only APIExceptions are turned into CONFIGURE_ABORTED with the exception message;
                // any other exception falls through to the outer catch as CONFIGURE_FAILED.
                try { newHeader = headerBuilder.BuildHOBOHeader(); }
                catch(APIExceptions ex) { return NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_FAILED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_ABORTED, ConfigurationProgressStatus.PROGRESS_ERROR.PROCESSING_STEP_EXCEPTION, TelnotroDevice.HeaderState, 0f, ex.Message); }
                
                // Published as a separate new object, not the shared status, before any command is
                // sent, so listeners learn that memory is about to be invalidated.
                LorraVex.Common.Messenger.Current.Publish(new ConfigurationProgressStatus { TelnotroDevice = TelnotroDevice, ProgressState = ConfigurationProgressStatus.PROGRESS_STATE.STATE_STARTED, ConfigureState = ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED });

                /* Device must be STOPPED / NOT_LGGING for the rest of the write commands.  Not Checked */
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSTOPLGR(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // Sent with 1 here and again with 0 after the HOBO tag is written, so these two
                // calls bracket the whole write sequence.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandLCDLAUNCH(_logger, 1), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                // Last cancel check. After this point the run goes on to execution and cannot be
                // canceled.
                if (IsCanceled) return NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_CANCELED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELED, ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, TelnotroDevice.HeaderState);

                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandEVENTST(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                // First of three writes to offset 0. LOAD is overwritten by the H/B placeholder
                // and finally by the HOBO tag once the header body is in place.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandWRITE(_logger, 0, new byte[] { (byte)'L', (byte)'O', (byte)'A', (byte)'D' }), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED)); //Write LOAD bytes at HeaderState offset
                
                // Only changes the in-memory device object. NotifyConfigurationStatus overwrites
                // HeaderState again with whatever state each call passes.
                TelnotroDevice.HeaderState = LorraVex.Devices.States.HEADER_STATE.STOPPED_USER_KNOWN;        //Set HeaderState to stopped user known
                // The same property is read again from Properties for the LAUNCH command. When a
                // separate dictionary was passed in, the two reads can come from different
                // sources.
                short startOfData = (short)TelnotroDevice.GetProperty("StartOfData").GetPropertyValue().AsInteger32;
                // Fills the four bytes at the start of the data area with 0xFF.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandWRITE(_logger, startOfData, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED)); //Clear the 4 bytes at the start of data

                /* Enabled channels are formatted into a byte array of 0/1 and submitted to the logger. */
                // Get Channel Data
                byte[] channels = new byte[TelnotroDevice.GetSensorPropertiesOrdered().Count];
                // Produces one byte per ordered sensor entry, 1 for enabled and 0 for disabled. A
                // derived, configurable channel counts as enabled only when the statistics channel
                // mask exists and is non-zero. Any other channel needs both PropSensorEnabled and
                // ChannelEnabled. For example, [temperature on, RH off, derived stats channel with
                // mask 0x03] gives {1, 0, 1}.
                int position = 0;
                foreach (PropertyEntry prop in TelnotroDevice.GetSensorPropertiesOrdered())
                {
                    if (prop.GetUpdatedSensorProperties().IsConfigurable && prop.GetUpdatedSensorProperties().IsDerived)
                    {
                        var mask = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.ChannelMask");
                        
                        if (mask != null && mask.GetPropertyValue().AsInteger8 != 0)
                            channels[position++] = 1;
                        else
                            channels[position++] = 0;
                    }
                    else if (prop.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean && prop.GetUpdatedSensorProperties().ChannelEnabled)
                        channels[position++] = 1;
                    else
                        channels[position++] = 0;
                }

                // SETCHAN receives the array built above. The same array object is overwritten
                // with bit sizes further down for most models.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETCHAN(_logger, channels), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                /* Send the selected sensor ids for these models */
                int model = TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32;
                // SETSENS is sent only for these three models, and it is queued before
                // ConfigureMXAnalog adds its own per-channel commands.
                if (model == 0x1104 || model == 0x1105 || model == 0x2406)
                {
                    // Derived channels are left out, so this list can be shorter than the channel
                    // array. An enabled channel sends its selected SID. A disabled channel sends
                    // 0x7F if that is its selected SID, and 0xFE otherwise. For example, enabled
                    // 0x10, disabled 0x7F and disabled 0x22 give {0x10, 0x7F, 0xFE}.
                    List<byte> sids = new List<byte>();
                    foreach (PropertyEntry channelProp in TelnotroDevice.GetSensorPropertiesOrdered())
                    {
                        if (channelProp.GetUpdatedSensorProperties().IsDerived)
                            continue;
                        byte sid = (byte)channelProp.GetUpdatedSensorProperties().PropSelected.AsInteger8;
                        if (channelProp.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean)
                            sids.Add(sid);
                        else
                        {
                            if (sid == 0x7F)
                                sids.Add(0x7F);
                            else
                                sids.Add(0xFE);
                        }
                    }
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETSENS(_logger, sids.ToArray()), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }
                // Returns at once unless the model is 0x1104 or 0x1105; otherwise it appends its
                // commands here, between the sensor selection and the temperature-unit commands.
                ConfigureMXAnalog(commandsList); //Interchangeable Sensor Set due process

                // The property's 8-bit value goes through byte before being cast to the enum, so
                // the enum must use the same numeric values as the property.
                LorraVex.Common.Definitions.SENSOR_VALUE_UNITS unitsOption = (LorraVex.Common.Definitions.SENSOR_VALUE_UNITS)(byte)TelnotroDevice.GetProperty("DisplayMetric").GetPropertyValue().AsInteger8; //Set the primary ambient temperature unit option
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETTEMPUNITS(_logger, unitsOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // The boolean wrap option becomes 1 or 0. The stop button, restart button and
                // stealth options below are converted the same way.
                byte wrapOption = (byte)(TelnotroDevice.GetProperty("Wrap").GetPropertyValue().AsBoolean ? 1 : 0); //Set the temp wrap option
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandWRAP(_logger, wrapOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                /* Set the data bit size of each channel */
                if (TelnotroDevice.ModelNumber != 0x2801 && TelnotroDevice.ModelNumber != 0x2800)
                {
                    // Reuses the channel array from SETCHAN, so its length still equals the number
                    // of ordered sensor entries. Enabled channels get their bit size, others 0.
                    // Unlike the SETCHAN array, derived channels get no special treatment here.
                    position = 0;
                    foreach (PropertyEntry prop in TelnotroDevice.GetSensorPropertiesOrdered())
                    {
                        if (prop.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean && prop.GetUpdatedSensorProperties().ChannelEnabled)
                            channels[position++] = (byte)prop.GetUpdatedSensorProperties().PropBitsize.AsInteger8;
                        else
                            channels[position++] = 0;
                    }
                    // Models 0x2800 and 0x2801 never receive SETBITS.
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETBITS(_logger, channels), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }

                /* Set the stop and restart options */
                byte stopOption = (byte)(TelnotroDevice.GetProperty("StopButton").GetPropertyValue().AsBoolean ? 1 : 0); //Set the stop button option
                // Only StopButton is turned into a command here; restart, stealth and the lockout
                // command follow in fixed order.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSTOPBTN(_logger, stopOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // Read without a null check, so the ButtonRestart property must exist; otherwise
                // the outer catch reports CONFIGURE_FAILED.
                byte restartOption = (byte)(TelnotroDevice.GetProperty("ButtonRestart").GetPropertyValue().AsBoolean ? 1 : 0);
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandRESTARTBTN(_logger, restartOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                /* Set the communications settings for wireless */
                byte stlthOption = (byte)(TelnotroDevice.GetProperty("StealthMode").GetPropertyValue().AsBoolean ? 1 : 0); //Set the bluetooth option
                // The stealth flag is sent with SETSTLH; the power-save property further down also
                // sends a stealth flag, but through ADVSTEALTH.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETSTLH(_logger, stlthOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // Always sent with both arguments 0, whatever the properties hold.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETLCKO(_logger, 0, 0), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED)); //Set LCKO Command

                /* Set the start now or delayed options */
                LorraVex.Common.Definitions.StartOptions startType   = (LorraVex.Common.Definitions.StartOptions)TelnotroDevice.GetProperty("StartType").GetPropertyValue().AsInteger32;
                // The flag passed to the command is true only for the OnButtonPushDelay start
                // type, and the delay is sent as an unsigned value. A negative Delay would wrap to
                // a large uint.
                if (TelnotroDevice.GetProperty("AllowsButtonPushAfterDelay").GetPropertyValue().AsBoolean) {
                    int startDelay = TelnotroDevice.GetProperty("Delay").GetPropertyValue().AsInteger32;
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETBUTTONSTARTDELAY(_logger, startType == LorraVex.Common.Definitions.StartOptions.OnButtonPushDelay, (uint)startDelay), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                }

                /* Enable any statistics reporting */
                var statsMask = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.ChannelMask");
                // Read without a null check; the IndependentStats branch below requires this
                // property to exist.
                var independentStats = TelnotroDevice.GetProperty("IndependentStats");
                // The channel mask goes to the device as an 8-bit mode, and 0 when the property is
                // missing.
                byte iStatsMode = statsMask != null ? (byte)statsMask.GetPropertyValue().AsInteger8 : (byte)0;
                // Statistics-only mode becomes 1 when the normal fixed-interval property exists
                // and is false. When the property is missing, the mode stays 0.
                byte statsOnlyLoggingMode = 0;
                var loggingMode = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Normal");
                if (loggingMode != null)
                {
                    // Inverts the normal-logging flag: normal logging off means statistics only.
                    if (!(loggingMode.GetPropertyValue().AsBoolean))
                        statsOnlyLoggingMode = 1;
                }
                /* M2.5 Independent Channel Stats */
                if (independentStats.GetPropertyValue().AsBoolean)
                {
                    // One SETLOGGINGOPTIONS per channel, addressed by the channel ordinal. Battery
                    // channels and channels that are derived but not configurable are skipped.
                    foreach (PropertyEntry channelProp in TelnotroDevice.GetSensorPropertiesOrdered())
                    {
                        SensorProperties sensorProperties =  channelProp.GetUpdatedSensorProperties();
                        /* do not apply independent stats to the battery, or those channels which are derived but not configurable */
                        if (sensorProperties.PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery || (sensorProperties.IsDerived && !sensorProperties.IsConfigurable))
                            continue;
                        // Once a derived, configurable channel sets the value to 1, it stays 1 for
                        // every later channel in the loop, because the current value is kept
                        // otherwise.
                        statsOnlyLoggingMode = (sensorProperties.IsDerived && sensorProperties.IsConfigurable) ? (byte)1 : statsOnlyLoggingMode;
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETLOGGINGOPTIONS(_logger, (byte)sensorProperties.PropSensorOrdinal.AsInteger8, iStatsMode, statsOnlyLoggingMode), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }
                else if (TelnotroDevice.DeviceType == DeviceType.HOBO_U12)
                {
                    // U12 devices without independent statistics get a single command with channel
                    // 0xFF instead of one per channel.
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETLOGGINGOPTIONS(_logger, 0xFF, iStatsMode, statsOnlyLoggingMode), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }

                // SETSAMP is added only when statistics are on and the sample-interval property
                // exists. Burst mode can add its own SETSAMP later in the list.
                if (statsMask != null && statsMask.GetPropertyValue().AsInteger8 != 0)
                {
                    PropertyEntry intervalProperty = TelnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.SampleInterval");
                    if (intervalProperty != null)
                    {
                        // Read as a 16-bit value directly, whereas burst mode reads its own
                        // SampleInterval as 32 bits and casts it down.
                        Int16 sampleInterval = intervalProperty.GetPropertyValue().AsInteger16;
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETSAMP(_logger, sampleInterval), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }

                /* Enter the logging interval data */
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandNEWINTVL(_logger, 0, 0, 0), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED)); //Clear the previously set intervals
                // Looked up once and reused at the LAUNCH step, where its first entry replaces the
                // single LoggingInterval.
                PropertyEntry loggingIntervalsProperty = TelnotroDevice.GetProperty("LoggingIntervals");
                if (loggingIntervalsProperty != null)
                {
                    PropertyValue loggingIntervalsValue = loggingIntervalsProperty.GetPropertyValue();
                    // The property value must hold a List<DynamicProperty>; any other type throws
                    // InvalidCastException, which the outer catch handles.
                    List<DynamicProperty> loggingIntervalsList = (List<DynamicProperty>) loggingIntervalsValue.Value;
                    // Only a list with two or more entries produces per-index NEWINTVL commands.
                    // With one entry, only the clearing command above is sent.
                    if (loggingIntervalsList.Count > 1)
                    {
                        for (int index = 0; index < loggingIntervalsList.Count; index++)
                        {
                            dynamic intervalObj = loggingIntervalsList[index];
                            // Read through dynamic, so a missing Interval or Points member fails
                            // at run time and goes to the outer catch.
                            dynamic interv = intervalObj.Interval;
                            dynamic points = intervalObj.Points;
                            // A point count of 1 is raised to 2, and any other count passes
                            // through unchanged: {points 1, interval 60} is sent as 2 points of
                            // 60, while {points 5, interval 60} stays 5.
                            points = (points == 1) ? points + 1 : points;
                            // The index, point count and interval are narrowed to byte, ushort and
                            // ushort.
                            commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandNEWINTVL(_logger, (byte)index, (ushort)points, (ushort)interv), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                    }
                }

                /* Creating a start user event */
                if (telnotroDevice.DeviceType == DeviceType.HOBO_MX) {

                    // Overwritten on the next line, so the StartTime property is what the start
                    // event reports.
                    DateTime eventTime = DateTime.Now;
                    // The stored start time is converted to local time here and then back to UTC
                    // in the event data.
                    eventTime = telnotroDevice.GetProperty("StartTime").GetPropertyValue().AsDateTime.ToLocalTime();
                    
                    /* Get all user event command & subcommands */
                    CXUserHOBOEvent userEventData = new CXUserHOBOEvent { EmailAddress = _cloudManager.InTemp.Account.Username, EventType = CXUserEventType.Start, EventTime = eventTime.ToUniversalTime(), Latitude = _cloudManager.InTemp.UserLocation.Item1, Longitude = _cloudManager.InTemp.UserLocation.Item2 };
                    // These event commands go into the list ahead of the low-battery, water and
                    // alarm commands and are sent in the same pass.
                    var commandsWithUserEvent = LoggerUtilities.ConstuctListOfCommandsWithUserEvent(_logger, userEventData);

                    commandsList.AddRange(commandsWithUserEvent);

                    /* Low battery alarm */
                    if (UtilityMethods.IsLowBatteryAlarmSupported(telnotroDevice))
                    {
                        // The enabled flag goes through GetAlarmChirpProperties, the same helper
                        // used for the alarm and burst chirp commands.
                        bool isLowBatteryAlarmEnabled = telnotroDevice.GetProperty("IsLowBatteryAudibleAlarmEnabled").GetPropertyValue().AsBoolean;
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandLOWBATTCHIRP(_logger, UtilityMethods.GetAlarmChirpProperties(isLowBatteryAlarmEnabled)), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }

                /* Some Model-Specific Settings */
                if (telnotroDevice.ModelNumber == 0x2406 || telnotroDevice.ModelNumber == 0x2800) //Water level logger models
                {
                    // Both water properties are read without null checks, so these two models must
                    // define them.
                    PropertyEntry waterLevelEntry = TelnotroDevice.GetProperty("ReferenceWaterLevel");
                    float referenceWaterLevel = waterLevelEntry.GetPropertyValue().AsFloat;

                    PropertyEntry waterDensityEntry = TelnotroDevice.GetProperty("WaterDensity");
                    float waterDensity = waterDensityEntry.GetPropertyValue().AsFloat;

                    // The third argument is always 0.
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETWATERPARAMS(referenceWaterLevel, waterDensity, 0, _logger), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }
                
                /* Handle Alarm and Burst Mode options */
                // We always need to set the logging interval before possibly making changes in alarm or burst mode
                PropertyEntry loggingIntervalProperty = TelnotroDevice.GetProperty("LoggingInterval");
                // Read before lockout handling so that lockout type 1 can replace it. Because the
                // value is passed by value, the override only changes what the alarm and burst
                // triggers receive; LAUNCH uses its own interval further down.
                int intervalValue = loggingIntervalProperty.GetPropertyValue().AsInteger32;
                byte lockoutType = 0;
                PropertyEntry lockoutTypeProp = TelnotroDevice.GetProperty("LockoutType");
                if (lockoutTypeProp != null) {
                    lockoutType = (byte)lockoutTypeProp.GetPropertyValue().AsInteger8;
                    // For example, LoggingInterval 60 with lockout type 1 gives the triggers an
                    // interval of 15; with lockout type 0, or no lockout property, they get 60.
                    if (lockoutTypeProp.GetPropertyValue().AsInteger8 == 1)
                        intervalValue = 15;
                }
                //handle burst mode now
                PropertyEntry modeEntry = TelnotroDevice.GetProperty("LoggingMode");
                // A LoggingMode of 1 selects burst mode, and then alarm mode is not handled at
                // all; otherwise alarm mode is handled only when its flag is set.
                if (modeEntry != null && modeEntry.GetPropertyValue().AsInteger8 == 1)
                {
                    HandleBurstMode(intervalValue, commandsList);
                }
                else
                {
                    //handle alarm mode now
                    PropertyEntry alarmMode = TelnotroDevice.GetProperty("LoggingMode.AlarmMode");
                    if (alarmMode != null && alarmMode.GetPropertyValue().AsBoolean)
                    {
                        HandleAlarmMode(intervalValue, commandsList);
                    }
                }

                PropertyEntry powerSave = TelnotroDevice.GetProperty("PowerSaveBLEMode");
                if (powerSave != null) { 
                    // The power-save flag is sent through ADVSTEALTH; the water-detect flag below
                    // uses the same 1/0 conversion.
                    byte stealthOption = (byte)(powerSave.GetPropertyValue().AsBoolean ? 1 : 0);
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandADVSTEALTH(_logger, stealthOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }

                PropertyEntry waterDetect = TelnotroDevice.GetProperty("WaterDetectBLEMode");
                if (waterDetect != null) { 
                    byte stealthOption = (byte)(waterDetect.GetPropertyValue().AsBoolean ? 1 : 0);
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETWATERDETECT(_logger, stealthOption), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }

                // Stays 0 when the device has no StopTime property, and SETSTOP is sent in either
                // case.
                uint stopDelay = 0;
                var stopProp = telnotroDevice.GetProperty("StopTime");
                if (stopProp != null)
                    stopDelay = (uint)stopProp.GetPropertyValue().AsInteger32;
                // A negative StopTime would wrap when cast to uint.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETSTOP(_logger, stopDelay), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // Create CO2 Commands
                if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 0x2403)
                {
                    List<PropertyEntry> orderedList = TelnotroDevice.GetSensorPropertiesOrdered();

                    foreach (PropertyEntry sensorProp in orderedList)
                    {
                        if (sensorProp.GetUpdatedSensorProperties().DeviceSensor.SensorName == "CO2Sensor28")
                        {
                            CO2Sensor28 sensor = (CO2Sensor28)sensorProp.GetUpdatedSensorProperties().DeviceSensor;

                            bool EnableAutoCal = sensorProp.GetUpdatedSensorProperties().UseCO2AutoCalibration.AsBoolean;
                            bool EnableManualCal = sensorProp.GetUpdatedSensorProperties().UseCO2ManCalibration.AsBoolean;
                            bool UseAltitudeCompensation = sensorProp.GetUpdatedSensorProperties().UseCO2AltitudeCompensation.AsBoolean;

                            commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandENABLEAUTOCAL(_logger, EnableAutoCal), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                            commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandENABLEMANUALCAL(_logger, EnableManualCal), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                            // Without altitude compensation the altitude is 0 and is treated as
                            // feet, so the device gets the constant term alone, 8226.
                            double Altitude = UseAltitudeCompensation ? (double)sensorProp.GetUpdatedSensorProperties().AltitudeValue.AsFloat : 0;
                            bool AltitudeInFeet = UseAltitudeCompensation ? sensorProp.GetUpdatedSensorProperties().AltitudeUnitsInEnglish.AsBoolean : true;
                            // A value not flagged as feet is multiplied by 3.28084 to convert
                            // metres to feet; for example, 300 m becomes about 984.25 ft.
                            Altitude = AltitudeInFeet ? Altitude : Altitude * 3.28084;

                            // Turns feet into the integer sent with SETALTITUDE; see
                            // AltitudeToCompensation for the worked numbers.
                            int CO2AltitudeCompensation = AltitudeToCompensation(Altitude);

                            commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETALTITUDE(_logger, CO2AltitudeCompensation), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                    }
                }

                /* Finalize the log with start time parameters and other details */
                short dtfp = (short)(UtilityMethods.GetProperty(Properties, "StartOfData").GetPropertyValue().AsInteger32);
                // Read as an unsigned 16-bit value from Properties, then replaced by the first
                // entry of LoggingIntervals whenever that property exists.
                ushort intv = UtilityMethods.GetProperty(Properties, "LoggingInterval").GetPropertyValue().AsUnsignedInteger16;
                if (loggingIntervalsProperty != null)
                {
                    PropertyValue loggingIntervalsValue = loggingIntervalsProperty.GetPropertyValue();
                    // Index 0 is read whatever the count, so a LoggingIntervals property with an
                    // empty list throws here, and the outer catch reports CONFIGURE_FAILED.
                    List<DynamicProperty> loggingIntervalsList = (List<DynamicProperty>) loggingIntervalsValue.Value;
                    // we take only the first entry of ordered interval list
                    dynamic firstIntervalObj = loggingIntervalsList[0];
                    intv = (ushort)firstIntervalObj.Interval;
                }

                // Button starts always send 0, Now and StartNowOverride send 1, and any other
                // start type sends the Delay property from Properties. For example, a delayed
                // start with Delay 3600 sends 3600.
                int delay = 0;
                
                if (startType == Common.Definitions.StartOptions.OnButtonPush
                    || startType == Common.Definitions.StartOptions.OnButtonPushDelay) {
                    delay = 0; // Start on 'button push' can only take start delay of '0'
                } else if (startType == Common.Definitions.StartOptions.StartNowOverride
                    || startType == Common.Definitions.StartOptions.Now) {
                    delay = 1; // Start on 'now' should start after 1 sec
                } else {
                    delay = UtilityMethods.GetProperty(Properties, "Delay").GetPropertyValue().AsInteger32;
                }        
                // LAUNCH is queued after every settings command and before the header body. In the
                // execution loop it switches the reported state to RUNNING.
                commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandLAUNCH(_logger, dtfp, intv, delay), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                    // This and the later assignment of 100 change the shared status while the list
                    // is still being built; the per-command notifications overwrite the value
                    // during execution.
                    _configurationStatus.ProgressPercentage = 0;
                    // Second write to offset 0, placing the H/B placeholder before the header body
                    // goes out in blocks.
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandWRITE(_logger, 0, new byte[]{(byte)'H', 0xFF, (byte)'B', 0xFF }), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        
                        // The first four bytes are excluded because offset 0 is written
                        // separately. Integer division drops any remainder, so a 100-byte header
                        // gives 96 / 12 = 8 blocks, covering addresses 4 to 99.
                        int numberOfWrites = (newHeader.Length -4)/12;
                        short address = 0x04;
                    byte[] hdrData = new byte[12];
                    for (int i = 0 ; i < numberOfWrites ; i++) {
                        // Copies the next 12 header bytes into hdrData, which is the same array
                        // for every block, then creates the block command for that address.
                        Array.ConstrainedCopy(newHeader, address, hdrData, 0, 12);
                        DeviceCommands.CommandWRITE12 write12Command = new DeviceCommands.CommandWRITE12(_logger, address, hdrData) ;
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(write12Command, ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        // Logs the encoded command bytes of each block, not just the header slice.
                        _logger.Debug($"ConfigureDevice: CommandWRITE12 address = {address}, length = {write12Command.CommandBytes.Length}, data = " + UtilityMethods.ByteArrayToHexString(write12Command.CommandBytes));
                        // Advances by one block, so block i starts at 4 + 12·i: 4, 16, 28 and so
                        // on.
                        address += 12;
                        
                        if ((i % 5) > 0)
                        {
                             _configurationStatus.ProgressPercentage = i/numberOfWrites;
                        }
                    }

                    // The same four bytes are copied into newHeader after execution, so the stored
                    // copy and the read-back comparison match what this final write put at offset
                    // 0.
                    byte[] hoboTag = new byte[4]{(byte)'H', (byte)'O', (byte)'B', (byte)'O'};
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandWRITE(_logger, 0, hoboTag), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    _configurationStatus.ProgressPercentage = 100f;

                    // Closes the bracket opened by the LCDLAUNCH with argument 1 near the start of
                    // the list.
                    commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandLCDLAUNCH(_logger, 0), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                    // If InTemp user, save the generated passkey
                    if (TelnotroDevice.DeviceType == DeviceType.HOBO_MX)
                    {
                        // SetPasskey runs while the list is still being built, before any command
                        // is sent, so the passkey is set on the device object even if a later
                        // command fails.
                        bool isCloudUser = TelnotroDevice.GetProperty("IsInTempConnectUser").GetPropertyValue().AsBoolean;
                        if (isCloudUser)
                        {
                            // Cloud users get a passkey derived from the device serial number and
                            // the account passkey.
                            string passkey = UtilityMethods.GenerateInTempPassKey(TelnotroDevice.SerialNumber, NorsaFen.Current.CloudManager.InTemp.Account.PassKey);
                            TelnotroDevice.SetPasskey(passkey);
                        }
                        else
                        {
                            // Standalone users only get the default passkey applied when it is
                            // non-empty; otherwise the existing passkey is left as it is.
                            string passkeyForStandAloneUser = TelnotroDevice.GetProperty("DefaultPasskey").GetPropertyValue().AsString;
                            if (!string.IsNullOrEmpty(passkeyForStandAloneUser))
                                TelnotroDevice.SetPasskey(passkeyForStandAloneUser);
                        }
                    }

                    /* If start override is set then xfer start override user event once device is launched */
                    if (startType == Common.Definitions.StartOptions.StartNowOverride
                        && telnotroDevice.DeviceType == DeviceType.HOBO_MX) {

                        /* Get all user event commands & subcommands */
                        CXUserHOBOEvent userEventData = new CXUserHOBOEvent { EmailAddress = _cloudManager.InTemp.Account.Username, EventType = CXUserEventType.StartOverride, EventTime = configureInvokeTime.ToUniversalTime(), Latitude = _cloudManager.InTemp.UserLocation.Item1, Longitude = _cloudManager.InTemp.UserLocation.Item2 };
                        // Uses the time captured when ConfigureDevice was called; these commands
                        // come after the launch and header writes in the list.
                        var commandsWithUserEvent = LoggerUtilities.ConstuctListOfCommandsWithUserEvent(_logger, userEventData);
                        
                        // The event subcommands must come before XFERUSERDATA, which is appended
                        // right after them.
                        commandsList.AddRange(commandsWithUserEvent);
 
                        /* Once all user event subcommands are xfered then send in xferUserData command */
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandXFERUSERDATA(_logger, 0x01, 0x01, null), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }

                    /* CHKBOX Commands are only supported by these models */
                    if (TelnotroDevice.ModelNumber == 0x2411 || TelnotroDevice.ModelNumber == 0x2413 || TelnotroDevice.ModelNumber == 0x2417)
                    {
                        // Counts the seconds from now to the next local midnight: at 22:30:00 this
                        // is 5400. The fractional part is dropped by the uint cast.
                        DateTime nextDate = DateTime.Now.AddDays(1.0);
                        TimeSpan numberOfSecondsToMidnight = new DateTime(nextDate.Year, nextDate.Month, nextDate.Day).Subtract(DateTime.Now);
                        // The daily-check flag and count come from the device object; only models
                        // 0x2411, 0x2413 and 0x2417 get this command.
                        commandsList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandCHKBOX(_logger, LorraVex.Commands.DeviceCommands.CHKBOXSubcommand.CHKBOXSubcommandSetConfig, TelnotroDevice.IsDailyCheckEnabled, TelnotroDevice.NumberOfDailyCheck, (uint)numberOfSecondsToMidnight.TotalSeconds), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }

                /* Write fully formed header into the device */
                ConfigurationProgressStatus.PROGRESS_STATE progressState = ConfigurationProgressStatus.PROGRESS_STATE.STATE_STARTED;
                string commandName = string.Empty;
                // The list always holds several commands that are added unconditionally, so the
                // count is never zero here. For example, 40 commands give 2.5 percent per command,
                // reaching 100 after the last one.
                float percentageStep = 100.0f/commandsList.Count;
                foreach (var command in commandsList) {
                    // Reset to the command's own name on every pass, so the "Writing Header" label
                    // only applies to the LAUNCH iteration.
                    commandName = command.Item1.CommandName;
                    
                    /* Execute the command and wait for a result */
                    CommandResponse commandResponse = ExecuteCommand(command.Item1);

                    // The first command that does not succeed ends the run: the header is marked
                    // READY_UNKNOWN and the error reported as CHECKSUM. Earlier commands have
                    // already changed the device, and nothing is stored to device memory.
                    if (commandResponse.CommandStatus != STATUS_CODES.STATUS_CODE_SUCCESS) {
                        return NotifyConfigurationStatus(command.Item1.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.STATE_FAILED, ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALID, HEADER_STATE.READY_UNKNOWN, ConfigurationProgressStatus.PROGRESS_ERROR.CHECKSUM);
                    }
                    
                    // Compares exact types, so a subclass of CommandLAUNCH would not switch the
                    // state. After LAUNCH, RUNNING stays in effect for every remaining command.
                    if (command.Item1.GetType() == typeof(DeviceCommands.CommandLAUNCH)) {
                        progressState = ConfigurationProgressStatus.PROGRESS_STATE.STATE_RUNNING;
                        commandName = "Writing Header";
                    }
                    
                    currentPercentage += percentageStep;

                    // Uses the overload that reports STATUS_RESPONSE_UNASSIGNED with no error,
                    // passing the device's current HeaderState and the running percentage.
                    NotifyConfigurationStatus(commandName, progressState, TelnotroDevice.HeaderState, currentPercentage);
                }

                /*
                 * Store header. Then read device again, and do consistency check. 
                 * In case of mismatch stop the logger and report the failure.
                 */

                // Copy hoboTag to newHeader
                Array.ConstrainedCopy(hoboTag, 0, newHeader, 0, hoboTag.Length);
                // Store header to memory
                telnotroDevice.DeviceMemory.StoreNewHeader(newHeader);

                // Verify properly saved
                if (this.IsInMemoryAndDeviceHeaderDifferent(newHeader, telnotroDevice))
                {
                    // Stop logger.
                    CommandResponse stopLoggerResult = telnotroDevice.ExecuteCommand(new DeviceCommands.CommandSTOPLGR(_logger), CancellationToken.None).Result;

                    // The STOPLGR result above is not checked, and the failure is reported the
                    // same way as a failed command.
                    return NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_FAILED, ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALID, HEADER_STATE.READY_UNKNOWN, ConfigurationProgressStatus.PROGRESS_ERROR.CHECKSUM);
                }

                //Update the StartTimeInTZ properties for the current logger with the preset StartTime 

                //Convert the starttime to local time before appending to the original property values
                DateTime startTime = telnotroDevice.GetProperty("StartTime").GetPropertyValue().AsDateTime.ToLocalTime();
                // StartTime is stored as UTC-convertible, so it is turned into local time before
                // being saved.
                telnotroDevice.SetProperty("StartTimeInTZ", new PropertyValue(startTime));

                //Convert the starttime to timezone-appended time before appending to the original property values
                string timezoneString = telnotroDevice.GetProperty("StartTZString").GetPropertyValue().AsString;
                TimeZoneInfo timezoneInfo = NorsaFen.Current.GetInstance<LorraVex.Utilities.ITimeZoneService>().GetTimeZoneInfoById(timezoneString);
                // Picks the zone's daylight or standard name depending on whether the start time
                // falls in daylight saving in that zone.
                string timezoneStandardName = timezoneInfo.IsDaylightSavingTime(startTime) ? timezoneInfo.DaylightName : timezoneInfo.StandardName;
                // Builds the text from the StartTimeInTZ value set just above, followed by a space
                // and the zone name.
                telnotroDevice.SetProperty("StartTimeTZ", new PropertyValue(telnotroDevice.GetProperty("StartTimeInTZ").GetPropertyValue().AsString + " " + timezoneStandardName));

                //Commit the modified properties to the local properties object
                Properties.Commit();

                // Published before the final status, so listeners see the header reach READY
                // before the completion notice.
                LorraVex.Common.Messenger.Current.Publish(new HeaderStateMessage { State = LorraVex.Devices.States.HEADER_STATE.READY });

                _logger.Debug("ConfigureDevice: Exiting");

                // The only success exit. It marks the header READY and reports LOGGER_READY.
                return NotifyConfigurationStatus("Configuration Complete", ConfigurationProgressStatus.PROGRESS_STATE.STATE_COMPLETED, ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, LorraVex.Devices.States.HEADER_STATE.READY);
            }
            catch (Exception ex)
            {
                _logger.Debug("ConfigureDevice: Caught exception " + ex.Message + " configuring device " + ex.StackTrace);
                // Set directly here and again by NotifyConfigurationStatus on the next line.
                TelnotroDevice.HeaderState = HEADER_STATE.READY_UNKNOWN;
                return NotifyConfigurationStatus("", ConfigurationProgressStatus.PROGRESS_STATE.STATE_FAILED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_FAILED, HEADER_STATE.READY_UNKNOWN, ConfigurationProgressStatus.PROGRESS_ERROR.PROCESSING_STEP_EXCEPTION, ex.Message);
            }
            finally
            {
                // Not awaited, so the restart runs in the background after the method has already
                // returned. It also runs on cancel and failure paths, including those that return
                // before the tasks were stopped.
                Task.Run(async () =>
                {
                    if (TelnotroDevice.KeepAliveOperation != null)
                        await TelnotroDevice.KeepAliveOperation.StartTask();

                    if (TelnotroDevice.SensorInfoOperation != null)
                        await TelnotroDevice.SensorInfoOperation.StartTask();
                });
            }
        }
        /// <summary>
        /// Blocks on the device call with no cancellation token, so each command in the execution
        /// loop runs to completion before the next one starts. A faulted task surfaces as an
        /// exception for the outer catch.
        /// </summary>
        private CommandResponse ExecuteCommand(DeviceCommands command) {
            return TelnotroDevice.ExecuteCommand(command, CancellationToken.None).Result;
        }
        private bool IsInMemoryAndDeviceHeaderDifferent(byte[] newHeader, Device telnotroDevice) {
            // Reads exactly newHeader.Length bytes from offset 0 and compares them one by one,
            // returning true at the first mismatch. A read that does not succeed returns false, so
            // it counts as a match.
            DeviceCommands.CommandDATAREAD readCommand = new DeviceCommands.CommandDATAREAD(_logger, 0, newHeader.Length);
            CommandResponse result = telnotroDevice.ExecuteCommand(readCommand, CancellationToken.None).Result;
            
            if (result.CommandStatus == STATUS_CODES.STATUS_CODE_SUCCESS) {
                byte[] actualHeader = result.ResponseData;
                for (int i = 0; i < newHeader.Length; ++i) {
                    if (!newHeader[i].Equals(actualHeader[i])) {
                        return true;
                    }
                } 
            }
            return false;
        }

        private void ConfigureMXAnalog(List<Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandList) {
            // Only models 0x1104 and 0x1105 get interchangeable-sensor commands; all other models
            // leave the list unchanged.
            if (TelnotroDevice.ModelNumber != 0x1104 && TelnotroDevice.ModelNumber != 0x1105)
                return;

            _logger.Debug("ConfigureMXAnalog: Started");
            // Sent once before the per-channel SETCOMPASID commands.
            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandCLRCOMPASID(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
            foreach (var prop in TelnotroDevice.GetSensorPropertiesOrdered())
            {
                SensorProperties sensorProps = prop.GetUpdatedSensorProperties();
                // The sensor info is looked up before the skip check below, so FromSID runs for
                // every channel, battery channels included.
                var sensorInfo = SensorDefProperties.SensorInfo.FromSID(sensorProps.PropSelected.AsUnsignedInteger8);
              
                // Battery channels, channels that are not configurable and channels whose selected
                // SID fails IsValidSensor get no commands at all.
                if (sensorProps.PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery || !sensorProps.IsConfigurable || !UtilityMethods.IsValidSensor(sensorProps.PropSelected.AsUnsignedInteger8))
                    continue;

                // The device addresses channels from zero, so the 1-based ordinal is reduced by
                // one: ordinal 1 is sent as channel 0. The LCD unit and conversion commands below
                // use the same index.
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETCOMPASID(_logger, sensorProps.PropSensorOrdinal.AsInteger32 - 1, LorraVex.Sensors.DynamicSensor.CompatibleSensorList(sensorProps.PropSelected.AsUnsignedInteger8)), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                string LCDSIUnits = "";
                string LCDUSUnits = "";
                bool customScalingEnabled = sensorProps.PropIsCustomScaling?.AsBoolean ?? false;
                bool allowsCustomScaling = sensorInfo.AllowsCustomScaling;
                // Custom units are used only when the sensor is interchangeable, custom scaling is
                // switched on and the sensor type allows it. The same unit text then goes to both
                // the SI and US displays. A missing custom-scaling property counts as off.
                if (sensorProps.IsInterchangable && customScalingEnabled && allowsCustomScaling)
                {
                    LCDSIUnits = LCDUSUnits = sensorProps.PropSensorUnit.AsString;
                }
                else
                {
                    LCDSIUnits = sensorProps.DeviceSensor.LCDSIUnits;
                    LCDUSUnits = sensorProps.DeviceSensor.LCDUSUnits;
                    // SID 143 overrides the sensor's own LCD units with mA on both displays.
                    if (sensorProps.DeviceSensor.SID == 143) //Current
                        LCDSIUnits = LCDUSUnits = "mA";
                }
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETLCDUNITS(_logger, sensorProps.PropSensorOrdinal.AsInteger32 - 1, LCDSIUnits), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETLCDUNITSUS(_logger, sensorProps.PropSensorOrdinal.AsInteger32 - 1, LCDUSUnits), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

                // The low conversion factor is sent with selector 0 and the high one with selector
                // 1, so each channel gets both.
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETCONVERPARAM(_logger, sensorProps.PropSensorOrdinal.AsInteger32-1, sensorProps.DeviceSensor.LowConversionFactor, 0), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETCONVERPARAM(_logger, sensorProps.PropSensorOrdinal.AsInteger32-1, sensorProps.DeviceSensor.HighConversionFactor, 1), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    
                // Transfer coefficients are sent only for interchangeable sensors that are
                // enabled. DeviceSensor must be a DynamicSensor here, or the cast throws.
                if (sensorProps.IsInterchangable && sensorProps.PropSensorEnabled.AsBoolean) {
                    int index = 0;
                    foreach (double coeff in ((LorraVex.Sensors.DynamicSensor)sensorProps.DeviceSensor).ForwardCoeffients)
                    {
                        // Forward coefficients go with direction 0 and the channel's AlarmsUseReal
                        // flag; the index counts up from 0 for each coefficient in list order.
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETXFERPARAM(_logger, sensorInfo.SID, sensorProps.PropSensorOrdinal.AsInteger32 - 1, ((LorraVex.Sensors.DynamicSensor)sensorProps.DeviceSensor).TransferType, sensorProps.AlarmsUseReal.AsBoolean, 0, coeff, index), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        index++;
                    }

                    index = 0;
                    foreach (double coeff in ((LorraVex.Sensors.DynamicSensor)sensorProps.DeviceSensor).ReverseCoeffients)
                    {
                        // Reverse coefficients go with direction 1 and a fixed true flag, and
                        // their index restarts at 0.
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETXFERPARAM(_logger, sensorInfo.SID, sensorProps.PropSensorOrdinal.AsInteger32 - 1, ((LorraVex.Sensors.DynamicSensor)sensorProps.DeviceSensor).TransferType, true, 1, coeff, index), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// A quadratic in altitude in feet, truncated toward zero. At 0 ft it gives 8226. At 1000
        /// ft it gives 13.3857 + 248.2370 + 8226.3587 = 8487.98, truncated to 8487.
        /// </summary>
        private int AltitudeToCompensation(double altitude)
        {
            double a = 0.0000133856994;
            double b = 0.248236975;
            double c = 8226.35872;

            int ng = (int)((a * (altitude * altitude)) + (b * altitude) + c);

            return ng;
        }

        /// <summary>
        /// Overload for final or error outcomes that carry a configure status and an optional error
        /// and exception message; the percentage is always sent as 0.
        /// </summary>
        private ConfigurationProgressStatus NotifyConfigurationStatus(string commandName, 
            ConfigurationProgressStatus.PROGRESS_STATE progressState, ConfigurationProgressStatus.CONFIGURE_STATUS returnedStatus, HEADER_STATE headerState,
            ConfigurationProgressStatus.PROGRESS_ERROR progressError = ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, string exceptionMessage = "") {
            _logger.Debug($"ConfigureDevice: Command {commandName}");
            return NotifyConfigurationStatus(commandName, progressState, returnedStatus, progressError, headerState, 0, exceptionMessage);
        }
        
        /// <summary>
        /// Overload used for per-command progress. It reports STATUS_RESPONSE_UNASSIGNED with no
        /// error and no exception message.
        /// </summary>
        private ConfigurationProgressStatus NotifyConfigurationStatus(string commandName,
                                                                      ConfigurationProgressStatus.PROGRESS_STATE progressState,
                                                                      HEADER_STATE headerState,
                                                                      float progressPercentage = 0)
        {
            _logger.Debug($"ConfigureDevice: Command {commandName}");
            return NotifyConfigurationStatus(commandName, progressState, ConfigurationProgressStatus.CONFIGURE_STATUS.STATUS_RESPONSE_UNASSIGNED, ConfigurationProgressStatus.PROGRESS_ERROR.NO_ERROR, headerState, progressPercentage, string.Empty);
        }

        /// <summary>
        /// Every overload ends here. It overwrites the device's HeaderState, refreshes each field
        /// of the shared status, publishes it and returns that same object, so all returns from
        /// ConfigureDevice are one instance.
        /// </summary>
        private ConfigurationProgressStatus NotifyConfigurationStatus(string commandName, 
            ConfigurationProgressStatus.PROGRESS_STATE progressState, ConfigurationProgressStatus.CONFIGURE_STATUS returnedStatus, 
            ConfigurationProgressStatus.PROGRESS_ERROR progressError, HEADER_STATE headerState, float progressPercentage = 0, string exceptionMessage = "") {
            _logger.Debug($"ConfigureDevice: Command {commandName}, Progress State {progressState}, Process Percentage {progressPercentage}, Configure State {returnedStatus} " );
            TelnotroDevice.HeaderState = headerState;
            _configurationStatus.CommandName = commandName;
            _configurationStatus.ProgressState = progressState;
            _configurationStatus.ProgressError = progressError;
                _configurationStatus.ConfigureState = returnedStatus;
            _configurationStatus.ExceptionMessage = exceptionMessage;
            _configurationStatus.ProgressPercentage = progressPercentage;
            
            /* Broadcast status */
            LorraVex.Common.Messenger.Current.Publish(_configurationStatus);
            
            return _configurationStatus;
        }

        /// <summary>
        /// Burst mode first disables the general alarm chirp and, when SampleInterval exists, sends
        /// it through SETSAMP. Each enabled, configurable channel then gets its limits and a mode-2
        /// trigger, and the list ends with ALARMBUTTON 0. Unlike alarm mode, ChannelEnabled is not
        /// checked here.
        /// </summary>
        private void HandleBurstMode(int intervalValue, List<Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandList)
        {
            _logger.Debug("HandleBurstMode: Started");

            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandALARMCHIRP(_logger, UtilityMethods.GetAlarmChirpProperties(false)), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));

            PropertyEntry sampleIntervalProperty = TelnotroDevice.GetProperty("SampleInterval");
            if (sampleIntervalProperty != null)
            {
                // SampleInterval is read as 32 bits and truncated to 16 for SETSAMP.
                Int16 sampleIntervalValue = (Int16)sampleIntervalProperty.GetPropertyValue().AsInteger32;
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETSAMP(_logger, sampleIntervalValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
            }

            foreach (PropertyEntry channelProp in TelnotroDevice.GetSensorPropertiesOrdered())
            {
                if (!channelProp.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean)
                    continue;
                
                if (!channelProp.GetUpdatedSensorProperties().IsConfigurable)
                {
                    // Special case for channels which are automatically enabled on the back-end
                    continue;
                }
                // The 1-based ordinal becomes a 0-based channel index, so ordinal 3 is sent as 2.
                byte index = (byte)(channelProp.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 - 1);
                if (channelProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                {
                    bool alarmsUseReal = channelProp.GetUpdatedSensorProperties().AlarmsUseReal.AsBoolean;
                    // Real-valued limits go out with subcode 0x1a for low and 0x1b for high.
                    // Otherwise the real value is turned into a raw count with the sensor's
                    // ReverseXferFunction and sent with 0x17 or 0x18.
                    if (alarmsUseReal)
                    {
                        float alarmLowRealValue = channelProp.GetUpdatedSensorProperties().AlarmLowRealValue.AsFloat;
                        /* Use Delta in the meantime to check FW pressure program 'G' command to see if it accepts a gauge value. */
                        if (channelProp.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 0x2A && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                        {
                            double waterDensity = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                            double calculateWaterLevel = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                            alarmLowRealValue = (float)LoggerUtilities.PressureAlarmValue((double)channelProp.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsDouble, waterDensity, calculateWaterLevel);
                        }
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETREALLIMIT(_logger, 0x1a, index, alarmLowRealValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                    else {
                        int alarmLowRawValue = channelProp.GetUpdatedSensorProperties().DeviceSensor.ReverseXferFunction(channelProp.GetUpdatedSensorProperties().AlarmLowRealValue.AsFloat);
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETRAWLIMIT(_logger, 0x17, index, alarmLowRawValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }                
                if (channelProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                {
                    bool alarmsUseReal = channelProp.GetUpdatedSensorProperties().AlarmsUseReal.AsBoolean;
                    if (alarmsUseReal)
                    {
                        float alarmHighRealValue = channelProp.GetUpdatedSensorProperties().AlarmHighRealValue.AsFloat;
                        /* Use Delta in the meantime to check FW pressure program "H" command to see if it accepts a gauge value. */
                        if (channelProp.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 0x2A && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                        {
                            double waterDensity = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                            double calculateWaterLevel = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                            alarmHighRealValue = (float)LoggerUtilities.PressureAlarmValue((double)channelProp.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsDouble, waterDensity, calculateWaterLevel);
                        }
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETREALLIMIT(_logger, 0x1b, index, alarmHighRealValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                    else {
                        int alarmHighRawValue = channelProp.GetUpdatedSensorProperties().DeviceSensor.ReverseXferFunction(channelProp.GetUpdatedSensorProperties().AlarmHighRealValue.AsFloat);
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETRAWLIMIT(_logger, 0x18, index, alarmHighRawValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }                
                // Only channels with at least one limit enabled get a trigger. The trigger is sent
                // with mode 2 and the interval, which may already have been replaced by the
                // lockout override.
                if (channelProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean || channelProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                {
                     commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETTRIGGER(_logger, 2, intervalValue, channelProp), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }
            }
            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandALARMBUTTON(_logger, 0), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
        }
        /// <summary>
        /// Alarm mode sends limits for enabled, configurable channels that also pass
        /// ChannelEnabled, then a mode-1 trigger. It also sets per-channel audible chirps where the
        /// device supports them and the visual-alarm button option. Otherwise one general chirp is
        /// sent, switched on only when AudibleAlarms is set and some channel has a limit enabled.
        /// </summary>
        private void HandleAlarmMode(int intervalValue, List<Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandList)
        {
            _logger.Debug("HandleAlarmMode: Started");
            // Set by any channel that gets a trigger, and read at the end to decide whether the
            // single audible chirp is switched on.
            bool anyAlarmEnabled = false;
            PropertyEntry alarmMode = TelnotroDevice.GetProperty("LoggingMode.AlarmMode");
            // Rechecks the same flag the caller has already tested, so when called from
            // ConfigureDevice this block always runs.
            if (alarmMode != null && alarmMode.GetPropertyValue().AsBoolean)
            {
                foreach (PropertyEntry channelProp in TelnotroDevice.GetSensorPropertiesOrdered())
                {
                    if (!channelProp.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean || !channelProp.GetUpdatedSensorProperties().ChannelEnabled)
                        continue;

                    if (!channelProp.GetUpdatedSensorProperties().IsConfigurable)
                    {
                        // Special case for channels which are automatically enabled on the back-end
                        continue;
                    }

                    byte index = (byte)(channelProp.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 - 1);

                    if (channelProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                    {
                        bool alarmsUseReal = channelProp.GetUpdatedSensorProperties().AlarmsUseReal.AsBoolean;
                        if (alarmsUseReal)
                        {
                            float alarmLowRealValue = channelProp.GetUpdatedSensorProperties().AlarmLowRealValue.AsFloat;
                            /* Use Delta in the meantime to check FW pressure program 'G' command to see if it accepts a gauge value. */
                            if (channelProp.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 0x2A && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                            {
                                double waterDensity = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                                double calculateWaterLevel = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                                alarmLowRealValue = (float)LoggerUtilities.PressureAlarmValue((double)channelProp.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsDouble, waterDensity, calculateWaterLevel);
                            }
                            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETREALLIMIT(_logger, 0x1a, index, alarmLowRealValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                        else {
                            int alarmLowRawValue = channelProp.GetUpdatedSensorProperties().DeviceSensor.ReverseXferFunction(channelProp.GetUpdatedSensorProperties().AlarmLowRealValue.AsFloat);
                            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETRAWLIMIT(_logger, 0x17, index, alarmLowRawValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                    }                
                    if (channelProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                    {
                        bool alarmsUseReal = channelProp.GetUpdatedSensorProperties().AlarmsUseReal.AsBoolean;
                        if (alarmsUseReal)
                        {
                            float alarmHighRealValue = channelProp.GetUpdatedSensorProperties().AlarmHighRealValue.AsFloat;
                            /* Use Delta in the meantime to check FW pressure program "H" command to see if it accepts a gauge value. */
                            if (channelProp.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 0x2A && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                            {
                                double waterDensity = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                                double calculateWaterLevel = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                                alarmHighRealValue = (float)LoggerUtilities.PressureAlarmValue((double)channelProp.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsDouble, waterDensity, calculateWaterLevel);
                            }
                            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETREALLIMIT(_logger, 0x1b, index, alarmHighRealValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                        else {
                            int alarmHighRawValue = channelProp.GetUpdatedSensorProperties().DeviceSensor.ReverseXferFunction(channelProp.GetUpdatedSensorProperties().AlarmHighRealValue.AsFloat);
                            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETRAWLIMIT(_logger, 0x18, index, alarmHighRawValue), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                    }                
                    if (channelProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean || channelProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                    {
                        anyAlarmEnabled = true;
                        // When the device supports independent alarms, low and high limits each
                        // get their own trigger, with false for low and true for high. Otherwise
                        // one trigger covers the channel.
                        if (TelnotroDevice.GetProperty("SupportsIndependentAlarms").GetPropertyValue().AsBoolean)
                        {
                            if (channelProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                            {
                                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETTRIGGER(_logger, 1, intervalValue, channelProp, false), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                            }
                            if (channelProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                            {
                                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETTRIGGER(_logger, 1, intervalValue, channelProp, true), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                            }
                        }
                        else
                        {
                            commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandSETTRIGGER(_logger, 1, intervalValue, channelProp), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                        }
                    }

                    // Sent for every enabled, configurable channel that reaches this point, even
                    // when the channel has no limit enabled, carrying that channel's audible-alarm
                    // flag.
                    if (TelnotroDevice.GetProperty("AllowsMultiChannelAudibleAlarm").GetPropertyValue().AsBoolean)
                    {
                        commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandALARMCHIRPCHANNEL(_logger, DeviceCommands.CommandALARMCHIRPCHANNEL.CommandAction.Configure,
                            channelProp.GetUpdatedSensorProperties().IsAudibleAlarmEnabled.AsBoolean, index), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                    }
                }
                PropertyEntry maintainVisualAlarm = TelnotroDevice.GetProperty("MaintainVisualAlarm");
                if (maintainVisualAlarm != null)
                {
                    // Sends the MaintainVisualAlarm value as ALARMBUTTON's argument; burst mode
                    // sends a fixed 0 here instead.
                    commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandALARMBUTTON(_logger, (byte)maintainVisualAlarm.GetPropertyValue().AsInteger8), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
                }
            }
            // This property is read without a null check, so it must exist whenever alarm mode is
            // handled.
            if (!TelnotroDevice.GetProperty("AllowsMultiChannelAudibleAlarm").GetPropertyValue().AsBoolean)
            {
                bool audibleAlarmEnabled = false;
                PropertyEntry audibleAlarmEnabledProperty = TelnotroDevice.GetProperty("AudibleAlarms");
                // A missing AudibleAlarms property leaves the chirp off.
                if (audibleAlarmEnabledProperty != null)
                    audibleAlarmEnabled = audibleAlarmEnabledProperty.GetPropertyValue().AsBoolean && anyAlarmEnabled;
                commandList.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new DeviceCommands.CommandALARMCHIRP(_logger, UtilityMethods.GetAlarmChirpProperties(audibleAlarmEnabled)), ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
            }
        }

        /// <summary>
        /// Adjusts sensor enable flags for two models before anything else reads them. This changes
        /// the sensor properties themselves, so the changes persist after the run.
        /// </summary>
        private void HandleExceptions()
        {
            // Tests the ModelNumber property, while the 0x2413 branch below tests the device's
            // ModelNumber member.
            if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == 0x2500) { 
                // Disable the sensor with SID 0x40.
                List<PropertyEntry> sensorList = TelnotroDevice.GetSensorPropertiesOrdered();
                foreach (PropertyEntry sensor in sensorList)
                {
                    // On model 0x2500 the sensor with SID 0x40 is always disabled, whatever the
                    // user selected.
                    if (sensor.GetUpdatedSensorProperties().DeviceSensor.SID == 0x40) {
                        sensor.GetUpdatedSensorProperties().PropSensorEnabled = new PropertyValue(TAG_TYPEID.TYPEIDBoolean, false);
                    }
                }
            } else if (TelnotroDevice.ModelNumber == 0x2413) {
                List<PropertyEntry> sensorList = TelnotroDevice.GetSensorPropertiesOrdered();

                foreach (PropertyEntry sp in sensorList)
                {
                    // On model 0x2413 a sensor ends up enabled exactly when its channel is enabled
                    // and it is not the battery. This overrides whatever enable value the sensor
                    // had before.
                    if (!sp.GetUpdatedSensorProperties().ChannelEnabled || sp.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery)
                        sp.GetUpdatedSensorProperties().PropSensorEnabled = new PropertyValue(false);
                    else
                        sp.GetUpdatedSensorProperties().PropSensorEnabled = new PropertyValue(true);
                }
            }
        }
    }
}
