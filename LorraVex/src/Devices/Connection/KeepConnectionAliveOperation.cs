/*
 * Keeps a connection to one device alive by polling it in a loop, refreshing its device properties
 * and publishing a RealtimeDataMessage on each pass. StartTask runs the first pass on the caller's
 * thread. Every pass ends by arming a one-shot Timer, and that timer's callback starts the next
 * pass unless the operation has been killed or the device has disconnected. Gateways are queried
 * for gateway and network status; loggers get model-specific calibration and configuration
 * queries, a STATUS64 status read and, when publishing, event, alarm and sensor-reading commands.
 * Passes run under _operationLock. StopTask sets IsKilled, waits on keepaliveStoppedEvent for a
 * running pass to notice, and then tears down the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Sensors;
using LorraVex.Utilities;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Commands;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;
using static LorraVex.Sensors.SensorDefProperties;

namespace LorraVex.Devices.Connection
{
    /// <summary>
    /// Drives the keep-alive poll loop for one device. The constructor picks the status parser from
    /// IsGateway, and StartTask and StopTask bracket the loop.
    /// </summary>
    public class KeepConnectionAliveOperation: Operation
    {
        /// <summary>
        /// Serves three purposes: the timer delay (multiplied by 1000 for milliseconds), the
        /// timeout StopTask waits for a running pass, and the offset that backdates each message
        /// timestamp.
        /// </summary>
        private static readonly int LOOP_PERIOD_SECONDS = 5;

        private readonly ILogger _logger;
        /// <summary>
        /// Gates only the logger block that sends EVENTST, GETALARMSTATE and NEWREAD64. The gateway
        /// path does not read it.
        /// </summary>
        private readonly bool Publish;

        private Device TelnotroDevice;
        /// <summary>
        /// Makes NEWREAD64 go out twice on the first pass that requests readings. It is cleared
        /// before the second send, so every later pass sends it once.
        /// </summary>
        private bool FirstPass = true;
        /// <summary>
        /// Replaced at the end of every pass by a new one-shot timer. StopTask stops and disposes
        /// whichever instance is current.
        /// </summary>
        private Timer loopTimer = null;
        /// <summary>
        /// Set by StopTask and cleared by StartTask. IsInvalid reads it, so a running pass stops at
        /// its next check.
        /// </summary>
        private bool IsKilled = false;
        /// <summary>
        /// True for the whole of ExecuteKeepAlive. StopTask only waits on keepaliveStoppedEvent
        /// when this is set.
        /// </summary>
        private bool IsRunning = false;
        /// <summary>
        /// Set whenever a pass or a timer callback finds the operation invalid. As an
        /// AutoResetEvent it releases one waiter per Set and then resets.
        /// </summary>
        private AutoResetEvent keepaliveStoppedEvent = new AutoResetEvent(false);

        /// <summary>
        /// Exactly one of loggerStatus and gatewayStatus is non-null, chosen in the constructor by
        /// IsGateway. The other branch of ExecuteKeepAlive never touches the null one.
        /// </summary>
        private MXLoggerStatus loggerStatus = null;
        private MXGatewayStatus gatewayStatus = null;

        /// <summary>
        /// Non-gateway devices must already expose StartOfData and DeviceSize properties, because
        /// the logger status parser is seeded with them here.
        /// </summary>
        public KeepConnectionAliveOperation(Device telnotroDevice, ILogger logger, bool publish)
        {
            TelnotroDevice = telnotroDevice;
            _logger = logger;
            Publish = publish;
            if (!telnotroDevice.IsGateway)
            {
                loggerStatus = new MXLoggerStatus(
                    (uint)TelnotroDevice.GetProperty("StartOfData").GetPropertyValue().AsInteger32,
                    (uint)TelnotroDevice.GetProperty("DeviceSize").GetPropertyValue().AsInteger32,
                    _logger);
            }
            else {
                gatewayStatus = new MXGatewayStatus();
            }
        }

        /// <summary>
        /// Removes the RealtimeDataMessage_Handler subscription from NorsaFen.Current. A finalizer
        /// runs on the finalizer thread at an unspecified time after the object becomes
        /// unreachable.
        /// </summary>
        ~KeepConnectionAliveOperation()
        {
            NorsaFen.Current.Unsubscribe<RealtimeDataMessage>(RealtimeDataMessage_Handler);
        }

        /// <summary>
        /// True from StopTask until the next StartTask.
        /// </summary>
        public bool Killed
        {
            get { return IsKilled; }
        }

        /// <summary>
        /// Has no await, so it runs synchronously: the first pass runs under the lock on the
        /// calling thread, and the returned task completes only after that pass. Later passes run
        /// from timer callbacks on thread-pool threads.
        /// </summary>
        public async Task StartTask()
        {
            _logger?.Debug("StartTask: KeepConnectionAlive started");
            IsKilled = false;
            RunKeepAlive();
        }

        /// <summary>
        /// Timer callback. If the operation is invalid it only signals keepaliveStoppedEvent and
        /// arms no new timer, which ends the loop. Otherwise it runs a pass, and that pass re-arms
        /// the timer in its finally block.
        /// </summary>
        private void HandleTimerFired(object data)
        {
            _logger?.Debug("HandleTimerFired: started");
            if (IsInvalid())
            {
                keepaliveStoppedEvent.Set();
            }
            else
                RunKeepAlive();
        }

        /// <summary>
        /// Sets IsKilled before anything else so a running pass exits at its next IsInvalid check
        /// and signals the event. The wait gives up after LOOP_PERIOD_SECONDS, and teardown
        /// continues either way. A pass that finishes after the disposal below still arms one more
        /// timer, whose callback sees IsKilled and ends the loop.
        /// </summary>
        public async Task StopTask()
        {
            IsKilled = true;
            
            if (IsRunning)
                keepaliveStoppedEvent.WaitOne(new TimeSpan(0, 0, LOOP_PERIOD_SECONDS));

            if (loopTimer != null)
            {
                // Change(-1, -1) uses Timeout.Infinite for both due time and period, so no further
                // callbacks are scheduled before Dispose.
                loopTimer.Change(-1, -1);
                loopTimer.Dispose();
                loopTimer = null;
            }

            _logger?.Debug("StopOperation: KeepConnectionAlive stopped");
        }

        /// <summary>
        /// Checked between device commands, so a stop or a disconnect takes effect only after the
        /// command in progress returns.
        /// </summary>
        private bool IsInvalid()
        {
            if (IsKilled || !TelnotroDevice.IsConnected)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Holding _operationLock keeps a pass from overlapping any other code that takes the same
        /// lock, including a pass started from StartTask while a timer callback runs.
        /// </summary>
        private void RunKeepAlive()
        {
            lock(_operationLock)
            {
                ExecuteKeepAlive();
            }
        }

        /// <summary>
        /// Every exit path goes through finally: an invalid check that returns, a thrown exception,
        /// or a normal finish. Finally arms the next timer and clears IsRunning. Each command
        /// blocks on .Result with CancellationToken.None, so commands run strictly one after
        /// another.
        /// </summary>
        private void ExecuteKeepAlive()
        {
            try
            {
                IsRunning = true;
                
                if (IsInvalid())
                {
                    keepaliveStoppedEvent.Set();
                    return;
                }

                _logger?.Debug("RunKeepAlive: KeepConnectionAlive running");

                // The timestamp is backdated by one period, so a pass starting at time T stamps
                // its message T − 5 s.
                RealtimeDataMessage realtimeData = new RealtimeDataMessage(DateTime.Now.AddSeconds(-LOOP_PERIOD_SECONDS));

                if (TelnotroDevice.IsGateway)
                {
                    var command = new CommandGATEWAYSTATUS(_logger);

                    // If the status command fails, the failure is only logged. The message keeps
                    // its default gateway fields and is still published.
                    var response = TelnotroDevice.ExecuteCommand(command, System.Threading.CancellationToken.None).Result;

                    if (response.CommandStatus != STATUS_CODES.STATUS_OK)
                    {
                        _logger?.Debug("RunKeepAlive: Command " + command.CommandName + " failed");
                    }
                    else
                    {
                        // gatewayStatus parses the raw response. Its fields are then mirrored both
                        // into device properties and into the outgoing message.
                        gatewayStatus.UpdateStatus(response.ResponseData);

                        TelnotroDevice.DeviceProperties.SetProperty("LoggersInRange", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.NumbersOfLoggersInRange));
                        TelnotroDevice.DeviceProperties.SetProperty("IsGatewayConfigured", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.IsGatewayConfigured));
                        TelnotroDevice.DeviceProperties.SetProperty("IsGatewayRunning", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.IsGatewayRunning));
                        TelnotroDevice.DeviceProperties.SetProperty("GatewayVersion", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.GatewayVersion));
                        // NetworkStatus is stored as an integer through GetHashCode rather than as
                        // its own type. NetworkType is stored the same way further down.
                        TelnotroDevice.DeviceProperties.SetProperty("NetworkStatus", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.NetworkStatus.GetHashCode()));
                        TelnotroDevice.DeviceProperties.SetProperty("LastTimeConnectedToItc", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.LastTimeConnectedToItc));
                        TelnotroDevice.DeviceProperties.SetProperty("LastTimeConnected", new LorraVex.Devices.Properties.PropertyValue(gatewayStatus.LastConnectedTime));
                        TelnotroDevice.DeviceProperties.SetProperty("MessageCode", new LorraVex.Devices.Properties.PropertyValue((int)gatewayStatus.MessageCode));

                        realtimeData.LastConnectedTime = gatewayStatus.LastConnectedTime;
                        realtimeData.LastTimeConnectedToItc = gatewayStatus.LastTimeConnectedToItc;
                        realtimeData.IsGatewayConfigured = gatewayStatus.IsGatewayConfigured;
                        realtimeData.IsGatewayRunning = gatewayStatus.IsGatewayRunning;
                        realtimeData.NumberOfLoggersInRange = gatewayStatus.NumbersOfLoggersInRange;
                        realtimeData.NetworkStatus = gatewayStatus.NetworkStatus;
                        realtimeData.MessageCode = gatewayStatus.MessageCode;
                    }
                    // Checked between the two gateway commands so a stop request does not wait for
                    // the second one.
                    if (IsInvalid())
                    {
                        keepaliveStoppedEvent.Set();
                        return;
                    }

                    // The network type is read from the command object's NetworkType field after
                    // execution, not from response.ResponseData.
                    CommandGATEWAYNETWORKTYPE networkTypeCmd = new CommandGATEWAYNETWORKTYPE(_logger);
                    response = TelnotroDevice.ExecuteCommand(networkTypeCmd, System.Threading.CancellationToken.None).Result;
                    if (response.CommandStatus != STATUS_CODES.STATUS_OK)
                    {
                        _logger?.Debug("RunKeepAlive: Command " + networkTypeCmd.CommandName + " failed");
                    }
                    else
                    {
                        gatewayStatus.UpdateNetwoktype(networkTypeCmd.NetworkType);
                        realtimeData.NetworkType = gatewayStatus.NetworkType;
                        TelnotroDevice.DeviceProperties.SetProperty("NetworkType", new LorraVex.Devices.Properties.PropertyValue(realtimeData.NetworkType.GetHashCode()));
                    }
                }
                else
                {
                    // Both calibration flags start false, so a model with no calibration query
                    // reports a calibration that is neither old nor factory.
                    realtimeData.IsCalibrationOld = false;
                    realtimeData.IsCalibrationFactory = false;

                    // Despite its name, getPhResponse is reused for the response of every logger
                    // command in this branch. Its latest value decides later steps.
                    CommandResponse getPhResponse;
                    uint startOfData;
                    bool shouldSend;

                    // Only this model number reads pH calibration.
                    if (TelnotroDevice.ModelNumber == 9472)
                    {
                        var getPhCalCommand = new CommandGETPHCAL(_logger);
                        getPhResponse = TelnotroDevice.ExecuteCommand(getPhCalCommand, System.Threading.CancellationToken.None).Result;

                        if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                        {
                            _logger?.Debug("RunKeepAlive: Command " + getPhCalCommand.CommandName + " failed");
                        }
                        else
                        {
                            dynamic PhProperty = new DynamicProperty();
                            // Parses the response from offset 2: a uint16 slope divided by 10000,
                            // an int16 offset divided by −1000, a uint32 date, then three buffers.
                            // For example, a raw slope of 9850 gives 0.985 and a raw offset of 25
                            // gives −0.025.
                            int startIndex = 2;

                            var PhSlope = UtilityMethods.ConvertBytesToUInt16(getPhResponse.ResponseData, startIndex) / 10000.0;
                            startIndex += NorsaFen.Int16Len;

                            var PhOffset = UtilityMethods.ConvertBytesToInt16(getPhResponse.ResponseData, startIndex) / -1000.0;
                            startIndex += NorsaFen.Int16Len;
                            var phDateInMillSinceJan1_2000 = UtilityMethods.ConvertBytesToUInt32(getPhResponse.ResponseData, startIndex);

                            startIndex += NorsaFen.UInt32Len;

                            // A calibration date of zero marks a factory calibration, and
                            // IsCalibrated is its inverse. IsCalibrationOld is still computed from
                            // that zero date.
                            realtimeData.IsCalibrationFactory = phDateInMillSinceJan1_2000 == 0;
                            realtimeData.IsCalibrationOld = LoggerUtilities.IsCalibrationOld(UtilityMethods.dateForIntervalSinceIOSReference(phDateInMillSinceJan1_2000), TelnotroDevice.ModelNumber);
                            TelnotroDevice.IsCalibrated = !realtimeData.IsCalibrationFactory;
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "IsCalibrationOld",
                                new LorraVex.Devices.Properties.PropertyValue(realtimeData.IsCalibrationOld));

                            var Phs = new List<DynamicProperty>();
                            // Reads three buffers, each made of three floats in the order
                            // millivolts, temperature, pH. A buffer counts as disabled when its pH
                            // is exactly 0.0.
                            for (int i = 0; i < 3; i++)
                            {
                                dynamic Ph = new DynamicProperty();
                                var volts = UtilityMethods.ConvertToFloat(getPhResponse.ResponseData, startIndex);
                                startIndex += NorsaFen.FloatLen;
                                var temp = UtilityMethods.ConvertToFloat(getPhResponse.ResponseData, startIndex);
                                startIndex += NorsaFen.FloatLen;
                                var pH = UtilityMethods.ConvertToFloat(getPhResponse.ResponseData, startIndex);

                                startIndex += NorsaFen.FloatLen;
                                Ph.type = LoggerUtilities.bufferTypeForPH(pH);
                                Ph.temp = temp;
                                Ph.mv = volts;
                                Ph.pH = pH;
                                Ph.isEnabled = (pH != 0.0);
                                Phs.Add(Ph);
                            }
                            PhProperty.offset = PhOffset;
                            PhProperty.slope = PhSlope;
                            PhProperty.date = phDateInMillSinceJan1_2000;
                            PhProperty.buffers = Phs;
                            var buffers = new List<DynamicProperty>();
                            buffers.Add(PhProperty);
                            // The single calibration is wrapped in a one-element list to match the
                            // PHCalibrations property shape, then committed through its property
                            // entry.
                            TelnotroDevice.DeviceProperties.SetProperty("PHCalibrations", new LorraVex.Devices.Properties.PropertyValue(buffers));
                            var p = TelnotroDevice.GetProperty("PHCalibrations");
                            p.Commit();
                        }
                        if (IsInvalid())
                        {
                            keepaliveStoppedEvent.Set();
                            return;
                        }
                   }

                    // Stores remote-sensor details read from the command's fields. The
                    // ChannelCalibration coefficients set here are read back later in the same
                    // pass by the sensor loop for this model.
                    if (TelnotroDevice.ModelNumber == 9222)
                    {
                        var command = new CommandGETREMSENS(_logger);
                        getPhResponse = TelnotroDevice.ExecuteCommand(command, System.Threading.CancellationToken.None).Result;

                        if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                        {
                            _logger?.Debug("RunKeepAlive: Command " + command.CommandName + " failed");
                        }
                        else
                        {
                            TelnotroDevice.DeviceProperties.SetProperty("RemoteSensorPID", new LorraVex.Devices.Properties.PropertyValue(command.ModelNumber));
                            TelnotroDevice.DeviceProperties.SetProperty("RemoteSensorSerialNumber", new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDInt32, command.SerialNumber));
                            TelnotroDevice.DeviceProperties.SetProperty("RemoteSensorFirmwareVersion", new LorraVex.Devices.Properties.PropertyValue(command.FirmwareVersion));
                            TelnotroDevice.DeviceProperties.SetProperty("RemoteSensorCalibrationDate", new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDInt32, command.CalibrationDateInterval));
                            TelnotroDevice.DeviceProperties.SetProperty("ChannelCalibration", new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDByteStream, command.Coefficients));
                        }
                    }


                    // Reads check-box configuration for these three models. A failure is logged at
                    // Error, unlike the other commands, and the command gets
                    // NorsaFen.Current.Logger rather than _logger.
                    if (TelnotroDevice.ModelNumber == 9233 || 
                        TelnotroDevice.ModelNumber == 9235 || 
                        TelnotroDevice.ModelNumber == 9239)
                    {
                        CommandCHKBOX checkboxCommand = new CommandCHKBOX(LorraVex.NorsaFen.Current.Logger, CHKBOXSubcommand.CHKBOXSubcommandGetConfig, true, ChkBoxCheckFunction.chkNone, 0);
                        CommandResponse response = TelnotroDevice.ExecuteCommand(checkboxCommand, System.Threading.CancellationToken.None).Result;
                        if (response.CommandStatus != STATUS_CODES.STATUS_OK)
                        {
                            _logger?.Error("RunKeepAlive: Command " + checkboxCommand.CommandName + " failed");
                        }
                        else
                        {
                            TelnotroDevice.CheckBoxStatus = checkboxCommand.CheckBoxStatus;
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "CheckBoxEnabled",
                                new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDBoolean, checkboxCommand.CheckBoxStatus.IsDailyCheckEnabled));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "NumDailyChecks",
                                new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDInt32, (int)checkboxCommand.CheckBoxStatus.CheckFunction));
                            realtimeData.CheckBoxStatus = TelnotroDevice.CheckBoxStatus;
                        }
                    }

                    // Calibration state for these models comes from the stored
                    // ConductivityCalibrations property, not from a device command. The list must
                    // have at least one entry; otherwise the exception reaches the outer catch and
                    // the pass ends without publishing.
                    if (TelnotroDevice.ModelNumber == 10241 ||
                        TelnotroDevice.ModelNumber == 10240)
                    {
                        var conductivityCalibrations = (List<DynamicProperty>)TelnotroDevice.GetProperty("ConductivityCalibrations").GetPropertyValue().Value;
                        realtimeData.IsCalibrationFactory = ((dynamic)conductivityCalibrations[0]).date == 0;
                        TelnotroDevice.IsCalibrated = !realtimeData.IsCalibrationFactory;
                        if (((dynamic)conductivityCalibrations[0]).date != 0)
                        {
                            realtimeData.IsCalibrationOld = LoggerUtilities.IsCalibrationOld(UtilityMethods.dateForIntervalSinceIOSReference(((dynamic)conductivityCalibrations[0]).date), TelnotroDevice.ModelNumber);
                            TelnotroDevice.IsCalibrated = !realtimeData.IsCalibrationFactory;
                        }

                    }


                    // Reads the raw signal-strength value as a UInt16 and stores it in Rssi as a
                    // short.
                    TelnotroDevice.Rssi = (short)TelnotroDevice.GetRawProperty<System.UInt16>(DeviceRawProperty.DeviceRawPropertySignalStrength).Result;

                    var commandPerfStat = new CommandSTATUS64(_logger);

                    // The status of this STATUS64 response decides whether the Publish block runs.
                    getPhResponse = TelnotroDevice.ExecuteCommand(commandPerfStat, System.Threading.CancellationToken.None).Result;

                    if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                    {
                        _logger?.Debug("RunKeepAlive: Command " + commandPerfStat.CommandName + " failed");
                    }

                    if (IsInvalid())
                    {
                        keepaliveStoppedEvent.Set();
                        return;
                    }

                    // Uses the larger of the device's data file pointer and the StartOfData
                    // property. For example, a pointer of 0x100 with StartOfData 0x200 stores
                    // 0x200, while 0x300 stores 0x300.
                    startOfData = (uint)(commandPerfStat.DataFilePointer > TelnotroDevice.GetProperty("StartOfData").GetPropertyValue().AsInteger32 ?
                        (int)commandPerfStat.DataFilePointer :
                        TelnotroDevice.GetProperty("StartOfData").GetPropertyValue().AsInteger32);

                    TelnotroDevice.DeviceProperties.SetProperty(
                        "DataFilePointer",
                        new LorraVex.Devices.Properties.PropertyValue(startOfData));

                    // loggerStatus takes the STATUS64 values even when that command failed. The
                    // failure only skips the Publish block below.
                    loggerStatus.SetStatusValues(
                        commandPerfStat,
                        TelnotroDevice.GetProperty("AllowsButtonRestart").GetPropertyValue().AsBoolean,
                        UtilityMethods.IsUberLogger(TelnotroDevice.ModelNumber));

                    // Reading is suppressed while any sensor has an active realtime job. In that
                    // case NEWREAD64, ALARMCHIRP and the whole sensor-parsing loop are skipped.
                    shouldSend = true;

                    if (TelnotroDevice.SensorStatuses != null &&
                        TelnotroDevice.SensorStatuses.Any(s =>
                            s.JobInfo != null &&
                            s.JobInfo.JobType == JobType.JOB_TYPE_REALTIME &&
                            s.JobInfo.JobState == JobState.JOB_STATE_ACTIVE))
                        shouldSend = false;

                    // Requires both Publish and a successful STATUS64. When this block is skipped,
                    // the message goes out without sensor readings, battery or memory data.
                    if (Publish && getPhResponse.CommandStatus == STATUS_CODES.STATUS_OK)
                    {
                        var commandEventStatus = new CommandEVENTST(_logger);
                        getPhResponse = TelnotroDevice.ExecuteCommand(commandEventStatus, System.Threading.CancellationToken.None).Result;

                        if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                        {
                            _logger?.Debug("RunKeepAlive: Command " + commandEventStatus.CommandName + " failed");
                        }
                        else
                        {
                            // The event fields are used only when EVENTST succeeded.
                            loggerStatus?.SetEventValues(
                                (ushort)commandEventStatus.FireBits,
                                (ushort)commandEventStatus.FireBitsSubCodes,
                                (ushort)commandEventStatus.StatBits,
                                (ushort)commandEventStatus.StatBitsSubCodes);

                            // USBControlled is always written as false on this path.
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "USBControlled",
                                new LorraVex.Devices.Properties.PropertyValue(false));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "USBPowered",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsUsbPowered()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "Logging",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsLogging()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "JustPowered",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsJustPowered()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "AwaitingPushButtonStart",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsAwaitingPushButtonStart()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "AwaitingButtonRestart",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsAwaitingButtonRestart()));

                            // Alarmed is derived here from event bits. For DT_LOGGER devices it is
                            // overwritten by the alarm-state flags below when GETALARMSTATE
                            // succeeds.
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "Alarmed",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsAlarmed()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "Configured",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.isConfigured()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "StoppedWithNoRestart",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.IsStoppedWithNoRestart()));
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "NotReadOut",
                                new LorraVex.Devices.Properties.PropertyValue(loggerStatus.NotReadout()));

                            TelnotroDevice.DeviceProperties.SetProperty(
                                "AwaitingDelayedStart",
                                new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDBoolean, loggerStatus.IsDelaying()));
                        }

                        // Runs whether or not EVENTST succeeded.
                        var getAlarmStatus = new CommandGETALARMSTATE(_logger);
                        getPhResponse = TelnotroDevice.ExecuteCommand(getAlarmStatus, System.Threading.CancellationToken.None).Result;

                        if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                        {
                            _logger?.Debug("RunKeepAlive: " + getAlarmStatus.CommandName + " failed");
                        }
                        else
                        {
                            // Stores the raw alarm flags through TelnotroDevice.SetProperty rather
                            // than through DeviceProperties.
                            TelnotroDevice.SetProperty(
                                "alarms",
                                new LorraVex.Devices.Properties.PropertyValue(Properties.TAG_TYPEID.TYPEIDByteStream, getAlarmStatus.Flags));

                            if (TelnotroDevice.DeviceType == DeviceType.DT_LOGGER)
                            {
                                TelnotroDevice.DeviceProperties.SetProperty(
                                    "Alarmed",
                                    new LorraVex.Devices.Properties.PropertyValue(UtilityMethods.IsAlarmed(getAlarmStatus.Flags)));
                            }
                        }


                        if (shouldSend)
                        {
                            // The same ordered list is passed to NEWREAD64 and drives the parsing
                            // loop, so the readings and the loop walk the sensors in one order.
                            List<PropertyEntry> sensorProperties = UtilityMethods.GetSensorPropertiesOrdered(
                                TelnotroDevice.GetProperties(PROPERTY_CATEGORY.SENSOR));

                            var command = new CommandNEWREAD64(_logger, sensorProperties, TelnotroDevice.ModelNumber);


                            getPhResponse = TelnotroDevice.ExecuteCommand(command, System.Threading.CancellationToken.None).Result;

                            if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                            {
                                _logger?.Debug("RunKeepAlive: Command " + command.CommandName + " failed");
                            }

                            if (IsInvalid())
                            {
                                keepaliveStoppedEvent.Set();
                                return;
                            }
                            // The second send on the first pass overwrites the response, and the
                            // readings parsed below come from that second execution.
                            if (FirstPass)
                            {
                                FirstPass = false;
                                getPhResponse = TelnotroDevice.ExecuteCommand(command, System.Threading.CancellationToken.None).Result;

                                if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                                {
                                    _logger?.Debug("RunKeepAlive: Second command " + command.CommandName + " failed");
                                }
                                if (IsInvalid())
                                {
                                    keepaliveStoppedEvent.Set();
                                    return;
                                }
                            }

                            // IsAlarmChirping becomes true only when byte index 2 of the response
                            // equals 1.
                            var alarmChirpCommand = new CommandALARMCHIRP(_logger, UtilityMethods.GetAlarmStatus());

                            getPhResponse = TelnotroDevice.ExecuteCommand(alarmChirpCommand, System.Threading.CancellationToken.None).Result;

                            if (getPhResponse.CommandStatus != STATUS_CODES.STATUS_OK)
                            {
                                _logger?.Debug("RunKeepAlive: Command " + alarmChirpCommand.CommandName + " failed");
                            }
                            else
                                TelnotroDevice.DeviceProperties.SetProperty("IsAlarmChirping", new LorraVex.Devices.Properties.PropertyValue(getPhResponse.ResponseData[2] == 1 ? true : false));

                            _logger?.Debug("RunKeepAlive: Parsing the data for logger serial number " + TelnotroDevice.SerialNumber);
                            // Memory percentage is computed from loggerStatus, which was filled
                            // from STATUS64 earlier in this pass.
                            realtimeData.MemoryStat = loggerStatus.GetMemoryPercentage(TelnotroDevice);
                            TelnotroDevice.DeviceProperties.SetProperty(
                                "MemoryStatus",
                                new LorraVex.Devices.Properties.PropertyValue(realtimeData.MemoryStat));


                            // Only sensors with a DeviceSensor are processed. An exception for one
                            // sensor is logged at Error and the loop moves on to the next.
                            foreach (var sensorProp in sensorProperties)
                            {
                                if (sensorProp.GetSensorProperties().DeviceSensor != null)
                                {
                                    try
                                    {
                                        // Checks whether NEWREAD64 returned a value for this
                                        // sensor's ordinal.
                                        bool hasReading = command.SensorReadingDictionary.Any(
                                            s => s.Key == sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32);

                                        // A derived, non-configurable sensor with no device
                                        // reading is computed through Xfer from the SIValues of
                                        // the sensors named in DependantOn. Those values come in
                                        // SensorReadings order and include any updated earlier in
                                        // this loop.
                                        if (!hasReading && sensorProp.GetSensorProperties().IsDerived && !sensorProp.GetSensorProperties().IsConfigurable)
                                        {
                                            var dependantOnSensors = sensorProp.GetSensorProperties().DependantOn;

                                            var readings = TelnotroDevice.SensorReadings.Where(
                                                s => dependantOnSensors.Contains(s.Ordinal)).Select(s => s.SIValue).ToArray();

                                            var derivedReading = sensorProp.GetSensorProperties().DeviceSensor.Xfer(readings, null);

                                            var sensorData = TelnotroDevice.SensorReadings.First(
                                                s => s.Ordinal == sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32);

                                            // Sensor info normally comes from the selected SID.
                                            // For MX2001 models with selection 44, it is instead
                                            // looked up by the property's name in SensorTable.
                                            var sensorInfo = SensorInfo.FromSID(sensorProp.GetSensorProperties().PropSelected.AsUnsignedInteger8);

                                            if (UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                                            {
                                                if (sensorProp.GetSensorProperties().PropSelected.AsInteger32 == 44)
                                                    sensorInfo = SensorDefProperties.SensorTable.First(s => s.SensorName.Equals(sensorProp.GetPropertyValue().AsString));
                                            }
                                            sensorData.UpdateReading(
                                                sensorInfo,
                                                derivedReading,
                                                sensorProp.GetSensorProperties().PropSensorUnit?.AsString ?? "",
                                                sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32,
                                                sensorProp.GetSensorProperties().PropSensorName?.AsString ?? null,
                                                UtilityMethods.GetReadingValueType(sensorInfo, derivedReading, TelnotroDevice.ModelNumber),
                                                sensorProp.GetSensorProperties().ChannelEnabled);
                                            // For this model, a derived value of exactly −888.888
                                            // sets SensorUnplugged to true, and any other value
                                            // sets it to false.
                                            if (TelnotroDevice.ModelNumber == 9222)
                                            {
                                                if (derivedReading == -888.888)
                                                    TelnotroDevice.SetProperty("SensorUnplugged", new LorraVex.Devices.Properties.PropertyValue(true));
                                                else
                                                    TelnotroDevice.SetProperty("SensorUnplugged", new LorraVex.Devices.Properties.PropertyValue(false));

                                            }
                                        }
                                        else
                                        {
                                            // Reached whenever the reading exists or the sensor is
                                            // not the derived kind. A non-derived sensor with no
                                            // reading makes First throw, and the catch below logs
                                            // it and skips that sensor.
                                            var sensorValue = command.SensorReadingDictionary.First(
                                                s => s.Key == sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32).Value;


                                            // Battery sensors set IsLowBattery from the raw value
                                            // and store that raw value as BatteryVoltageAtStart.
                                            // BatteryStat gets the rounded percentage, and
                                            // continue keeps battery out of SensorReadings.
                                            if (sensorProp.GetSensorProperties().PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery)
                                            {
                                                var bat = (ISensorBatteryInterface)sensorProp.GetSensorProperties().DeviceSensor;
                                                TelnotroDevice.IsLowBattery = realtimeData.IsLowBattery = bat.IsLowBattery(sensorValue);
                                                TelnotroDevice.BatteryVoltageAtStart = sensorValue;
                                                sensorValue = bat.GetRealValueAsPercentage(sensorValue);
                                                realtimeData.BatteryStat = Math.Round(sensorValue);
                                                continue;

                                            }


                                            // For this model with selection 43, Xfer receives the
                                            // raw value together with the first dependent reading,
                                            // plus ChannelCalibration coefficients when that
                                            // property exists. At least one dependent reading is
                                            // required, or the index access throws.
                                            if (sensorProp.GetSensorProperties().PropSelected.AsInteger32 == 43 &&
                                                TelnotroDevice.ModelNumber == 9222)
                                            {
                                                dynamic calArg = null;
                                                PropertyEntry calProperty = TelnotroDevice.GetProperty("ChannelCalibration");
                                                if (calProperty != null)
                                                {
                                                    var propertyValue = calProperty.GetPropertyValue();
                                                    calArg = new DynamicProperty();
                                                    calArg.coefficients = propertyValue.AsFloatArray;
                                                }

                                                var dependantOnSensors = sensorProp.GetSensorProperties().DependantOn;

                                                var readings = new double[2];
                                                readings[0] = sensorValue;
                                                var resitanceReadings = TelnotroDevice.SensorReadings.Where(
                                                    s => dependantOnSensors.Contains(s.Ordinal)).Select(s => s.SIValue).ToArray();
                                                readings[1] = resitanceReadings[0];
                                                sensorValue = sensorProp.GetSensorProperties().DeviceSensor.Xfer(readings, calArg);
                                            }

                                            // The unplugged check uses the value after any
                                            // transform above.
                                            if (TelnotroDevice.ModelNumber == 9222)
                                            {
                                                if (sensorValue == -888.888)
                                                    TelnotroDevice.SetProperty("SensorUnplugged", new LorraVex.Devices.Properties.PropertyValue(true));
                                                else
                                                    TelnotroDevice.SetProperty("SensorUnplugged", new LorraVex.Devices.Properties.PropertyValue(false));

                                            }


                                            var sensorData = TelnotroDevice.SensorReadings.First(
                                                s => s.Ordinal == sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32);

                                            // For interchangeable sensors, SID 254 is used when
                                            // the sensor is disabled and the selected SID
                                            // otherwise; UpdateReading then replaces the sensor
                                            // identity as well as the value.
                                            if (sensorProp.GetSensorProperties().IsInterchangable)
                                            {
                                                if (!sensorProp.GetSensorProperties().PropSensorEnabled.AsBoolean)
                                                {
                                                    var sensorInfo = SensorInfo.FromSID(254);

                                                    sensorData.UpdateReading(
                                                        sensorInfo,
                                                        sensorValue,
                                                        sensorProp.GetSensorProperties().PropSensorUnit?.AsString ?? "",
                                                        sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32,
                                                        sensorProp.GetSensorProperties().PropSensorName?.AsString ?? null,
                                                        UtilityMethods.GetReadingValueType(sensorInfo, sensorValue, TelnotroDevice.ModelNumber),
                                                        sensorProp.GetSensorProperties().ChannelEnabled);
                                                }
                                                else
                                                {
                                                    var sensorInfo = SensorInfo.FromSID(sensorProp.GetSensorProperties().PropSelected.AsUnsignedInteger8);

                                                    sensorData.UpdateReading(
                                                        sensorInfo,
                                                        sensorValue,
                                                        sensorProp.GetSensorProperties().PropSensorUnit?.AsString ?? "",
                                                        sensorProp.GetSensorProperties().PropSensorOrdinal.AsInteger32,
                                                        sensorProp.GetSensorProperties().PropSensorName?.AsString ?? null,
                                                        UtilityMethods.GetReadingValueType(sensorInfo, sensorValue, TelnotroDevice.ModelNumber),
                                                        sensorProp.GetSensorProperties().ChannelEnabled);
                                                }
                                            }
                                            else
                                            {
                                                // Non-interchangeable sensors keep their identity,
                                                // so only the value and its value type are updated.
                                                // A name missing from SensorTable throws and is
                                                // caught per sensor.
                                                SensorInfo sensorInfo = SensorDefProperties.SensorTable.First(
                                                    s => s.SensorName.Equals(sensorProp.GetPropertyValue().AsString));
                                                sensorData.UpdateValue(
                                                    sensorValue,
                                                    UtilityMethods.GetReadingValueType(sensorInfo, sensorValue, TelnotroDevice.ModelNumber),
                                                    sensorProp.GetSensorProperties().ChannelEnabled);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger?.Error("RunKeepAlive: Caught exception \"" + ex.Message + "\" while setting up sensor report => " + ex.StackTrace);
                                    }
                                }
                            }


                            // The message receives SensorReadings sorted by Order.
                            realtimeData.SensorReadings = TelnotroDevice.SensorReadings.OrderBy(s => s.Order).ToList();
                        }
                    }
                    if (IsInvalid())
                    {
                        keepaliveStoppedEvent.Set();
                        return;
                    }
                }

                // Both gateway and logger passes publish here. Any invalid check that returned
                // earlier skips publishing for that pass.
                LorraVex.Common.Messenger.Current.Publish(realtimeData);

                // Returning here still reaches finally, which arms one more timer; its callback
                // then sees the invalid state and stops.
                if (IsInvalid())
                {
                    keepaliveStoppedEvent.Set();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Debug and swallowed, so the pass ends without
                // publishing while the loop still re-arms below.
                _logger?.Debug("RunKeepAlive: Caught exception " + ex.Message);
            }
            finally
            {
                _logger?.Debug(string.Format("RunKeepAlive: Finishing the loop, will run again in {0} seconds - Exiting", LOOP_PERIOD_SECONDS));
                // A one-shot timer with period Infinite, so the delay runs from the end of one
                // pass to the start of the next. For example, a 3-second pass starts its successor
                // 8 seconds after it began.
                loopTimer = new Timer(HandleTimerFired, 0, LOOP_PERIOD_SECONDS * 1000, Timeout.Infinite);
                // Cleared only after the next timer exists, so StopTask still waits while a pass
                // is in its final step.
                IsRunning = false;
            }
        }

        /// <summary>
        /// Only logs the timestamp of each message it receives.
        /// </summary>
        private void RealtimeDataMessage_Handler(RealtimeDataMessage obj)
        {
            _logger?.Debug("RealtimeDataMessage_Handler: In KeepAlive: Timestamp = " + obj.SampleTimeStamp.ToString());
        }
    }

}
