/*
 * Builds the one-byte firmware-update reset packet, CommandByte 0x08 with no header, sent to the
 * logger characteristic without waiting for a reply.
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
        /// <summary>
        /// No reply is expected after the reset, so no result processing is defined.
        /// </summary>
        public class CommandPDFURESETDEVICE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                // No reply is awaited for this packet. Among these commands, this is the only
                // getter fixed at false.
                get { return false; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandPDFURESETDEVICE(ILogger logger) : base(logger, 0x08, 0x00)
            {
                CommandName = "PDFURESETDEVICE";
                DataSizeNeeded = SafeDataSize;

                _commandBytes = InitializeCommandBytes(0x01, false);
                _commandBytes[0] = CommandByte;
            }
        }
    }
}
