/*
 * Encodes a subnet mask into a gateway request and reads back the gateway's response code. The
 * constructor hands the base class the command byte and a sub-command byte chosen by whether
 * version is null, then calls the matching builder. A null version gives a length-prefixed UTF-8
 * text payload, and any other version gives the raw dotted-quad octets. ProcessCommandResults
 * decodes GatewayResponseCode from reply bytes 2 to 5 and returns true only for a success status
 * with no decoding exception.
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
        public class CommandSETSUBNETMASK : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The null test on version drives both the sub-command byte here and the payload
            /// builder in the body: null pairs COMMAND_SETSUBNETMASK with the text form.
            /// </summary>
            public CommandSETSUBNETMASK(ILogger logger, string subnetMask, string version) : base(logger, 
                (byte)GATEWAYCommands.COMMAND_ID, 
                version == null ? (byte)GATEWAYCommands.COMMAND_SETSUBNETMASK : (byte)GATEWAYCommands.COMMAND_SETSUBNETMASK_LEGACY)
            {
                CommandName = "CommandSETSUBNETMASK";
                DataSizeNeeded = 20;
                if (version == null) GenerateLeagacyCommandPayload(subnetMask);
                else GenerateNewCommandPayload(subnetMask);
            }
            private void GenerateNewCommandPayload(string subnetMask)
            {
                var SubnetMask = subnetMask.Split('.').ToList();
                var SubnetMaskByteArray = SubnetMask.Select(o => Convert.ToByte(o)).ToArray();
                var sizeOfIp = Convert.ToInt16(SubnetMaskByteArray.Count());
                var bytesSize = UtilityMethods.ConvertShortToBytes(sizeOfIp);

                _commandBytes = InitializeCommandBytes(6, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // One byte per dotted part is copied from offset 5, so a four-part mask fills
                // offsets 5 to 8.
                Array.ConstrainedCopy(SubnetMaskByteArray, 0, _commandBytes, 5, SubnetMaskByteArray.Count());
            }

            private void GenerateLeagacyCommandPayload(string subnetMask)
            {
                var subnetMaskLength = subnetMask.Length;

                var subnetMaskByteArray = System.Text.Encoding.UTF8.GetBytes(subnetMask);

                var bytesSubnetMaskLength = UtilityMethods.ConvertShortToBytes((short)subnetMaskByteArray.Length);

                /* Consists of CommandByte(1byte), CommandType(1byte) length added as 2 bytes and the subnet mask */
                _commandBytes = InitializeCommandBytes(4 + subnetMaskLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The two length bytes sit at offsets 5 and 6, and the mask text starts at offset
                // 7.
                _commandBytes[5] = bytesSubnetMaskLength[0];
                _commandBytes[6] = bytesSubnetMaskLength[1];

                Array.ConstrainedCopy(subnetMaskByteArray, 0, _commandBytes, 7, subnetMaskByteArray.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // The cast to CommandResponse is outside the try, so a response of another type
                // throws to the caller instead of returning false.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // A null ResponseData makes Skip throw ArgumentNullException, which is
                        // logged and turned into false.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSETSUBNETMASK.ProcessCommandResults: Error while setting the IP address " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
