/*
 * Collects a device's reply to the command held in the shared static CurrentCommand and reports
 * whether the reply is complete and what status it carries. For a fixed set of command types,
 * ProcessPacket settles the status from at most the first byte of one packet. For every other
 * command it rebuilds a multi-packet reply in ResponseData, tracking the packet count, the bytes
 * gathered so far and the status taken from the first packet. Callers feed packets to the same
 * instance one at a time, first packet first, until the returned flag is true. A single static
 * lock keeps any two ProcessPacket calls from running at once, across all instances.
 */
using System;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    /// <summary>
    /// Saves information about a device command's response
    /// </summary>
    public class CommandResponse : ICommandResponse
    {
        /// <summary>
        /// Static, so every CommandResponse shares this one lock and packet processing for two
        /// instances never overlaps.
        /// </summary>
        static readonly object TheCRLock = new object();

        private int xValue = 0, yValue = 0, lastMsgLength = 0;
        private byte[] responseData;
        private int responseLength = 0;
        /// <summary>
        /// Starts as success and keeps its last value between packets. A branch that doesn't assign
        /// it, such as a 0x0A single message whose byte 4 isn't 0x01, leaves the earlier status in
        /// place.
        /// </summary>
        private STATUS_CODES commandStatus = STATUS_CODES.CommandSuccessful;

        /// <summary>
        /// Allocates the reply buffer with a floor of 40 bytes: size 10 gives 40 bytes and size 100
        /// gives 100. The buffer is never grown, so its size caps how many payload bytes
        /// ProcessPacket can gather; a copy past the end throws and the catch marks the command
        /// failed.
        /// </summary>
        public CommandResponse(int size)
        {
            ResponseData = new byte[Math.Max(40, size)];
            YValue = LastMsgLength = 0;
            XValue = 0;
            ResponseLength = 0;
        }

        /// <summary>
        /// Currently processing command
        /// </summary>
        public static IDeviceCommand CurrentCommand { get; set; }

        /// <summary>
        /// first number of packet
        /// </summary>
        public int XValue
        {
            get
            {
                return xValue;
            }
            set
            {
                xValue = value;
            }
        }

        /// <summary>
        /// last number of packet
        /// </summary>
        public int YValue
        {
            get
            {
                return yValue;
            }
            set
            {
                yValue = value;
            }
        }

        /// <summary>
        /// Last Received Message Length
        /// </summary>
        public int LastMsgLength
        {
            get
            {
                return lastMsgLength;
            }
            set
            {
                lastMsgLength = value;
            }
        }

        /// <summary>
        /// Data of message
        /// </summary>
        public byte[] ResponseData
        {
            get
            {
                return responseData;
            }
            set
            {
                responseData = value;
            }
        }

        /// <summary>
        /// Length of message
        /// </summary>
        public int ResponseLength
        {
            get
            {
                return responseLength;
            }
            set
            {
                responseLength = value;
            }
        }

        /// <summary>
        /// Command's Status
        /// </summary>
        public STATUS_CODES CommandStatus
        {
            get
            {
                return commandStatus;
            }
            set
            {
                commandStatus = value;
            }
        }

        /// <summary>
        /// Update current value
        /// Handle Packet from the device and processes if it is received all packets
        /// </summary>
        /// <param name="byData"></param>
        /// <param name="logger"></param>
        /// <returns> True Receiving all packets</returns>

        public (bool, STATUS_CODES) ProcessPacket(byte[] byData, ILogger logger)
        {
            // Starts true, so each fixed-status command type below finishes in one packet; only
            // the reassembly branch can clear it.
            bool allPacketsReceived = true;

            // The static CurrentCommand and this instance's counters are read and written only
            // inside the lock.
            lock (TheCRLock)
            {
                try
                {
                    // These command types need no parsing of the reply: any packet counts as
                    // complete and successful.
                    if (CurrentCommand is DeviceCommands.CommandRADIOV2DFUSTART
                        || CurrentCommand is DeviceCommands.CommandDFUINITPKTCOMPLETE
                        || CurrentCommand is DeviceCommands.CommandDFUWRITE)
                    {
                        CommandStatus = STATUS_CODES.CommandSuccessful;
                    }
                    else if (CurrentCommand is DeviceCommands.CommandSECUREEXECUTE
                        || CurrentCommand is DeviceCommands.CommandSECUREDFUCREATE
                        || CurrentCommand is DeviceCommands.CommandSECURESETPRN
                        || CurrentCommand is DeviceCommands.CommandSECURESELECT
                        || CurrentCommand is DeviceCommands.CommandSECURECALCCHECKSUM
                        || CurrentCommand is DeviceCommands.CommandSECUREWRITE)
                    {
                        CommandStatus = STATUS_CODES.CommandSuccessful;
                    }
                    else if (CurrentCommand is DeviceCommands.CommandDFUVALIDATE)
                    {
                        CommandStatus = STATUS_CODES.CommandSuccessful;
                    }
                    else if (CurrentCommand is DeviceCommands.CommandDFUCRCINIT)
                    {
                        CommandStatus = STATUS_CODES.CommandSuccessful;
                    }
                    else if (CurrentCommand is DeviceCommands.CommandPDFUPROGCOMPLETE)
                    {
                        // Without a 6 in the first byte the command is marked failed.
                        if (byData[0] == 6)
                        {
                            CommandStatus = STATUS_CODES.CommandSuccessful;
                        }
                        else
                        {
                            CommandStatus = STATUS_CODES.CommandFailed;
                        }
                    }
                    else if (CurrentCommand is DeviceCommands.CommandPDFUVERIFYPROGRAM)
                    {
                        // Same test as above, with 7 as the expected first byte.
                        if (byData[0] == 7)
                        {
                            CommandStatus = STATUS_CODES.CommandSuccessful;
                        }
                        else
                        {
                            CommandStatus = STATUS_CODES.CommandFailed;
                        }
                    }
                    else if (CurrentCommand is DeviceCommands.CommandPDFUQUERYDEVICE)
                    {
                        // This query sets an explicit failure when the first byte does not
                        // match.
                        if (byData[0] == 2)
                        {
                            CommandStatus = STATUS_CODES.CommandSuccessful;
                        }
                        else
                        {
                            CommandStatus = STATUS_CODES.CommandFailed;
                        }
                    }
                    else if (CurrentCommand is DeviceCommands.CommandPDFUPROGDEV)
                    {
                        CommandStatus = STATUS_CODES.CommandSuccessful;
                    }
                    else
                    {
                        // For any other command, byte 0 is the packet number. 1 is the first
                        // packet, a value equal to YValue (the total taken from the first packet)
                        // is the last, and anything else is an intermediate packet.
                        if (byData[0] == 1)         // some checking on the header 
                        {
                            allPacketsReceived = false;
                            logger.Debug("UpdateValue - Packet 1 = "+byData.ByteArrayToHexString());
                            XValue = byData[0];     // the first packet, save a couple of values and wait for the rest. 
                            // Byte 1 of the first packet gives the number of packets in the reply.
                            YValue = byData[1];
                            int tokenIndex = 5;
                            if (YValue == 1)        // the command is a single message. 
                            {
                                // Single-message layout: byte 2 is the payload length and byte 3
                                // selects where the status and payload sit.
                                LastMsgLength = byData[2];
                                tokenIndex = 6;
                                // Types 0x06 and 0x07 read the status from byte 4 and copy from
                                // byte 5. 0x0A sets success only when byte 4 is 0x01 and copies
                                // from byte 6. Any other type reads the status from byte 5 and
                                // copies from byte 6. Example: [1,1,3,0x06,s,a,b,c] gives status s
                                // and copies a, b, c.
                                switch (byData[3])
                                {
                                    case 0x06:
                                    case 0x07:
                                        // The raw byte is cast straight to the enum, so the
                                        // device's status byte becomes CommandStatus as is.
                                        CommandStatus = (STATUS_CODES)byData[4];
                                        tokenIndex = 5;
                                        break;
                                    case 0x0A:
                                        if (byData[4] == 0x01)
                                        {
                                            CommandStatus = STATUS_CODES.CommandSuccessful;
                                        }

                                        break;
                                    default:
                                        CommandStatus = (STATUS_CODES)(byData[5]);
                                        break;
                                }
                            }
                            else
                            {
                                // First packet of a multi-packet reply: everything after the
                                // 5-byte header is payload and byte 4 is the status. Example: a
                                // 20-byte packet [1,3,...] copies 15 bytes from index 5 and
                                // expects two more packets.
                                LastMsgLength = byData.Length - 5;
                                CommandStatus = (STATUS_CODES)byData[4];
                                tokenIndex = 5;
                            }

                            
                            // Appends at ResponseLength, so ResponseLength must still be 0 when
                            // the first packet arrives, and the buffer needs room for
                            // LastMsgLength more bytes.
                            Array.Copy(byData, tokenIndex, ResponseData, ResponseLength, LastMsgLength);     // this packet should have additional message length info. 
                            ResponseLength = ResponseLength + LastMsgLength;
                            // True only for a single message, where both values are 1. With YValue
                            // above 1 the caller keeps feeding packets.
                            if (XValue == YValue)
                            {
                                allPacketsReceived = true;
                                logger.Debug("UpdateValue: Calling UV1 TrySetResult");
                            }
                        }
                        else if (byData[0] == YValue)             // this is the last packet 
                        {
                            // This branch compares against the YValue stored from the first
                            // packet, so the first packet must already have been processed on this
                            // instance.
                            allPacketsReceived = true;
                            logger.Debug("UpdateValue - Last Packet = " + byData.ByteArrayToHexString());
                            // Last-packet layout: byte 1 is the payload length and the data starts
                            // at byte 2. A length of 0 ends the reply without copying. Example:
                            // [3,4,a,b,c,d] appends 4 bytes.
                            if (byData[1] > 0)
                            {
                                LastMsgLength = byData[1];
                                Array.Copy(byData, 2, ResponseData, ResponseLength, LastMsgLength);     // this packet should have additional message length info. 
                                ResponseLength = ResponseLength + LastMsgLength;
                            }
                            logger.Debug("UpdateValue: Calling UV2 TrySetResult");
                        }
                        else
                        {
                            allPacketsReceived = false;
                            logger.Verbose("UpdateValue - Intermediate Packet = " + byData.ByteArrayToHexString());
                            // Intermediate packets carry only the packet number as a header, so
                            // every byte after byte 0 is appended.
                            LastMsgLength = byData.Length - 1;
                            Array.Copy(byData, 1, ResponseData, ResponseLength, LastMsgLength);     // this packet should have additional message length info. 
                            ResponseLength = ResponseLength + LastMsgLength;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as reading past the end of byData or copying past the
                    // end of ResponseData, marks the command failed. The completion flag keeps
                    // whatever value was set before the failure.
                    logger.Debug("UpdateValue => Exception Caught " + ex.Message + " " + ex.ToString());
                    CommandStatus = STATUS_CODES.CommandFailed;
                }
                // Returns the completion flag with the status as it stands after this packet,
                // which may be a status left from earlier packets.
                return (allPacketsReceived, CommandStatus);
            }
        }
    }
}
