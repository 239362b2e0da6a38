/*
 * Checks how logger commands become packets and how reply packets become command results. It uses
 * the command classes, CommandResponse and the simulated logger's packet builder. The static
 * CommandResponse.CurrentCommand tells ProcessPacket which command a reply belongs to, so each
 * test sets it before feeding packets.
 */
using System.Linq;
using System.Threading;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// Logger commands encoded into packets and their replies decoded, through the SDK's
    /// command classes, its response decoding and its mock logger.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Each call returns the shared session's logger; the session itself is registered only
        /// once per run.
        /// </summary>
        private static ILogger Logger() => LorraVexSession.Start().GetInstance<ILogger>();

        [Fact]
        public void Status64_IsEncodedAsALoggerPacket_AndTheLoggersReplyIsDecoded()
        {
            var logger = Logger();
            var command = new DeviceCommands.CommandSTATUS64(logger);
            var mockLogger = new MockNativeBleDevice(20123456, 0x2201, 0x02, 80);

            // 01 01 <payload length 8>, then command and sub-command.
            Assert.Equal(new byte[] { 1, 1, 8, DeviceCommands.COMMAND_GSTATUS, DeviceCommands.SUBCOMMAND_GSTATUS64, 0, 0, 0, 0, 0, 0 }, command.CommandBytes);

            // The simulated logger answers the command directly, with no native BLE device passed
            // in.
            var response = (CommandResponse)mockLogger.ExecuteCommand(null, command, CancellationToken.None).Result;

            Assert.Equal(STATUS_CODES.SUCCESS, response.CommandStatus);
            Assert.Equal(64, response.ResponseLength);
            // The 0x02 expected for SFBits is the value passed to the simulated logger above.
            Assert.Equal(0x02, command.SFBits);
            Assert.Equal(2048u, command.DataFilePointer);
            Assert.Equal(60, command.Interval);
            Assert.Equal(3000u, command.BlockSize);
        }

        [Fact]
        public void MultiPacketReply_IsReassembledInOrder()
        {
            var logger = Logger();
            var data = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            var packets = MockNativeBleDevice.BuildPackets(STATUS_CODES.SUCCESS, data);
            var response = new CommandResponse(data.Length);
            // Set before processing because ProcessPacket reads the static current command rather
            // than taking it as an argument.
            CommandResponse.CurrentCommand = new DeviceCommands.CommandDATAREAD(logger, 0, data.Length);

            var results = packets.Select(p => response.ProcessPacket(p, logger)).ToList();

            // Only the last of the packets completes the reply.
            Assert.True(packets.Count > 2);
            // Each packet but the last must report the reply as incomplete; only the last reports
            // it done.
            Assert.All(results.Take(results.Count - 1), r => Assert.False(r.Item1));
            Assert.True(results.Last().Item1);
            Assert.Equal(data.Length, response.ResponseLength);
            // Compares only the first 100 bytes, since ResponseData is not asserted to be exactly
            // that length.
            Assert.Equal(data, response.ResponseData.Take(data.Length).ToArray());
        }

        [Fact]
        public void FailedReply_LeavesTheCommandsFieldsUnset()
        {
            var logger = Logger();
            var command = new DeviceCommands.CommandSTATUS64(logger);
            var reply = new byte[64];
            // Puts a nonzero byte into the reply where the pointer is read from, so the final 0
            // shows the failed reply was not decoded into the command.
            reply[DeviceCommands.BYTE_HPTROFS + 3] = 0x40;
            var response = new CommandResponse(command.GetExpectedResponseSize());
            CommandResponse.CurrentCommand = command;

            // Stops at the first packet that reports the reply complete.
            foreach (var packet in MockNativeBleDevice.BuildPackets(STATUS_CODES.FAILED, reply))
                if (response.ProcessPacket(packet, logger).Item1)
                    break;

            Assert.Equal(STATUS_CODES.FAILED, response.CommandStatus);
            Assert.False(command.ProcessCommandResults(response));
            Assert.Equal(0u, command.DataFilePointer);
        }

        [Fact]
        public void TruncatedPacket_MarksTheCommandFailed()
        {
            var logger = Logger();
            var response = new CommandResponse(20);
            CommandResponse.CurrentCommand = new DeviceCommands.CommandCLRREAD(logger);

            // A single-packet reply that claims 10 bytes but carries 2.
            var (_, status) = response.ProcessPacket(new byte[] { 1, 1, 10, 6, 0, 1, 2 }, logger);

            Assert.Equal(STATUS_CODES.CommandFailed, status);
        }

        [Fact]
        public void FirmwareProgramAndVerifyReplies_WithoutTheirEcho_MarkTheCommandFailed()
        {
            var logger = Logger();

            // The logger echoes 6 or 7 when programming completed or the image checked out.
            CommandResponse.CurrentCommand = new DeviceCommands.CommandPDFUPROGCOMPLETE(logger);
            // A one-byte reply of 0x15 carries neither echo, so both firmware commands must report
            // CommandFailed.
            Assert.Equal(STATUS_CODES.CommandFailed, new CommandResponse(20).ProcessPacket(new byte[] { 0x15 }, logger).Item2);
            CommandResponse.CurrentCommand = new DeviceCommands.CommandPDFUVERIFYPROGRAM(logger, 0x1234);
            Assert.Equal(STATUS_CODES.CommandFailed, new CommandResponse(20).ProcessPacket(new byte[] { 0x15 }, logger).Item2);
        }

        [Fact]
        public void DeviceWithoutALink_AnswersLostLinkWithoutSending()
        {
            // The command comes back with DEVICE_LOST_LINK as its status, rather than being sent.
            var device = new Device(Logger(), true);

            var response = device.ExecuteCommand(new DeviceCommands.CommandCLRREAD(Logger())).Result;

            Assert.Equal(STATUS_CODES.DEVICE_LOST_LINK, response.CommandStatus);
        }
    }
}
