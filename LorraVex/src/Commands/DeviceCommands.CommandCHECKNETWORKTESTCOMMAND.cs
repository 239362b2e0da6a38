/*
 * Sends a bare gateway request and reads a connection test result back from the reply. Unlike the
 * other gateway requests here, it does not decode a response code. ProcessCommandResults casts the
 * single byte at reply offset 4 to CONNECTION_TEST_RESULT and stores it in ConnectionTestResult
 * for code in the same assembly to read.
 */
using System;
using System.Linq;
using LorraVex.Common;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandCHECKNETWORKTESTCOMMAND : GatewayDeviceCommands, IDeviceCommand
        {
            public CommandCHECKNETWORKTESTCOMMAND(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_CHECKNETWORKTESTCOMMAND)
            {
                CommandName = "CommandCHECKNETWORKTESTCOMMAND";
                DataSizeNeeded = 20;
                // Only the command and sub-command bytes are sent; there is no payload.
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The field is set only by a successful ProcessCommandResults and keeps its default
            /// value until then.
            /// </summary>
            internal CONNECTION_TEST_RESULT ConnectionTestResult;

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {

                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Skip(4).Take(1) passes a one-byte array holding reply byte 4, and
                        // ConvertBytesToUInt8 reads it from index 0. A null ResponseData makes
                        // Skip throw inside the try, so the method returns false.
                        ConnectionTestResult = (CONNECTION_TEST_RESULT)(UtilityMethods.ConvertBytesToUInt8(((CommandResponse)commandResponse).ResponseData.Skip(4).Take(1).ToArray(), 0));
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandTESTNETWORKCOMMAND.ProcessCommandResults: Error while setting the SSID " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
