using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Commands;
using LorraVex.Devices.Configuration;
using LorraVex.HOBO;
using LorraVex.Logs;

namespace LorraVex.Devices
{
    public static partial class LoggerUtilities
    {
        /// <summary>
        /// Bytes of user event data that fit one XFERUSERDATA write of 20 bytes, after the
        /// packet header (3) and the command, sub-command, count and index bytes (4).
        /// </summary>
        private const int USER_EVENT_CHUNK_SIZE = 13;

        /// <summary>
        /// The XFERUSERDATA commands that store a user event (who started the logger, when and
        /// where) in the logger: the encoded event, split into numbered chunks.
        /// </summary>
        public static List<Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> ConstuctListOfCommandsWithUserEvent(ILogger logger, CXUserHOBOEvent userEvent)
        {
            byte[] data = userEvent.EncodeData();
            int totalPackets = Math.Max(1, (data.Length + USER_EVENT_CHUNK_SIZE - 1) / USER_EVENT_CHUNK_SIZE);
            var commands = new List<Tuple<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>>();
            for (int packet = 1; packet <= totalPackets; packet++)
            {
                byte[] chunk = data.Skip((packet - 1) * USER_EVENT_CHUNK_SIZE).Take(USER_EVENT_CHUNK_SIZE).ToArray();
                commands.Add(Tuple.Create<DeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(
                    new DeviceCommands.CommandXFERUSERDATA(logger, packet, totalPackets, chunk),
                    ConfigurationProgressStatus.CONFIGURE_STATUS.MEMORY_INVALIDATED));
            }
            return commands;
        }
    }
}
