/*
 * Builds a request with command 0x0C, sub-byte 0x00 that carries an integer compensation value; a
 * reply is always expected on the logger characteristic.
 */
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandSETALTITUDE : DeviceCommands, IDeviceCommand
        {
            private readonly int SensorAltitude;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandSETALTITUDE(ILogger logger, int compensation) : base(logger, 0x0C, 0x00)
            {
                CommandName = "SETALTITUDE";
                DataSizeNeeded = SafeDataSize;

                SensorAltitude = compensation;
                var bytes = UtilityMethods.ConvertIntegerToBytes(SensorAltitude);

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0x00;
                _commandBytes[6] = 0x53;
                // Only elements 2 and 3 of the converted integer are sent, in bytes 7 and 8; the
                // rest of the value is dropped, and bytes 9 and 10 are zero. Byte 6 holds a
                // different constant from the on/off requests that share this command byte.
                _commandBytes[7] = bytes[2];
                _commandBytes[8] = bytes[3];
                _commandBytes[9] = 0x00;
                _commandBytes[10] = 0x00;
            }
        }
    }
}
