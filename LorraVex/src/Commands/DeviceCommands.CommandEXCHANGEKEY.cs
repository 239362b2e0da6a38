/*
 * Sends a host key with command 0x04, sub-byte 0x09 and keeps the 32-bit key the logger returns.
 * Construct it with the key, send it, pass the reply to ProcessCommandResults, then read the
 * result through GetEncryptionKey.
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
        public class CommandEXCHANGEKEY : DeviceCommands, IDeviceCommand
        {
            private uint ResponseEncryptionKeyValue;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;


            public CommandEXCHANGEKEY(ILogger logger, uint key) : base(logger, 0x04, 0x09)
            {
                CommandName = "EXCHANGEKEY";
                DataSizeNeeded = SafeDataSize;

                var commandsize = 0x03;
                // The helper's bytes are reversed only on little-endian hosts, then copied into
                // the frame from byte 5. The frame size is 3 plus the key length plus 1, so four
                // key bytes give 8.
                var hostkey = UtilityMethods.ConvertUnsignedIntegerToBytes(key);
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(hostkey);
                commandsize = commandsize + hostkey.Length + 1;


                _commandBytes = InitializeCommandBytes(commandsize, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.ConstrainedCopy(hostkey, 0, _commandBytes, 5, hostkey.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    // Read with BitConverter in host byte order from offset 0, so on a
                    // little-endian host 01 00 00 00 yields 1. On any other status the previous
                    // value (0 for a new command) is kept, yet true is still returned.
                    ResponseEncryptionKeyValue = BitConverter.ToUInt32(((CommandResponse)commandResponse).ResponseData, 0);
                }

                return true;
            }

            public uint GetEncryptionKey()
            {
                return ResponseEncryptionKeyValue;
            }
        }
    }
}
