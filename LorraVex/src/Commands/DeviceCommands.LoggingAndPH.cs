/*
 * Builds the outgoing byte frames for logger commands sent over BLE: logging options, alarm limits
 * and triggers, sample interval, stop time, units, buttons, wrap, raw writes, status polling and
 * pH calibration. Each nested class passes its command and subcommand codes to the DeviceCommands
 * base. Its constructor then names the command, sets DataSizeNeeded, allocates _commandBytes
 * through InitializeCommandBytes and writes the command byte, usually the subcommand byte, and
 * fixed-position payload fields from index 5 onward. Every class but the logging-options one
 * reports that a reply is expected on the logger characteristic. The status and pH classes add
 * ProcessCommandResults, which succeeds only on STATUS_OK; the 64-byte status command also decodes
 * the reply into its public fields.
 */
using System;
using System.Diagnostics;
using System.Linq;
using LorraVex.Devices.Calibration.pH;
using LorraVex.Devices.Properties;

using LorraVex.Common;
using static LorraVex.Common.Definitions;

using LorraVex.Logs;
using LorraVex.Platform.Devices.BLE;

using static LorraVex.Utilities.UtilityMethods;
using LorraVex.Platform;
using BLE = LorraVex.Platform.BLE;

namespace LorraVex.Commands
{
    //
    // Definition of commands to send to the device.
    // This works in conjunction with the PayloadCommand classes.  Similar to the 'FileRegionTable' class, there is no
    // need to access this class directly.  Command handlers will manage this class.
    // 
    public partial class DeviceCommands
    {
#region _Commands
        //
        // Command SETLOGGINGOPTIONS - set the logging inhibit and log status options
        // 
        // Logging inhibit options (INHIBIT_SET):
        //   0 Reset INHIBIT bit
        //   1 Set INHIBIT bit
        //   3 Change button use options
        // Logging status options (OPTIONS_SET):
        //   0 Reset/Inhibit option defaults
        //   1 Set option defaults
        //
        public partial class CommandSETLOGGINGOPTIONS : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// The constructor builds the whole frame: the channel mask goes to position 5, the
            /// four low option bits are split one per byte into positions 6 to 9, and the inhibit
            /// option goes to position 10.
            /// </summary>
            public CommandSETLOGGINGOPTIONS(ILogger  logger, byte channelMask, byte optionsMask, byte inhibitOption) : base(logger, COMMAND_SETLOGGINGOPTIONS, SUBCOMMAND_SETLOGGINGOPTIONS)
            {
                CommandName = "SETLOGGINGOPTIONS";
                // The raw arguments are logged before any byte is placed, so the log shows what
                // the caller asked for even if building the frame later throws.
                _logger.Debug($"{CommandName}: Channel mask = {channelMask}, Options mask= {optionsMask}, Inhibit option = {inhibitOption}");
                // Most commands here use 20; STATUS64 uses 64 and GETPHCAL uses 46.
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = channelMask;
                // Each option byte keeps its bit in its original position and does not shift it
                // down to 1. For example, optionsMask 0x0A gives bytes 6 to 9 of 0x08, 0x00, 0x02
                // and 0x00, and any bit above 0x08 is dropped.
                _commandBytes[6] = (byte)(optionsMask & 0x08);
                _commandBytes[7] = (byte)(optionsMask & 0x04);
                _commandBytes[8] = (byte)(optionsMask & 0x02);
                _commandBytes[9] = (byte)(optionsMask & 0x01);
                // The inhibit option goes out unchanged, and nothing here checks it against the
                // listed values 0, 1 and 3.
                _commandBytes[10] = inhibitOption;
            }
        }
        //
        // Command SETRAWLIMIT - set the sensor Raw alarm limit
        //
        //  Sub-commands:
        //    SUBCOMMAND_SETRAWLOWLIMIT - Set the Low alarm limit
        //    SUBCOMMAND_SETRAWHIGHLIMIT - Set the High alarm limit
        //
        public class CommandSETRAWLIMIT : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// This pair of members is repeated unchanged in each command class below. Each one
            /// reports that a reply is expected and points it at the logger characteristic, so
            /// changing one command's channel means editing only that class.
            /// </summary>
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            /// <summary>
            /// The base receives the shared alarm-limit command and subcommand codes, but the
            /// frame's sub-byte slot gets the caller's subCommandByte. The low or high choice
            /// therefore comes entirely from the caller.
            /// </summary>
            public CommandSETRAWLIMIT(ILogger  logger, byte subCommandByte, byte channelNumber, int limitValue) : base(logger, COMMAND_SETALARMLIMIT, SUBCOMMAND_SETALARMLIMIT)
            {
                // Only an exact match with SUBCOMMAND_SETRAWLOWLIMIT gives the low name. Any other
                // value, valid or not, is logged as SETRAWHIGHLIMIT, while the frame still carries
                // the value that was passed.
                if (subCommandByte == SUBCOMMAND_SETRAWLOWLIMIT)
                    CommandName = "SETRAWLOWLIMIT";
                else
                    CommandName = "SETRAWHIGHLIMIT";

                _logger.Debug($"{CommandName}: Sensor # {channelNumber}, Alarm limit raw value = {limitValue}");
                DataSizeNeeded = 20;
                // The integer limit is converted before the frame exists, and the first four
                // converted bytes are later copied to positions 6 to 9. ConstrainedCopy throws if
                // fewer than four bytes come back.
                byte[] limitBytes = ConvertIntegerToBytes(limitValue);
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = subCommandByte;
                _commandBytes[5] = channelNumber;
				Array.ConstrainedCopy(limitBytes, 0, _commandBytes, 6, 4);
            }
        }
        //
        // Command SETREALLIMIT - set the sensor Real alarm limit
        //
        //  Sub-commands:
        //    SUBCOMMAND_SETREALLOWLIMIT - Set the Low alarm limit
        //    SUBCOMMAND_SETREALHIGHLIMIT - Set the High alarm limit
        // 
        public class CommandSETREALLIMIT : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            /// <summary>
            /// Uses the same layout as SETRAWLIMIT, except that the limit is a single-precision
            /// float, not an integer.
            /// </summary>
            public CommandSETREALLIMIT(ILogger  logger, byte subCommandByte, byte channelNumber, float limitValue) : base(logger, COMMAND_SETALARMLIMIT, SUBCOMMAND_SETALARMLIMIT)
            {
                if (subCommandByte == SUBCOMMAND_SETREALLOWLIMIT)
                    CommandName = "SETREALLOWLIMIT";
                else
                    CommandName = "SETREALHIGHLIMIT";

                _logger.Debug($"{CommandName}: Sensor # {channelNumber}, Alarm limit float value = {limitValue}");
                DataSizeNeeded = 20;
                byte[] limitBytes = BitConverter.GetBytes(limitValue);
                // BitConverter gives the float in the host's byte order, and reversing it puts the
                // most significant byte first on a little-endian host. For example, 1.0f
                // (0x3F800000) goes out as 3F 80 00 00.
                limitBytes = (limitBytes.Reverse()).ToArray();
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = subCommandByte;
                _commandBytes[5] = channelNumber;
				Array.ConstrainedCopy(limitBytes, 0, _commandBytes, 6, 4);
            }
        }
        //
        // Command SETSAMP - Set the new sample interval for logging
        // 
        public class CommandSETSAMP : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The interval is a signed short written most significant byte first into positions 5
			/// and 6, so 300 becomes 0x01, 0x2C. Each byte is masked to eight bits, so -1 goes out
			/// as 0xFF, 0xFF.
			/// </summary>
			public CommandSETSAMP(ILogger logger, short sampleInterval) : base(logger, COMMAND_SETSAMP, SUBCOMMAND_SETSAMP)
            {
                CommandName = "SETSAMP";
                _logger.Debug($"{CommandName}: Sample interval = {sampleInterval}");
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = (byte)((sampleInterval>>8) & 0xff);
                _commandBytes[6] = (byte)(sampleInterval & 0xff);
            }
        }
        //
        // Command SETSENS - set the enabled (Channel #'s) sensors channel #'s for logging
        // 
        public class CommandSETSENS : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            /// <summary>
            /// The frame length grows with the sensor list and is not fixed. A null sensorIDs
            /// throws at .Length before any byte is placed. The constructor never writes the
            /// sub-byte slot, and it logs nothing.
            /// </summary>
            public CommandSETSENS(ILogger  logger, byte[] sensorIDs) : base(logger, COMMAND_SETSENS, SUBCOMMMAND_SETSENS_NOOP)
            {
                CommandName = "SETSENS";
                DataSizeNeeded = 20;

                // Command byte count is the command bytes (1) plus the length of the sensor ID's
                _commandBytes = InitializeCommandBytes(COMMAND_BYTE_LENGTH + sensorIDs.Length);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				// At most COMMAND_MAX_SENSORS IDs are copied and any extra are dropped. The frame
				// is still sized from the full list, so the positions after the copied IDs keep
				// whatever InitializeCommandBytes left there.
				Array.ConstrainedCopy(sensorIDs, 0, _commandBytes, BYTE_COMMAND_BYTE + COMMAND_BYTE_LENGTH, Math.Min(sensorIDs.Length, COMMAND_MAX_SENSORS));
            }
        }
        //
        // Command SETSTLH - enable/disable Stop/Hostory/Trigger
        // 
		public class CommandSETSTLH : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The base gets COMMAND_GSTLH as the command code and SUBCOMMAND_SETSTLH as the
			/// subcommand, and the enabled flag goes to position 5.
			/// </summary>
			public CommandSETSTLH(ILogger  logger, byte enabled) : base(logger, COMMAND_GSTLH, SUBCOMMAND_SETSTLH)
            {
                CommandName = "SETSTLH";
                _logger.Debug($"{CommandName}: Enabled state = {enabled}");
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = enabled;
				// Every position from 6 up to 8 + _overheadLength - 1 is set to zero, so the bytes
				// after the flag are zero whatever InitializeCommandBytes put there. The bound
				// depends on the base class's shared _overheadLength.
				for (int i=6; i<(8+DeviceCommands._overheadLength); i++)
					_commandBytes[i] = 0;
			}
        }
        //
        // Command SETSTOP - Set the stop time (number of seconds) for logging
        // 
        public class CommandSETSTOP : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The stop time is an unsigned 32-bit count of seconds, written most significant byte
			/// first across positions 5, 6, 7 and BYTE_COMMAND_BYTE8. For example, 3600
			/// (0x00000E10) becomes 00 00 0E 10.
			/// </summary>
			public CommandSETSTOP(ILogger logger, uint stopTime) : base(logger, COMMAND_SETSTOP, SUBCOMMAND_SETSTOP)
            {
                CommandName = "SETSTOP";
                _logger.Debug($"{CommandName}: Stop Time number of seconds = {stopTime}");
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = (byte)((stopTime >> 24) & 0xff);
                _commandBytes[6] = (byte)((stopTime >> 16) & 0xff);
                _commandBytes[7] = (byte)((stopTime >> 8) & 0xff);
                _commandBytes[BYTE_COMMAND_BYTE8] = (byte)(stopTime & 0xff);
            }
        }
        //
        // Command SETTEMPUNITS - Set the sensor units:  Celsius or Fahrenheit
        // 
        public class CommandSETTEMPUNITS : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The SENSOR_VALUE_UNITS member is sent at position 5 as its numeric value cast to a
			/// byte.
			/// </summary>
			public CommandSETTEMPUNITS(ILogger logger, SENSOR_VALUE_UNITS sensorUnits) : base(logger, COMMAND_SETTEMPUNITS, SUBCOMMAND_SETTEMPUNITS)
            {
                CommandName = "SETTEMPUNITS";
                _logger.Debug($"{CommandName}: Sensor units = {sensorUnits}");
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = (byte)sensorUnits;
            }
        }
        //
        // Command SETTRIGGER - Set the Alarm/Burst enabled state, delay raise time - 8 (hours, minutes, seconds), 12 bytes total
        //
		public class CommandSETTRIGGER : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic {
				get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            /// <summary>
            /// This overload describes both alarm limits of one sensor in a single frame: the
            /// sensor slot, which limits are armed, a delay counted in samples, and an event type.
            /// alarmBurstMode chooses between the burst layout and the alarm layout.
            /// </summary>
            public CommandSETTRIGGER(ILogger  logger, sbyte alarmBurstMode, int intervalValue, PropertyEntry sensor) : base(logger, COMMAND_SETSTLH, SUBCOMMAND_SETTRIGGER)
            {
                CommandName = "SETTRIGGER";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // These byte settings are common for both alarm and burst
                _commandBytes[5] = (byte)(sensor.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 - 1);
                // The default of 0x01 covers low-only and also neither limit enabled. Both limits
                // enabled gives 0x03, and high only gives 0x02.
                byte triggerType = 0x01;
                if (sensor.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean && sensor.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                    triggerType = 0x03;
                else if (sensor.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                    triggerType = 0x02;
                _commandBytes[6] = triggerType;


                string sMode = "Alarm";
                string sAction;
                // dsraise stays 0 in burst mode, so the two event-time bytes go out as zero.
                ushort dsraise = 0;
                // Any mode value other than BURST takes the alarm branch.
                if (alarmBurstMode == (sbyte)AlarmBurstMode.BURST)
                {   // Burst
                    sMode = "Burst";
                    _commandBytes[BYTE_COMMAND_BYTE7] = (byte)((dsraise >> 8) & 0xff);     // High byte of event time (zero)
                    _commandBytes[BYTE_COMMAND_BYTE8] = (byte)(dsraise & 0xff);            // Low byte of event time (zero)
                    _commandBytes[BYTE_COMMAND_BYTE9] = 0x03;                          // Burst is always Consecutive and starts at first sample in a region.
                    sAction = "BURST_CONSECUTIVE";
                }
                else
                {   // Alarm
                    // The raise-after time is cut to whole seconds as a ushort, then
                    // integer-divided by intervalValue to give a sample count. For example, 600 s
                    // with an interval of 60 gives 10, written as 0x00, 0x0A, and 90 s with 60
                    // gives 1. An intervalValue of 0 throws DivideByZeroException here.
                    dsraise = (ushort)(sensor.GetUpdatedSensorProperties().AlarmRaiseAfterTime.AsTimeSpan.TotalSeconds);
                    dsraise = (ushort)(dsraise / intervalValue);
                    _commandBytes[BYTE_COMMAND_BYTE7] = (byte)((dsraise >> 8) & 0xff);       // High byte of delay
                    _commandBytes[BYTE_COMMAND_BYTE8] = (byte)(dsraise & 0xff);           // Low byte of delay
                    // A cumulative flag of 0 selects event type 0x02, and any non-zero value
                    // selects 0x01.
                    if (sensor.GetUpdatedSensorProperties().AlarmRaiseAfterTimeCumulative.AsInteger8 == 0)
                    {
                        _commandBytes[BYTE_COMMAND_BYTE9] = 0x02;                         // Event type == Programmable Alarm - Cumulative
                        sAction = "ALARM_CUMULATIVE";
                    }
                    else
                    {
                        _commandBytes[BYTE_COMMAND_BYTE9] = 0x01;                         // Event type == Programmable Alarm - Consecutive
                        sAction = "ALARM_CONSECUTIVE";
                    }
                }
				// The log is written only after the frame is built. Its hysteresis value is the
				// sample count held in dsraise, which is 0 for burst.
				_logger.Debug($"{CommandName}: Mode = {sMode}, Interval = {intervalValue}, Trigger type = {_commandBytes[6]}, Action = {sAction}, Hysteresis value = {dsraise}");
			}
            /// <summary>
            /// This overload covers only one alarm limit, chosen by isHighAlarm. It uses
            /// InitializeCommandBytes(11) and the named BYTE_COMMAND_BYTE5 to BYTE_COMMAND_BYTE9
            /// slots. Only ALARM mode writes anything after the sensor slot.
            /// </summary>
            public CommandSETTRIGGER(ILogger  logger, 
                sbyte alarmBurstMode, int intervalValue, PropertyEntry sensor, bool isHighAlarm) : base(logger, COMMAND_SETSTLH, SUBCOMMAND_SETTRIGGER)
            {
                CommandName = "SETTRIGGER";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(11);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                _commandBytes[BYTE_COMMAND_BYTE5] = (byte)(sensor.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 - 1);
                // triggerType stays 0x00 when the chosen limit is disabled, so a disabled limit is
                // still sent, with type 0.
                byte triggerType = 0x00;
                string sMode = "Alarm";
                string sAction = String.Empty;
                ushort dsraise = 0;

                // For any mode other than ALARM, the trigger-type, delay and event-type positions
                // keep their initial contents, sAction stays empty and dsraise stays 0.
                if (alarmBurstMode == (int)AlarmBurstMode.ALARM)
                {
                    if(isHighAlarm)
                    {
                        if (sensor.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                            triggerType = 0x02;
                    }
                    else
                    {
                        if (sensor.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                            triggerType = 0x01;
                    }


                    _commandBytes[BYTE_COMMAND_BYTE6] = triggerType;


                    // DoubleSampleUp turns the chosen limit's raise-after seconds into a sample
                    // count. For example, 600 s with an interval of 60 gives 600/60 + 1 = 11.
                    dsraise = (ushort) (isHighAlarm ?
                        DoubleSampleUp(sensor.GetUpdatedSensorProperties().HighAlarmRaiseAfterTime.AsTimeSpan.TotalSeconds, intervalValue) :
                        DoubleSampleUp(sensor.GetUpdatedSensorProperties().LowAlarmRaiseAfterTime.AsTimeSpan.TotalSeconds,  intervalValue));

                    // A count of 1 comes from any raise time shorter than one interval, for
                    // example 0 s, or 30 s with 60 giving 1.5, truncated to 1. It is sent as 0, so
                    // every such time produces the same frame as no delay.
                    if (dsraise == 1)
                    {
                        dsraise = 0;
                    }

                    _commandBytes[BYTE_COMMAND_BYTE7] = (byte)((dsraise >> 8) & 0xff);     // High byte of delay
                    _commandBytes[BYTE_COMMAND_BYTE8] = (byte)(dsraise & 0xff);           // Low byte of delay
                    // Cumulative or consecutive is read from the chosen limit's own flag: 0 gives
                    // 0x02 and any other value gives 0x01. The action label gets a HIGH_ or LOW_
                    // prefix to match.
                    if (isHighAlarm)
                    {
                        if (sensor.GetUpdatedSensorProperties().HighAlarmRaiseAfterTimeCumulative.AsInteger8 == 0)
                        {
                            _commandBytes[BYTE_COMMAND_BYTE9] = 0x02;                         // Event type == Programmable Alarm - Cumulative
                            sAction = "HIGH_ALARM_CUMULATIVE";
                        }
                        else
                        {
                            _commandBytes[BYTE_COMMAND_BYTE9] = 0x01;                         // Event type == Programmable Alarm - Consecutive
                            sAction = "HIGH_ALARM_CONSECUTIVE";
                        }
                    }
                    else
                    {
                        if (sensor.GetUpdatedSensorProperties().LowAlarmRaiseAfterTimeCumulative.AsInteger8 == 0)
                        {
                            _commandBytes[BYTE_COMMAND_BYTE9] = 0x02;                         // Event type == Programmable Alarm - Cumulative
                            sAction = "LOW_ALARM_CUMULATIVE";
                        }
                        else
                        {
                            _commandBytes[BYTE_COMMAND_BYTE9] = 0x01;                         // Event type == Programmable Alarm - Consecutive
                            sAction = "LOW_ALARM_CONSECUTIVE";
                        }
                    }
                
                    
                }


				// The log reads position 6 as the trigger type, and sMode is always "Alarm" in
				// this overload, whatever mode was passed.
				_logger.Debug($"{CommandName}: Mode = {sMode}, Interval = {intervalValue}, Trigger type = {_commandBytes[6]}, Action = {sAction}, Hysteresis value = {dsraise}");
                
            }

            /// <summary>
            /// Divides in floating point, adds one, and then truncates toward zero with the int
            /// cast. For example, 59 s with 60 gives 1.98, which becomes 1, while 60 s gives 2. The
            /// method is static and reads no instance state.
            /// </summary>
            internal static int DoubleSampleUp(double raiseTimeInSeconds, int loggingInterval)
            {
                return (int)( (raiseTimeInSeconds/loggingInterval) + 1);
            }

        }
        //
        // Command CLEARALARM - Clear the alarm hysteresis state as though the sensor value went out of range.
        // 
		public class CommandCLEARALARM : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic {
				get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            /// <summary>
            /// Position 5 is set to 0xFF, and no other payload byte is written.
            /// </summary>
            public CommandCLEARALARM(ILogger logger, byte[] argumentBytes) : base(logger, COMMAND_CLEARALARM, SUBCOMMAND_CLEARALARM)
            {
                CommandName = "CLEARALARM";
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0xFF;
            }
        }
        //
        // Command SETWATERDETECT - enable/disable the Water Detect system
        // 
        public class CommandSETWATERDETECT : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The enabled flag is logged and then placed at position 5.
			/// </summary>
			public CommandSETWATERDETECT(ILogger  logger, byte enabled) : base(logger, COMMAND_SETWATERDETECT, SUBCOMMAND_SETWATERDETECT)
            {
                CommandName = "SETWATERDETECT";
                _logger.Debug($"{CommandName}: Enabled state = {enabled}");
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = enabled;
            }
        }
        //
        // Command STARTSTOPBTN - Set logging to start when button is pressed
        // 
        public class CommandSTARTSTOPBTN : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The frame carries no payload, only the command and subcommand bytes.
			/// </summary>
			public CommandSTARTSTOPBTN(ILogger  logger) : base(logger, COMMAND_STARTSTOPBTN, SUBCOMMAND_STARTSTOPBTN)
            {
                CommandName = "STARTSTOPBTN";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }
        //
        // Command STATUS64 - receive device status in a 64 byte response
        //
        public class CommandSTATUS64 : DeviceCommands, IDeviceCommand
        {
            // Gleaned from the status struct in decodeXXX.c
            public byte SFBits;               // Status/Auto Start - Stop/Auto Start - Delay/Pause Bits
            /// <summary>
            /// These fields keep their default values until ProcessCommandResults succeeds, and
            /// each later success overwrites them.
            /// </summary>
            public uint DataFilePointer;      // Logger number of next data write
            public ushort Interval;            // Logging sample interval
            /// <summary>
            /// Only three reply bytes are read into this field, so it holds at most 24 bits (0 to
            /// 16,777,215). The 6 mode bits and 18 delay bits described beside it add up to those
            /// 24.
            /// </summary>
            public uint Delay;                // <6 MSBs = workout mode bits(0x01 = swim, 0x02=bike, 0x03=run, 0x04=run, 0x05=run, 0x06=run, 0x07=run, 0x08=run)
                                              //        >Remaining 18 LSBs = Logging Delay (seconds)
            public byte WrapCount;            // Wrap Count
            public uint BlockCount;           // Block count
            /// <summary>
            /// This field is filled from the BYTE_BATVOLTOFS offset of the reply.
            /// </summary>
            public uint BlockSize;            // Used for battery voltage, etc. in status command.
            public byte AlarmChirp;           // Auto Start/Stop Enable - MOX Response Time - Audible Alarm - Alarm Conditions MET
            /// <summary>
            /// Starts at 0 and is overwritten only when the reply is long enough to reach
            /// BYTE_ISUSBPOWEREDOFS.
            /// </summary>
            public byte IsUsbPowered = 0;     // 1 = powered by usb (MX2201), 2 = powered by battery (MX2202), else, assume battery

            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
               get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// This is a status request under COMMAND_GSTATUS, with DataSizeNeeded set to 64.
			/// </summary>
			public CommandSTATUS64(ILogger  logger) : base(logger, COMMAND_GSTATUS, SUBCOMMAND_GSTATUS64)
            {
                CommandName = "STATUS64";
                DataSizeNeeded = 64;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
			// Process the logger's response to the command and set the appropriate parameters
			// in the logging calculations object.
			public bool ProcessCommandResults(ICommandResponse commandResponse)
			{
                // The response is cast to CommandResponse, so any other ICommandResponse
                // implementation throws InvalidCastException, and null throws when CommandStatus
                // is read. On any status other than OK, every field keeps its previous value and
                // the method returns false.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_OK)
                {
                    // Each field is read with ExtractInteger at its own offset, using widths of 1,
                    // 4, 2, 3, 1, 4, 4 and 1 bytes in this order, and then narrowed by the cast to
                    // the field's type.
                    SFBits = (byte)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_SFBITSOFS, 1);
                    DataFilePointer= (uint)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_HPTROFS, 4);
                    Interval = (ushort)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_INTERVALOFS, 2);
                    Delay = (uint)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_DELAYOFS, 3);
                    WrapCount = (byte)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_WRAPOFS, 1);
                    BlockCount = (uint)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_PTROFS, 4);
                    BlockSize = (uint)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_BATVOLTOFS, 4);
                    AlarmChirp = (byte)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_ALARMCHIRPOFS, 1);

                    // The length check lets shorter replies decode without an out-of-range read.
                    // In that case IsUsbPowered keeps whatever value it held before.
                    if (((CommandResponse)commandResponse).ResponseData.Length > BYTE_ISUSBPOWEREDOFS)
                        IsUsbPowered = (byte)ExtractInteger(((CommandResponse)commandResponse).ResponseData, BYTE_ISUSBPOWEREDOFS, 1);
					return true;
				}
				else
					return false;
			}
		}
        //
        // Command STOPBTN - enable/disable stop button
        // 
        public class CommandSTOPBTN : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The base gets the literal 3 as its command code, and the enabled flag goes to
			/// position 5.
			/// </summary>
			public CommandSTOPBTN(ILogger  logger, byte enabled) : base(logger, 3, SUBCOMMAND_STOPBTN)
            {
                CommandName = "STOPBTN";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = enabled;
            }
        }
        //
        // Command STOPLGR - disable logging status bit
        // 
        public class CommandSTOPLGR : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The frame carries no payload, only the command and subcommand bytes.
			/// </summary>
			public CommandSTOPLGR(ILogger  logger) : base(logger, COMMAND_STOPLGR, SUBCOMMAND_STOPLGR)
            {
                CommandName = "STOPLGR";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }
        //
        // Command WRAP - enable/disable logger wrap around
        // 
        public class CommandWRAP : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// The wrap-enable flag goes to position 5.
			/// </summary>
			public CommandWRAP(ILogger  logger, byte enabled) : base(logger, COMMAND_WRAP, SUBCOMMAND_WRAP)
            {
                CommandName = "WRAP";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = enabled;
            }
        }
		//
		// Command WRITE - write data to logger address.  Reads ignored by current firmware.
		// 
		public class CommandWRITE : DeviceCommands, IDeviceCommand
		{
			public bool IsReponseExpected { get { return true; } }
			public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
			}
            /// <summary>
            /// The frame is sized as 4 plus the payload length. The address bytes from
            /// ConvertShortToBytes are copied in full at BYTE_PAYLOAD and the payload at
            /// BYTE_PAYLOAD2. A null payload throws at .Length, and an empty payload sends only the
            /// address.
            /// </summary>
            public CommandWRITE(ILogger  logger, short address, byte[] payload) : base(logger, COMMAND_WRITE, SUBCOMMAND_WRITE)
			{
				CommandName = "WRITE";
				DataSizeNeeded = 20;
				byte[] addressBytes = ConvertShortToBytes(address);
				_commandBytes = InitializeCommandBytes(4 + payload.Length);
				_commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
				Array.ConstrainedCopy(addressBytes, 0, _commandBytes, BYTE_PAYLOAD, addressBytes.Length);
				Array.ConstrainedCopy(payload, 0, _commandBytes, BYTE_PAYLOAD2, payload.Length);
            }
        }

		//
		// Command WRITE12 - write the 12 byte alarm/burst setup bytes
		//                     The address parameter should be set to 0
		// 
		public class CommandWRITE12 : DeviceCommands, IDeviceCommand
		{
			public bool IsReponseExpected { get { return true; } }
			public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
			}
			public CommandWRITE12(ILogger  logger, short address, byte[] payload) : base(logger, COMMAND_WRITE12, SUBCOMMAND_WRITE12)
			{
				CommandName = "WRITE12";
				DataSizeNeeded = 20;
				// The address is converted as a full integer, and only the converted bytes at
				// indices 2 and 3 are copied, to positions 5 and 6. The payload follows at
				// BYTE_PAYLOAD2.
				byte[] addressBytes = ConvertIntegerToBytes(address);
				_commandBytes = InitializeCommandBytes(4 + payload.Length);
				_commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
				Array.ConstrainedCopy(addressBytes, 2, _commandBytes, 5, 2);
				Array.ConstrainedCopy(payload, 0, _commandBytes, BYTE_PAYLOAD2, payload.Length);
			}
		}
        //
        // Command ERASEHEADER - erase the first 512 bytes
        // 
        public class CommandERASEHEADER : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			public CommandERASEHEADER(ILogger  logger) : base(logger, COMMAND_ERASEHEADER, SUBCOMMAND_ERASEHEADER)
            {
                CommandName = "ERASEHEADER";
                DataSizeNeeded = 20;
                // The frame carries no payload, only the command and subcommand bytes.
                _commandBytes = InitializeCommandBytes(3);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }
        //
		// Command GETPHCAL - gets the currently calibrated slope and offset values
        // 
        public class CommandGETPHCAL : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			/// <summary>
			/// Shares COMMAND_GSTATUS with STATUS64 and differs only in its subcommand, with
			/// DataSizeNeeded set to 46.
			/// </summary>
			public CommandGETPHCAL(ILogger  logger) : base(logger, COMMAND_GSTATUS, SUBCOMMAND_GETPHCAL)
            {
                CommandName = "GETPHCAL";
                DataSizeNeeded = 46;
                _commandBytes = InitializeCommandBytes(8);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
			public bool ProcessCommandResults(ICommandResponse commandResponse)
			{
				if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_OK)
				{
					// The raw reply is only logged as hex at verbose level. No slope or offset is
					// decoded into fields here, and success is judged by status alone.
					_logger.Verbose("CommandGETPHCAL.ProcessCommandResults: Data " + Utilities.UtilityMethods.ByteArrayToHexString(((CommandResponse)commandResponse).ResponseData));
					return true;
				}
				else
					return false;
			}
        }
        //
        // Command CONTROLPHCAL - Set cancel, stop or start command
        // 
        public class CommandCONTROLPHCAL : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// The member's numeric value, 0 for start, 1 for stop and 2 for cancel, is what goes
            /// to position 5.
            /// </summary>
            public enum PHCAL_ControlType { TYPE_START = 0, TYPE_STOP, TYPE_CANCEL };
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			public CommandCONTROLPHCAL(PHCAL_ControlType type, ILogger  logger) : base(logger, COMMAND_CONTROLPHCAL, SUBCOMMAND_CONTROLPHCAL)
            {
                CommandName = "CONTROLPHCAL";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = ((byte)type);
            }
			public bool ProcessCommandResults(ICommandResponse commandResponse)
			{
				// Like the other pH handlers, this returns only whether the status was OK. It has
				// the same cast behaviour as STATUS64, where another implementation throws and
				// null fails on CommandStatus.
				if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_OK)
					return true;
				else
					return false;
			}
        }
        //
        // Command SETPHCAL: Write the currently selected slope and offset values
        //
        public class CommandSETPHCAL : DeviceCommands, IDeviceCommand
        {
            public enum PHCAL_ControlType { TYPE_START = 0, TYPE_STOP, TYPE_CANCEL };
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
            public CommandSETPHCAL(CalibrationObject calibration, ILogger  logger) : base(logger, COMMAND_SETPHCAL, SUBCOMMAND_SETPHCAL)
            {
                CommandName = "SETPHCAL";
                DataSizeNeeded = 20;
                // The slope is scaled by 10,000 and truncated to a ushort, so 0.5 becomes 5000.
                // Only slopes from 0 to 6.5535 fit that range.
                byte[] slopeBytes = ConvertUShortToBytes((ushort)(calibration.Slope * 10000.0));      // Value units =slope number times 10,000
                // The offset is multiplied by -1000 and truncated toward zero to a short, so 0.25
                // becomes -250.
                byte[] offsetBytes = ConvertShortToBytes((short)(calibration.Offset * -1000.0));    // Value units = offset x 1000 and polarity swapped
                // The calibration date becomes the integer returned by secondsSinceIOSReference,
                // and all of its converted bytes are copied starting at position 9.
                byte[] dateBytes = ConvertIntegerToBytes(Utilities.UtilityMethods.secondsSinceIOSReference(calibration.Date)); 
                _commandBytes = InitializeCommandBytes(10);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
				// The slope goes to BYTE_PAYLOAD and the offset to BYTE_PAYLOAD2, each with its
				// full converted length.
				Array.ConstrainedCopy(slopeBytes, 0, _commandBytes, BYTE_PAYLOAD, slopeBytes.Length);
				Array.ConstrainedCopy(offsetBytes, 0, _commandBytes, BYTE_PAYLOAD2, offsetBytes.Length);
				Array.ConstrainedCopy(dateBytes, 0, _commandBytes, 9, dateBytes.Length);
			}
			public bool ProcessCommandResults(ICommandResponse commandResponse)
			{
				if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_OK)
					return true;
				else
					return false;
			}
        }
        //
		// Command SETPHBUFFER - sets the current buffer into the logger
        // 
        public class CommandSETPHBUFFER : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
                get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			public CommandSETPHBUFFER(ICalibrationPoint point, ILogger  logger) : base(logger, COMMAND_SETPHBUFFER, SUBCOMMAND_SETPHBUFFER)
            {
                CommandName = "SETPHBUFFER";
                DataSizeNeeded = 20;
                byte pointType = 0;
                // The mapping is Calibration7 to 0, Calibration4 to 1 and Calibration10 to 2. Any
                // other type keeps the initial 0, so it is sent the same as the pH 7 point.
                switch (point.Type)
                {
                    case CalibrationPointType.Calibration7:
                        pointType = 0;
                        break;
                    case CalibrationPointType.Calibration4:
                        pointType = 1;
                        break;
                    case CalibrationPointType.Calibration10:
                        pointType = 2;
                        break;
                }
                // Millivolts, temperature in Celsius and buffer pH are each narrowed to float
                // before conversion. They land at positions 6, 10 and 14, four bytes apart, so
                // each converted float must take no more than four bytes or it would overlap the
                // next field.
                byte[] mVBytes = ConvertFloatToBytes((float)point.Reading.Mv);
                byte[] tempCBytes = ConvertFloatToBytes((float)point.Reading.TempC);
                byte[] bufferPhBytes = ConvertFloatToBytes((float)point.Reading.BufferPH); 
                _commandBytes = InitializeCommandBytes(15);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
				_commandBytes[5] = pointType;
				Array.ConstrainedCopy(mVBytes, 0, _commandBytes, 6, mVBytes.Length);
				Array.ConstrainedCopy(tempCBytes, 0, _commandBytes, 10, tempCBytes.Length);
				Array.ConstrainedCopy(bufferPhBytes, 0, _commandBytes, 14, bufferPhBytes.Length);
			}
			public bool ProcessCommandResults(ICommandResponse commandResponse)
			{
				if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_OK)
					return true;
				else
					return false;
			}
        }
        //
        // Command GETREFREADING - Return the current 24 bit probe reading
        // 
        public partial class CommandGETREFREADING : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// The constructor leaves this at its default of 0.
            /// </summary>
            public float CalculatedWaterLevel;
            public bool IsReponseExpected { get { return true; } }
            public IBLECharacteristic BLECharacteristic { 
				get { return BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; } // Real time (logging in progress) response
            }
			public CommandGETREFREADING(ILogger  logger) : base(logger, COMMAND_GREFREADING, SUBCOMMAND_GREFREADING)
            {
                CommandName = "GETREFREADING";
                DataSizeNeeded = 20;
                // The frame carries only the command and subcommand bytes, with no payload.
                _commandBytes = InitializeCommandBytes(2);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
				_commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }
#endregion


    }
}
