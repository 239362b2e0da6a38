/*
 * Builds a launch request carrying a start time taken from dtfp, a logging interval and a delay; a
 * reply is always expected on the logger characteristic.
 */
using System;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;


using System.Dynamic;
using LorraVex.Devices;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandLAUNCH : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandLAUNCH(ILogger logger, short dtfp, ushort intvl, int delay) : base(logger, 0x06, 0xFF)
            {
                CommandName = "LAUNCH";
                DataSizeNeeded = SafeDataSize;

                var startTime = UtilityMethods.ConvertIntegerToBytes(dtfp);
                var interval = UtilityMethods.ConvertIntegerToBytes(intvl);
                var delayTime = UtilityMethods.ConvertIntegerToBytes(delay);

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                // Only parts of each converted value go into the frame: elements 2 and 3 of the
                // start time and of the interval fill bytes 4-5 and 6-7, and elements 1 to 3 of
                // the delay fill bytes 8-10. No sub-command byte is written here, unlike the other
                // commands.
                Array.ConstrainedCopy(startTime, 2, _commandBytes, 4, 2);
                Array.ConstrainedCopy(interval, 2, _commandBytes, 6, 2);
                Array.ConstrainedCopy(delayTime, 1, _commandBytes, 8, 3);
            }
        }
    }
}
