/*
 * Queries the device with a one-byte request, 0x02, built without a header, and unpacks the reply
 * into public fields describing packet size, device type and a memory region. The fields hold
 * values only after ProcessCommandResults sees a successful status.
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
        public class CommandPDFUQUERYDEVICE : DeviceCommands, IDeviceCommand
        {
            public int BytesPerPacket;
            public int DeviceType;
            public int MemoryType;
            public int MemoryStartAddress;
            public int MemorySizeOfRegion;
            public int MemoryEndOfRegion;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandPDFUQUERYDEVICE(ILogger logger) : base(logger, 0x02, 0x00)
            {
                CommandName = "PDFUQUERYDEVICE";
                DataSizeNeeded = SafeDataSize;
                _commandBytes = InitializeCommandBytes(0x01, false);
                _commandBytes[0] = 0x02;
                CommandTimeOut = 20.0f;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // Fields come from fixed offsets: byte 1 is the packet size, 2 the device type, 3
                // the memory type, 4-7 the start address, 8-11 the region size, and 12 a single
                // byte. The reply therefore needs at least 13 bytes, and byte 0 is not read. The
                // two four-byte values are cast to int, so 0x80000000 becomes int.MinValue. A
                // failed status leaves earlier values in place and returns false.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    BytesPerPacket = UtilityMethods.ConvertBytesToUInt8(
                        (commandResponse as CommandResponse).ResponseData, 1);
                    DeviceType = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData,
                        2);
                    MemoryType = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData,
                        3);
                    MemoryStartAddress = (int) UtilityMethods.ConvertBytesToUInt32(
                        (commandResponse as CommandResponse).ResponseData, 4);
                    MemorySizeOfRegion = (int) UtilityMethods.ConvertBytesToUInt32(
                        (commandResponse as CommandResponse).ResponseData, 8);
                    MemoryEndOfRegion = UtilityMethods.ConvertBytesToUInt8(
                        (commandResponse as CommandResponse).ResponseData, 12);
                    return true;
                }

                return false;
            }
        }
    }
}
