/*
 * Passes a raw data chunk to the secure radio characteristic with no command header, and the
 * payload is the only content. A delay is requested before arguments are sent, and the time-out is
 * 60 seconds. Whether a reply is awaited follows from two flags, and SetDataBytes lets one
 * instance carry successive chunks.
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
        public class CommandSECUREWRITE : DeviceCommands, IDeviceCommand
        {
            public bool IsBinFile { get; private set; }
            public bool IsLastWrite { get; private set; }
            public bool IsReponseExpected { get; private set; }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;

            public CommandSECUREWRITE(ILogger logger, byte[] data, bool isBinFile, bool isLastWrite) : base(logger, 0x00, 0x00)
            {
                IsBinFile = isBinFile;
                IsLastWrite = isLastWrite;
                CommandName = "SECUREWRITE";
                CommandTimeOut = 60.0f;
                DataSizeNeeded = SafeDataSize;

                _commandBytes = null;
                // The caller's array itself is stored, so changes made to it afterwards show up in
                // the payload.
                _argumentBytes = data;
                // At construction, a reply is expected only for a binary-file chunk that is not
                // the last write.
                if ((isBinFile) && !(isLastWrite))
                    IsReponseExpected = true;
                else
                    IsReponseExpected = false;

                ArgumentsNeedsDelay = true;
            }


            /// <summary>
            /// Unlike the constructor, this copies the first argumentSize bytes into a fresh buffer
            /// and throws if data is shorter; ArgumentsNeedsDelay keeps the value set at
            /// construction.
            /// </summary>
            public void SetDataBytes(int argumentSize, byte[] data, bool isBinFile, bool isLastWrite)
            {
                IsBinFile = isBinFile;
                IsLastWrite = isLastWrite;
                _argumentBytes = InitializeCommandBytes(argumentSize, false);
                Array.Copy(data, _argumentBytes, argumentSize);
                // As in the constructor, a reply is expected only for a binary-file chunk that is
                // not the last write.
                if (((isBinFile) && !(isLastWrite)))
                    IsReponseExpected = true;
                else
                    IsReponseExpected = false;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                }

                // True is returned whatever the status.
                return true;
            }
        }
    }
}
