/*
 * Carries a raw data payload with no command header, built from argument bytes only; one instance
 * can be refilled chunk by chunk through SetDataBytes.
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
        public class CommandPDFUPROGDEV : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandPDFUPROGDEV(ILogger logger) : base(logger, 0x00, 0x00)
            {
                CommandName = "PDFUPROGDEV";
                DataSizeNeeded = SafeDataSize;
                // Only this constructor flags that a response to the argument packet is expected;
                // the constructor taking data does not set the flag.
                IsArguementPacketResponseExpected = true;
            }
            
            public void SetDataBytes(int argumentSize, byte[] data)
            {
                _argumentBytes = InitializeCommandBytes(argumentSize, false);
                // Copies the first argumentSize bytes into a new buffer, replacing any earlier
                // payload; Array.Copy throws if data is shorter.
                Array.Copy(data, _argumentBytes, argumentSize);
            }

            public CommandPDFUPROGDEV(ILogger logger, int argumentSize, Byte[] data): base(logger,  0x00, 0x00)
            {
                CommandName = "PDFUPROGDEV";
                DataSizeNeeded = SafeDataSize;

                _argumentBytes = InitializeCommandBytes(argumentSize, false);
                Array.Copy(data, _argumentBytes, argumentSize);
            }
        }
    }
}
