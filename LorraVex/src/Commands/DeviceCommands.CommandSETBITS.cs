/*
 * Sends per-sensor bit sizes with command 0x05, sub-byte 0x0A.
 */
using System;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandSETBITS : DeviceCommands, IDeviceCommand
        {
            private byte[] SensorBitSizes;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandSETBITS(ILogger logger, byte[] sensorBitSizes) : base(logger, 0x05, 0x0A)
            {
                CommandName = "SETBITS";
                DataSizeNeeded = SafeDataSize;

                SensorBitSizes = sensorBitSizes;
                // The frame size is 2 plus the number of sizes, but at most six are copied,
                // starting at byte 5. Four sizes give size 6 with all four copied, while eight
                // sizes give size 10 with only the first six copied. A null array throws here.
                _commandBytes = InitializeCommandBytes(0x02 + SensorBitSizes.Length, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.ConstrainedCopy(SensorBitSizes, 0, _commandBytes, 5,
                    Math.Min(SensorBitSizes.Length, 6));
            }
        }
    }
}
