using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Metadata;
using LorraVex.HOBO;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;

namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// An invented logger for the mock scanner. It advertises like a logger (serial and model
    /// number, logging state, battery) and is its own link: commands written to it are answered
    /// in the packets a logger sends, which go through the same response decoding as a real
    /// reply. Its memory starts with the header a logger leaves the factory with; writes
    /// change it and reads return it. Once launched it logs a record every interval until
    /// stopped, and what it advertises follows. A pH logger's electrode reads the solution it
    /// stands in (during a pH calibration, the buffer the calibration reads), and the logger
    /// keeps the pH calibration written to it.
    /// </summary>
    public partial class MockNativeBleDevice : IDataStream
    {
        /// <summary>
        /// Models the mock invents, MX loggers the SDK supports and the MX gateway.
        /// </summary>
        private static readonly short[] MockModels = { 0x2201, 0x2202, 0x2301, 0x2302, PH_MODEL, CTD_MODEL, CTD_MODEL + 1, GATEWAY_MODEL, WATER_LEVEL_MODEL };

        /// <summary>
        /// The pH logger (MX2501): a temperature channel and the pH electrode's millivolts.
        /// </summary>
        private const short PH_MODEL = 0x2500;

        private const int MAX_PACKET_LENGTH = 20;
        private const byte PACKET_REVISION = 0x0A;
        private const int MEMORY_SIZE = 0x10000;
        private const int HEADER_SIZE = 2048;

        /// <summary>
        /// One command at a time over every mock link, as over a real one: the response decoding
        /// keeps the current command in one shared place.
        /// </summary>
        private static readonly object _linkLock = new object();

        private static readonly Random _random = new Random();
        private static readonly object _randomLock = new object();

        /// <summary>
        /// Bits of each channel's sample in a logged record, by model, in channel order (as the
        /// sensor definitions give them).
        /// </summary>
        private static readonly Dictionary<short, int[]> ChannelBits = new Dictionary<short, int[]>
        {
            { 0x2201, new[] { 12 } },
            { 0x2202, new[] { 12, 16 } },
            { 0x2301, new[] { 12, 14 } },
            { 0x2302, new[] { 12, 14 } },
            { PH_MODEL, new[] { 12, 16 } },
            { CTD_MODEL, new[] { 32, 32, 32, 32 } },
            { CTD_MODEL + 1, new[] { 32, 32, 32, 32 } },
            { WATER_LEVEL_MODEL, new[] { 32, 32 } }
        };

        /// <summary>
        /// Bits of an event code after the event flag; code 15 ends the logged data, code 14 is
        /// an extended event: its sub-code, then its temporal offset and its data value, each a
        /// nibble count and that many nibbles (8 here).
        /// </summary>
        private const int EVENT_CODE_BITS = 4;
        private const uint EVENT_END_OF_FILE = 15;
        private const uint EVENT_EXTENDED = 14;
        private const int EXTENDED_EVENT_BITS = EVENT_CODE_BITS + 8 + 2 * (4 + 32);

        /// <summary>
        /// Extended events the logger writes: its start (temporal offset: seconds from the
        /// configuration time to the first record of the log or block; data: seconds from the
        /// start to that record), and in a wrapping log's block header its block count, its
        /// interval and the header's end.
        /// </summary>
        private const uint SUB_EVENT_START = 0x01, SUB_EVENT_INTERVAL = 0x10, SUB_EVENT_BLOCK_COUNT = 0x11, SUB_EVENT_BLOCK_HEADER_END = 0x13;

        /// <summary>
        /// A logger set to wrap keeps its log in 4096-byte blocks after the first (the header's),
        /// each starting with its block header; when all are full the oldest is erased for the
        /// next.
        /// </summary>
        private const int BLOCK_SIZE = 4096;
        private const int BLOCKS = MEMORY_SIZE / BLOCK_SIZE - 1;

        private readonly byte[] _memory;
        private readonly uint _key;
        private DateTime? _launchedAt;
        private DateTime? _stoppedAt;
        private int _intervalSeconds = 60;
        private int _delaySeconds;
        private int _dataEnd = HEADER_SIZE;

        /// <summary>
        /// Whether the header last written whole sets the log to wrap, and how many records of
        /// the log are written.
        /// </summary>
        private bool _wraps;
        private int _logged;

        /// <summary>
        /// The pH calibration as SETPHCAL wrote it (slope, offset and date), then the three
        /// buffers (mV, temperature and pH) as SETPHBUFFER wrote them; a factory calibration has
        /// slope 1, offset 0, date 0 and no buffers.
        /// </summary>
        private readonly byte[] _phCalibration = new byte[8 + 3 * 12];

        /// <summary>
        /// The radio image a firmware update writes: DFU start gives its size, the init packet
        /// its CRC, each DFU write its next bytes.
        /// </summary>
        private readonly List<byte> _image = new List<byte>();
        private int _imageSize;
        private ushort _imageCrc;

        /// <summary>
        /// The password PASSKEY set on the logger, null while it has none; a locked logger
        /// refuses any other key.
        /// </summary>
        private byte[] _passkey;

        public MockNativeBleDevice(int serialNumber, short modelNumber, byte statusBits, byte batteryPercent)
        {
            SerialNumber = serialNumber;
            ModelNumber = modelNumber;
            StatusBits = statusBits;
            BatteryPercent = batteryPercent;
            DeviceAddress = string.Join(":", BitConverter.GetBytes(serialNumber).Concat(BitConverter.GetBytes(modelNumber)).Select(b => b.ToString("X2")));
            _memory = Enumerable.Repeat((byte)0xFF, MEMORY_SIZE).ToArray();
            FactoryHeader().CopyTo(_memory, 0);
            _key = (uint)serialNumber * 2654435761u;
            UtilityMethods.ConvertUShortToBytes(10000).CopyTo(_phCalibration, 0);
        }

        /// <summary>
        /// The header a logger leaves the factory with: the HOBO mark, then its name, model and
        /// serial number, firmware versions and where its data starts, then the END tag. Each tag
        /// is its 2-byte number, a length byte and the value (numbers big-endian).
        /// </summary>
        private byte[] FactoryHeader()
        {
            var header = new List<byte> { (byte)'H', (byte)'O', (byte)'B', (byte)'O' };
            void Tag(uint number, byte[] value)
            {
                header.Add((byte)(number >> 8));
                header.Add((byte)number);
                header.Add((byte)value.Length);
                header.AddRange(value);
            }
            Tag(HOBOHeaderTag.kTAG_USB_PRODUCT, System.Text.Encoding.UTF8.GetBytes(UtilityMethods.ModelNameFromNumber(ModelNumber)));
            Tag(HOBOHeaderTag.kTAG_USB_PID, new[] { (byte)(ModelNumber >> 8), (byte)ModelNumber });
            Tag(HOBOHeaderTag.kTAG_USB_SERIAL, System.Text.Encoding.UTF8.GetBytes(SerialNumber.ToString()));
            Tag(HOBOHeaderTag.kTAG_USB_VERSION, new byte[] { 0x01, 0x05 });
            Tag(HOBOHeaderTag.kTAG_INTERFACE_FW_VERSION, new byte[] { 0x02, 0x03 });
            Tag(HOBOHeaderTag.kTAG_START_OF_DATA, new byte[] { 0, 0, HEADER_SIZE >> 8, HEADER_SIZE & 0xFF });
            if (IsConductivityLogger)
                FactoryConductivityCalibration(Tag);
            if (ModelNumber == WATER_LEVEL_MODEL || ModelNumber == CTD_MODEL)
                FactoryWaterParameters(Tag);
            header.Add(0xFF);
            header.Add(0xFF);
            return header.ToArray();
        }

        public int SerialNumber { get; }
        public short ModelNumber { get; }

        /// <summary>
        /// The advertised state: 0x02 logging, 0x04 awaiting a delayed start, 0x08 awaiting a
        /// button start, 0x10 not read out. A launched logger follows the start type in its
        /// header: it waits out its delay (next interval, date/time), or waits for its button,
        /// which no one pushes here.
        /// </summary>
        public byte StatusBits
        {
            get => _statusBits != 0x12 ? _statusBits : AwaitsButton ? (byte)0x18 : DelaysStart && DateTime.UtcNow < _launchedAt?.AddSeconds(_delaySeconds) ? (byte)0x14 : _statusBits;
            private set => _statusBits = value;
        }

        private byte _statusBits;

        /// <summary>
        /// The start type of the header last written whole (the HOBO mark goes last).
        /// </summary>
        private Definitions.StartOptions _startType;

        private bool AwaitsButton => _startType == Definitions.StartOptions.OnButtonPush || _startType == Definitions.StartOptions.OnButtonPushDelay;

        private bool DelaysStart => _startType == Definitions.StartOptions.NextLoggingInterval || _startType == Definitions.StartOptions.AfterDelay || _startType == Definitions.StartOptions.OnDate;

        public byte BatteryPercent { get; }

        /// <summary>
        /// pH of the solution a pH logger's electrode stands in; it reads the millivolts of an
        /// ideal electrode there at 25 °C.
        /// </summary>
        public double SolutionPH { get; set; } = 7.0;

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
                data[7] = ModelNumber == GATEWAY_MODEL ? GATEWAY_PACKET_REVISION : PACKET_REVISION;
                data[8] = (byte)(_passkey != null ? 0x01 : 0);
                data[9] = StatusBits;
                data[10] = 0;
                // The same raw readings as NEWREAD64 answers.
                Array.Copy(BitConverter.GetBytes((ushort)RawReading(1)), 0, data, 11, 2);
                Array.Copy(BitConverter.GetBytes((ushort)RawReading(2)), 0, data, 13, 2);
                data[15] = BatteryPercent;
                if (IsConductivityLogger)
                    AdvertiseConductivity(data);
                return data;
            }
        }

        /// <summary>
        /// A logger as it leaves the factory, never launched, so that what it advertises matches
        /// its memory: launching it writes the header that its readout then carries.
        /// </summary>
        public static MockNativeBleDevice CreateRandomDevice()
        {
            lock (_randomLock)
            {
                return new MockNativeBleDevice(
                    _random.Next(20000000, 21000000),
                    MockModels[_random.Next(MockModels.Length)],
                    0x00,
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
                lock (_linkLock)
                    return Exchange(outboundCommand, token);
            }, token);
        }

        private ICommandResponse Exchange(IDeviceCommand outboundCommand, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            var command = (DeviceCommands)outboundCommand;
            var logger = NorsaFen.Current.Logger;

            var response = new CommandResponse(outboundCommand.GetExpectedResponseSize())
            {
                CommandStatus = outboundCommand.IsReponseExpected ? STATUS_CODES.INCOMPLETE : STATUS_CODES.SUCCESS
            };
            CommandResponse.CurrentCommand = outboundCommand;

            // The logger acts on every command; only some are answered.
            var answer = Answer(command);
            if (outboundCommand.IsReponseExpected)
            {
                foreach (var packet in BuildPackets(RefusesKey(command) ? STATUS_CODES.FAILED : STATUS_CODES.SUCCESS, answer))
                {
                    (bool complete, STATUS_CODES status) = response.ProcessPacket(packet, logger);
                    if (complete || status != STATUS_CODES.SUCCESS)
                        break;
                }
            }

            outboundCommand.ProcessCommandResults(response);
            CommandCount++;
            return response;
        }

        public Task<T> GetDeviceRawProperty<T>(IDevice device, DeviceRawProperty rawProperty)
        {
            object value = rawProperty == DeviceRawProperty.RSSI ? device.Rssi : default(T);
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
            if (ModelNumber == GATEWAY_MODEL)
                return GatewayAnswer(command, bytes);
            if (IsConductivityLogger && AnswerConductivity(command.CommandName, bytes) is byte[] conductivityReply)
                return conductivityReply;
            switch (command.CommandName)
            {
                case "EXCHANGEKEY":
                    return BitConverter.GetBytes(_key);

                case "DATAREAD":
                    {
                        LogSamples();
                        int address = UtilityMethods.ExtractInteger(bytes, 5, 4);
                        int volume = UtilityMethods.ExtractInteger(bytes, 9, 4);
                        var data = new byte[Math.Max(0, volume)];
                        if (address >= 0 && address < _memory.Length)
                            Array.Copy(_memory, address, data, 0, Math.Min(volume, _memory.Length - address));
                        return data;
                    }

                case "STATUS64":
                    {
                        LogSamples();
                        var reply = Echo(bytes, 60);
                        reply[DeviceCommands.BYTE_SFBITSOFS] = StatusBits;
                        PutBigEndian(reply, DeviceCommands.BYTE_HPTROFS, _dataEnd, 4);
                        PutBigEndian(reply, DeviceCommands.BYTE_INTERVALOFS, _intervalSeconds, 2);
                        PutBigEndian(reply, DeviceCommands.BYTE_PTROFS, _dataEnd, 4);
                        PutBigEndian(reply, DeviceCommands.BYTE_BATVOLTOFS, 3000, 4);
                        return reply;
                    }

                case "NEWREAD64":
                    {
                        // Two leading bytes, then each channel's raw reading as 4 bytes, in the
                        // model's NEWREAD order.
                        var order = LoggerCatalogue.Loggers.FirstOrDefault(l => l.LoggerPID == ModelNumber)?.NEWREADMap ?? new List<int>();
                        var reply = new byte[2 + 4 * order.Count];
                        for (int i = 0; i < order.Count; i++)
                            PutBigEndian(reply, 2 + 4 * i, RawReading(order[i]), 4);
                        return reply;
                    }

                case "GETPHCAL":
                    // Two leading bytes, then the pH calibration the logger holds.
                    return new byte[2].Concat(_phCalibration).ToArray();

                case "CONTROLPHCAL":
                    FollowPHCalibration(bytes[5] == (byte)DeviceCommands.CommandCONTROLPHCAL.PHCAL_ControlType.TYPE_START);
                    return Echo(bytes, 0);

                case "SETPHCAL":
                    // Slope, offset and date in bytes 5 to 12.
                    Array.Copy(bytes, 5, _phCalibration, 0, 8);
                    return Echo(bytes, 0);

                case "SETPHBUFFER":
                    // The buffer (0: pH 7, 1: pH 4, 2: pH 10) in byte 5, its mV, temperature and
                    // pH in bytes 6 to 17.
                    Array.Copy(bytes, 6, _phCalibration, 8 + 12 * Math.Min((int)bytes[5], 2), 12);
                    return Echo(bytes, 0);

                case "WRITE":
                case "WRITE12":
                    {
                        // Address in bytes 5 and 6, data from byte 7 to the end of the packet.
                        int address = UtilityMethods.ExtractInteger(bytes, 5, 2);
                        int length = Math.Max(0, Math.Min(bytes.Length - 7, _memory.Length - address));
                        Array.Copy(bytes, 7, _memory, address, length);
                        if (address == 0 && _memory[1] == (byte)'O')
                        {
                            var tags = HOBOHeaderTag.GetHeaderTagList(_memory.Take(HEADER_SIZE).ToArray());
                            _startType = (Definitions.StartOptions)(HOBOHeaderTag.FindTagInList("TAG_START_TYPE", tags)?.GetBytesAsUnsignedInt8() ?? 0);
                            bool wraps = HOBOHeaderTag.FindTagInList("TAG_WRAP", tags)?.GetBytesAsBoolean() ?? false;
                            // The log takes the form the new header sets from its first record.
                            if (wraps != _wraps)
                                EraseLog();
                            _wraps = wraps;
                        }
                        return Echo(bytes, 0);
                    }

                case "ERASEHEADER":
                    for (int i = 0; i < HEADER_SIZE; i++)
                        _memory[i] = 0xFF;
                    return Echo(bytes, 0);

                case "LAUNCH":
                    // A launched logger logs (interval in bytes 6 and 7, delay in bytes 8 to 10)
                    // and has data not yet read out.
                    _intervalSeconds = Math.Max(1, UtilityMethods.ExtractInteger(bytes, 6, 2));
                    _delaySeconds = Math.Max(0, UtilityMethods.ExtractInteger(bytes, 8, 3));
                    _launchedAt = DateTime.UtcNow;
                    _stoppedAt = null;
                    EraseLog();
                    StatusBits = 0x12;
                    return Echo(bytes, 0);

                case "PASSKEY":
                    {
                        // Setting (mode 0 in byte 5) keeps the key; an empty key unlocks.
                        var key = PasskeyOf(bytes);
                        if (bytes[5] == 0)
                            _passkey = key.Length == 0 ? null : key;
                        return Echo(bytes, 0);
                    }

                case "STOPLGR":
                    LogSamples();
                    if (_launchedAt != null && _stoppedAt == null)
                        _stoppedAt = DateTime.UtcNow;
                    StatusBits = (byte)(StatusBits & ~0x0E);
                    return Echo(bytes, 0);

                case "RADIOV2DFUSTART":
                    // The image size in argument bytes 8 to 11, least significant first.
                    _imageSize = BitConverter.ToInt32(command.ArgumentBytes, 8);
                    _image.Clear();
                    return Echo(bytes, 0);

                case "DFUINITPKT":
                    // The image's CRC in the last two argument bytes, least significant first.
                    _imageCrc = BitConverter.ToUInt16(command.ArgumentBytes, command.ArgumentBytes.Length - 2);
                    return Echo(bytes, 0);

                case "DFUWRITE":
                    _image.AddRange(command.ArgumentBytes);
                    return Echo(bytes, 0);

                case "DFUACTIVATE":
                    RestartOnImage();
                    return Echo(bytes, 0);

                default:
                    return Echo(bytes, 0);
            }
        }

        /// <summary>
        /// The logger restarts, on the image written when it is whole and has the CRC announced,
        /// and its link drops. An image for this logger starts with its firmware version (2 bytes,
        /// most significant first); it has one firmware, whose version the header's interface
        /// firmware tag holds.
        /// </summary>
        private void RestartOnImage()
        {
            var image = _image.ToArray();
            if (image.Length >= 2 && image.Length == _imageSize && UtilityMethods.ComputeCRC16(image) == _imageCrc)
            {
                var memory = _memory;
                HOBOHeaderTag.ReplaceHeaderTagValue(ref memory, HOBOHeaderTag.kTAG_INTERFACE_FW_VERSION, new[] { image[0], image[1] });
            }
            _image.Clear();
            (NorsaFen.Current.GetInstance<IConnector>() as LorraVex.Platform.BLE.Mock.MockNativeBleConnector)?.LinkDropped(this);
        }

        /// <summary>
        /// While a pH calibration runs (from CONTROLPHCAL start to its stop or cancel), the
        /// electrode stands in the buffer that the calibration's current step reads, as a user
        /// moves the probe to the bottle the step asks for: pH 7, then 4, then 10; when it ends,
        /// the probe is back in the pH 7 solution.
        /// </summary>
        private void FollowPHCalibration(bool running)
        {
            Messenger.Current.Unsubscribe<Calibration.pH.PHCalibrationDataMessage>(StandInBuffer);
            if (running)
                Messenger.Current.Subscribe<Calibration.pH.PHCalibrationDataMessage>(StandInBuffer);
            else
                SolutionPH = 7.0;
        }

        private void StandInBuffer(Calibration.pH.PHCalibrationDataMessage message)
        {
            if (message.CalibrationState <= Calibration.pH.CalibrationState.Point2)
                SolutionPH = new[] { 7.0, 4.0, 10.0 }[(int)message.CalibrationState];
        }

        /// <summary>
        /// The raw reading of a channel: mid-scale for a 12-bit thermistor (about 25 °C) on the
        /// first, the electrode's millivolts on a pH logger's second, about 82 lux on an MX2202's
        /// light channel (exponent 2, mantissa 2048: the noise stays within one exponent), mid-scale
        /// for 14 bits on the others.
        /// </summary>
        private int RawReading(int ordinal)
        {
            int noise;
            lock (_randomLock)
                noise = _random.Next(-40, 41);
            if (IsConductivityLogger)
                return ConductivityLoggerReading(ordinal, noise);
            if (ModelNumber == WATER_LEVEL_MODEL)
                return WaterLevelLoggerReading(ordinal, noise);
            if (ordinal == 1)
                return 2048 + noise;
            if (ModelNumber == PH_MODEL)
                return new MVSensor3F().ReverseXferFunction((7.0 - SolutionPH) * LoggerUtilities.NernstSlopePerKelvin * (25.0 + LoggerUtilities.KelvinOffset)) + noise / 8;
            if (ModelNumber == 0x2202)
                return 0x2800 + noise;
            return 8192 + noise;
        }

        /// <summary>
        /// Writes the records logged since the last call, each channel's reading at that moment
        /// packed most significant bit first, then the end-of-file event (the first channel's
        /// width of set bits, the event flag, and event code 15). The log opens with the start
        /// event; a wrapping log opens each block with its block header instead, and one that
        /// does not wrap stops when its memory is full.
        /// </summary>
        private void LogSamples()
        {
            if (_launchedAt == null || !ChannelBits.TryGetValue(ModelNumber, out var bits))
                return;

            double elapsed = AwaitsButton ? -1 : ((_stoppedAt ?? DateTime.UtcNow) - _launchedAt.Value).TotalSeconds - _delaySeconds;
            int recordBits = bits.Sum();
            int flagBits = bits[0];
            int headerBits = (_wraps ? 4 : 1) * (flagBits + EXTENDED_EVENT_BITS);
            // Room is kept for the end-of-file event and the byte the reader reads past it.
            int perBlock = ((_wraps ? BLOCK_SIZE : MEMORY_SIZE - HEADER_SIZE) * 8 - headerBits - flagBits - EVENT_CODE_BITS - 8) / recordBits;
            int count = elapsed < 0 ? 0 : (int)(elapsed / _intervalSeconds) + 1;
            if (!_wraps)
                count = Math.Min(count, perBlock);

            int BlockStart(int block) => _wraps ? BLOCK_SIZE * (1 + block % BLOCKS) * 8 : HEADER_SIZE * 8;
            int RecordBit(int record) => BlockStart(record / perBlock) + headerBits + record % perBlock * recordBits;

            for (int record = _logged; record < count || record == 0; record++)
            {
                if (record % perBlock == 0)
                    StartBlock(record / perBlock, perBlock, flagBits, BlockStart(record / perBlock));
                if (record == count)
                    break;
                int bit = RecordBit(record);
                for (int channel = 0; channel < bits.Length; channel++)
                    bit = PutBits((uint)RawReading(channel + 1), bits[channel], bit);
            }
            _logged = Math.Max(_logged, count);

            int end = count == 0 ? BlockStart(0) + headerBits : RecordBit(count - 1) + recordBits;
            end = PutBits(uint.MaxValue >> (32 - flagBits), flagBits, end);
            end = PutBits(EVENT_END_OF_FILE, EVENT_CODE_BITS, end);
            // The data ends a byte after the event (the reader reads one byte past the bits it
            // takes); a wrapping log's at the end of its last block in use.
            _dataEnd = _wraps ? BLOCK_SIZE * (2 + Math.Min(Math.Max(count - 1, 0) / perBlock, BLOCKS - 1)) : (end + 7) / 8 + 1;
        }

        /// <summary>
        /// Starts the log, or block number `block` of a wrapping log (its space erased first):
        /// the start event, then for a wrapping log the block count, the interval and the end of
        /// the block header.
        /// </summary>
        private void StartBlock(int block, int perBlock, int flagBits, int bit)
        {
            if (_wraps)
                for (int i = bit / 8; i < bit / 8 + BLOCK_SIZE; i++)
                    _memory[i] = 0xFF;
            uint sinceStart = (uint)(block * perBlock * _intervalSeconds);
            bit = PutExtendedEvent(SUB_EVENT_START, (uint)_delaySeconds + sinceStart, sinceStart, flagBits, bit);
            if (!_wraps)
                return;
            bit = PutExtendedEvent(SUB_EVENT_BLOCK_COUNT, 0, (uint)block + 1, flagBits, bit);
            bit = PutExtendedEvent(SUB_EVENT_INTERVAL, 0, (uint)_intervalSeconds, flagBits, bit);
            PutExtendedEvent(SUB_EVENT_BLOCK_HEADER_END, 0, 0, flagBits, bit);
        }

        private int PutExtendedEvent(uint subCode, uint offset, uint data, int flagBits, int bit)
        {
            bit = PutBits(uint.MaxValue >> (32 - flagBits), flagBits, bit);
            bit = PutBits(EVENT_EXTENDED, EVENT_CODE_BITS, bit);
            bit = PutBits(subCode, 8, bit);
            bit = PutBits(8, 4, bit);
            bit = PutBits(offset, 32, bit);
            bit = PutBits(8, 4, bit);
            return PutBits(data, 32, bit);
        }

        /// <summary>
        /// A new log starts on erased memory.
        /// </summary>
        private void EraseLog()
        {
            for (int i = HEADER_SIZE; i < MEMORY_SIZE; i++)
                _memory[i] = 0xFF;
            _logged = 0;
        }

        private int PutBits(uint value, int count, int bit)
        {
            for (int i = count - 1; i >= 0; i--, bit++)
            {
                int mask = 0x80 >> (bit % 8);
                if (((value >> i) & 1) != 0)
                    _memory[bit / 8] |= (byte)mask;
                else
                    _memory[bit / 8] &= (byte)~mask;
            }
            return bit;
        }

        /// <summary>
        /// The key of a PASSKEY command: from byte 6 up to the closing byte.
        /// </summary>
        private static byte[] PasskeyOf(byte[] commandBytes)
        {
            return commandBytes.Skip(6).Take(commandBytes.Length - 7).ToArray();
        }

        /// <summary>
        /// Whether the command authenticates (PASSKEY in mode 1) with a key other than the one
        /// the locked logger keeps.
        /// </summary>
        private bool RefusesKey(DeviceCommands command)
        {
            return command.CommandName == "PASSKEY" && command.CommandBytes[5] == 1
                && _passkey != null && !_passkey.SequenceEqual(PasskeyOf(command.CommandBytes));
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
