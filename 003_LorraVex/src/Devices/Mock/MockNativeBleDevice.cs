using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Metadata;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;

namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// An invented logger for the mock scanner. It advertises like a logger (serial and model
    /// number, logging state, battery) and is its own link: commands written to it are answered
    /// in the packets a logger sends, which go through the same response decoding as a real
    /// reply. Its memory starts with an erased header, as a logger never launched has; writes
    /// change it and reads return it, and launching or stopping changes what it advertises.
    /// </summary>
    public class MockNativeBleDevice : IDataStream
    {
        /// <summary>
        /// Models the mock invents, all MX loggers the SDK supports.
        /// </summary>
        private static readonly short[] MockModels = { 0x2201, 0x2202, 0x2301, 0x2302 };

        private const int MAX_PACKET_LENGTH = 20;
        private const byte PACKET_REVISION = 0x0A;
        private const int MEMORY_SIZE = 0x10000;
        private const int HEADER_SIZE = 2048;

        private static readonly Random _random = new Random();
        private static readonly object _randomLock = new object();

        private readonly byte[] _memory;
        private readonly uint _key;

        public MockNativeBleDevice(int serialNumber, short modelNumber, byte statusBits, byte batteryPercent)
        {
            SerialNumber = serialNumber;
            ModelNumber = modelNumber;
            StatusBits = statusBits;
            BatteryPercent = batteryPercent;
            DeviceAddress = string.Join(":", BitConverter.GetBytes(serialNumber).Concat(BitConverter.GetBytes(modelNumber)).Select(b => b.ToString("X2")));
            _memory = Enumerable.Repeat((byte)0xFF, MEMORY_SIZE).ToArray();
            _key = (uint)serialNumber * 2654435761u;
        }

        public int SerialNumber { get; }
        public short ModelNumber { get; }

        /// <summary>
        /// The advertised state: 0x02 logging, 0x04 awaiting a delayed start, 0x08 awaiting a
        /// button start, 0x10 not read out.
        /// </summary>
        public byte StatusBits { get; private set; }

        public byte BatteryPercent { get; }

        public string DeviceAddress { get; }

        /// <summary>
        /// How many commands the logger has answered.
        /// </summary>
        public int CommandCount { get; private set; }

        /// <summary>
        /// The advertisement in the default packet layout: length, serial number, model number,
        /// packet revision, flags, status bits, alarms, two readings and the battery.
        /// </summary>
        public byte[] AdvertisementData
        {
            get
            {
                var data = new byte[MAX_PACKET_LENGTH];
                data[0] = MAX_PACKET_LENGTH - 1;
                Array.Copy(BitConverter.GetBytes(SerialNumber), 0, data, 1, 4);
                Array.Copy(BitConverter.GetBytes(ModelNumber), 0, data, 5, 2);
                data[7] = PACKET_REVISION;
                data[8] = 0;
                data[9] = StatusBits;
                data[10] = 0;
                lock (_randomLock)
                {
                    Array.Copy(BitConverter.GetBytes((ushort)_random.Next(1800, 2300)), 0, data, 11, 2);
                    Array.Copy(BitConverter.GetBytes((ushort)_random.Next(1800, 2300)), 0, data, 13, 2);
                }
                data[15] = BatteryPercent;
                return data;
            }
        }

        public static MockNativeBleDevice CreateRandomDevice()
        {
            lock (_randomLock)
            {
                byte[] states = { 0x00, 0x02, 0x04, 0x08, 0x10 };
                return new MockNativeBleDevice(
                    _random.Next(20000000, 21000000),
                    MockModels[_random.Next(MockModels.Length)],
                    states[_random.Next(states.Length)],
                    (byte)_random.Next(20, 101));
            }
        }

        #region IDataStream

        /// <summary>
        /// Answers the command as the logger would and decodes the answer through the command's
        /// own response handling.
        /// </summary>
        public Task<ICommandResponse> ExecuteCommand(IDevice device, IDeviceCommand outboundCommand, CancellationToken token)
        {
            return Task.Run(() =>
            {
                token.ThrowIfCancellationRequested();
                var command = (DeviceCommands)outboundCommand;
                var logger = NorsaFen.Current.Logger;

                var response = new CommandResponse(outboundCommand.GetExpectedResponseSize())
                {
                    CommandStatus = outboundCommand.IsReponseExpected ? STATUS_CODES.INCOMPLETE : STATUS_CODES.SUCCESS
                };
                CommandResponse.CurrentCommand = outboundCommand;

                if (outboundCommand.IsReponseExpected)
                {
                    foreach (var packet in BuildPackets(STATUS_CODES.SUCCESS, Answer(command)))
                    {
                        (bool complete, STATUS_CODES status) = response.ProcessPacket(packet, logger);
                        if (complete || status != STATUS_CODES.SUCCESS)
                            break;
                    }
                }

                outboundCommand.ProcessCommandResults(response);
                CommandCount++;
                return (ICommandResponse)response;
            }, token);
        }

        public Task<T> GetDeviceRawProperty<T>(IDevice device, DeviceRawProperty rawProperty)
        {
            object value = rawProperty == DeviceRawProperty.RSSI ? (object)device.Rssi : default(T);
            return Task.FromResult((T)Convert.ChangeType(value, typeof(T)));
        }

        #endregion

        /// <summary>
        /// The reply data of a command: its four echo bytes (command, sub-command and two
        /// reserved) then its fields, or raw memory for a read.
        /// </summary>
        private byte[] Answer(DeviceCommands command)
        {
            byte[] bytes = command.CommandBytes ?? Array.Empty<byte>();
            switch (command.CommandName)
            {
                case "EXCHANGEKEY":
                    return BitConverter.GetBytes(_key);

                case "DATAREAD":
                    {
                        int address = UtilityMethods.ExtractInteger(bytes, 5, 4);
                        int volume = UtilityMethods.ExtractInteger(bytes, 9, 4);
                        var data = new byte[Math.Max(0, volume)];
                        if (address >= 0 && address < _memory.Length)
                            Array.Copy(_memory, address, data, 0, Math.Min(volume, _memory.Length - address));
                        return data;
                    }

                case "STATUS64":
                    {
                        var reply = Echo(bytes, 60);
                        reply[DeviceCommands.BYTE_SFBITSOFS] = StatusBits;
                        PutBigEndian(reply, DeviceCommands.BYTE_HPTROFS, HEADER_SIZE, 4);
                        PutBigEndian(reply, DeviceCommands.BYTE_INTERVALOFS, 60, 2);
                        PutBigEndian(reply, DeviceCommands.BYTE_PTROFS, HEADER_SIZE, 4);
                        PutBigEndian(reply, DeviceCommands.BYTE_BATVOLTOFS, 3000, 4);
                        return reply;
                    }

                case "NEWREAD64":
                    {
                        // Two leading bytes, then each channel's raw reading as 4 bytes, in the
                        // model's NEWREAD order; the first channel mid-scale for a 12-bit
                        // thermistor, the others mid-scale for 14 bits.
                        var order = LoggerCatalogue.Loggers.FirstOrDefault(l => l.LoggerPID == ModelNumber)?.NEWREADMap ?? new List<int>();
                        var reply = new byte[2 + 4 * order.Count];
                        for (int i = 0; i < order.Count; i++)
                        {
                            int raw;
                            lock (_randomLock)
                                raw = (order[i] == 1 ? 2048 : 8192) + _random.Next(-40, 41);
                            PutBigEndian(reply, 2 + 4 * i, raw, 4);
                        }
                        return reply;
                    }

                case "WRITE":
                case "WRITE12":
                    {
                        // Address in bytes 5 and 6, data from byte 7 to the end of the packet.
                        int address = UtilityMethods.ExtractInteger(bytes, 5, 2);
                        int length = Math.Max(0, Math.Min(bytes.Length - 7, _memory.Length - address));
                        Array.Copy(bytes, 7, _memory, address, length);
                        return Echo(bytes, 0);
                    }

                case "ERASEHEADER":
                    for (int i = 0; i < HEADER_SIZE; i++)
                        _memory[i] = 0xFF;
                    return Echo(bytes, 0);

                case "LAUNCH":
                    // A launched logger logs and has data not yet read out.
                    StatusBits = 0x12;
                    return Echo(bytes, 0);

                case "STOPLGR":
                    StatusBits = (byte)(StatusBits & ~0x0E);
                    return Echo(bytes, 0);

                default:
                    return Echo(bytes, 0);
            }
        }

        private static byte[] Echo(byte[] commandBytes, int fieldLength)
        {
            var reply = new byte[4 + fieldLength];
            if (commandBytes.Length > 4)
            {
                reply[0] = commandBytes[3];
                reply[1] = commandBytes[4];
            }
            return reply;
        }

        private static void PutBigEndian(byte[] target, int offset, int value, int length)
        {
            for (int i = 0; i < length; i++)
                target[offset + i] = (byte)(value >> (8 * (length - 1 - i)));
        }

        /// <summary>
        /// Splits a reply into packets of at most 20 bytes. A reply that fits one packet is
        /// 01 01 len 06 status data; a longer one starts 01 count len 00 status with data, goes on
        /// with packets that start with their number, and ends with count len data.
        /// </summary>
        public static List<byte[]> BuildPackets(STATUS_CODES status, byte[] data)
        {
            var packets = new List<byte[]>();
            if (data.Length <= MAX_PACKET_LENGTH - 5)
            {
                var packet = new byte[5 + data.Length];
                packet[0] = 1;
                packet[1] = 1;
                packet[2] = (byte)data.Length;
                packet[3] = 0x06;
                packet[4] = (byte)status;
                Array.Copy(data, 0, packet, 5, data.Length);
                packets.Add(packet);
                return packets;
            }

            int firstLength = MAX_PACKET_LENGTH - 5;
            int middleLength = MAX_PACKET_LENGTH - 1;
            int lastLength = MAX_PACKET_LENGTH - 2;
            int remaining = data.Length - firstLength;
            int middleCount = remaining > lastLength ? (remaining - lastLength + middleLength - 1) / middleLength : 0;
            int count = 2 + middleCount;

            var first = new byte[MAX_PACKET_LENGTH];
            first[0] = 1;
            first[1] = (byte)count;
            first[4] = (byte)status;
            Array.Copy(data, 0, first, 5, firstLength);
            packets.Add(first);

            int offset = firstLength;
            for (int n = 2; n < count; n++)
            {
                int length = Math.Min(middleLength, data.Length - offset - 1);
                var middle = new byte[1 + length];
                middle[0] = (byte)n;
                Array.Copy(data, offset, middle, 1, length);
                packets.Add(middle);
                offset += length;
            }

            var last = new byte[2 + (data.Length - offset)];
            last[0] = (byte)count;
            last[1] = (byte)(data.Length - offset);
            Array.Copy(data, offset, last, 2, data.Length - offset);
            packets.Add(last);
            return packets;
        }
    }
}
