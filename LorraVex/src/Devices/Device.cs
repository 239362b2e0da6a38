using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Advertisements;
using LorraVex.Commands;
using LorraVex.Common;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Sensors;
using LorraVex.Utilities;
using static LorraVex.Commands.DeviceCommands;

namespace LorraVex.Devices
{
    /// <summary>
    /// A logger or gateway: its advertisement, its properties and the commands sent to it.
    /// Commands go out through the data stream that the device service of its transport hands
    /// back on connect; a native handle that is itself a data stream (a mock logger) carries its
    /// own link.
    /// </summary>
    public partial class Device : IDevice
    {
        /// <summary>
        /// Largest block one DATAREAD asks for.
        /// </summary>
        private const int READ_BLOCK_SIZE = 2048;

        private readonly ILogger _logger;
        private IDataStream _dataStream;
        private bool _isRecoveryMode;
        private string _serialNumber;
        private short _modelNumber;
        private DeviceType? _deviceType;
        private string _deviceName;

        public Device(ILogger logger, INativeDevice nativeDevice)
        {
            _logger = logger;
            DeviceProperties = new PropertyDictionary();
            DeviceMemory = new DeviceMemory();
            SensorReadings = new List<SensorReading>();
            SensorStatuses = new List<ISensorStatus>();
            UpdateDevice(nativeDevice);
        }

        /// <summary>
        /// A device known only from a data file read off it; it has no link.
        /// </summary>
        public Device(ILogger logger, bool isFromFile)
            : this(logger, null)
        {
            IsFromFile = isFromFile;
        }

        public bool IsFromFile { get; }

        #region Identity and advertisement

        public INativeDevice NativeDevice { get; private set; }

        public string DeviceAddress => NativeDevice?.DeviceAddress;

        public DeviceConnectionType DeviceConnectionType => NativeDevice?.ConnectionType ?? DeviceConnectionType.BLE;

        /// <summary>
        /// From the advertisement; kept from the last one that had it, since a logger in DFU
        /// mode advertises none.
        /// </summary>
        public string SerialNumber
        {
            get => _serialNumber;
            set => _serialNumber = value;
        }

        public short ModelNumber
        {
            get => _modelNumber;
            set => _modelNumber = value;
        }

        public DeviceType DeviceType
        {
            get => _deviceType ?? ModelNumber.GetDeviceType();
            set => _deviceType = value;
        }

        public bool IsGateway => UtilityMethods.IsGateway(ModelNumber.ToString());

        public string DeviceName
        {
            get => _deviceName ?? GetProperty("DeviceName")?.GetPropertyValue()?.AsString ?? UtilityMethods.ModelNameFromNumber(ModelNumber);
            set => _deviceName = value;
        }

        public short Rssi { get; set; }

        public PresenseState PresenceState { get; set; }

        public DateTime StateChangedTime { get; private set; } = DateTime.Now;

        /// <summary>
        /// True while the device is found with no advertisement of its own, as a logger waiting
        /// for new radio firmware is.
        /// </summary>
        public bool IsDFUMode => _isRecoveryMode || (NativeDevice != null && NativeDevice.Advertisement == null);

        public bool IsInRecoveryMode => _isRecoveryMode;

        public bool IsAlarmed => NativeDevice?.Advertisement?.IsAlarmed() ?? false;

        public bool IsLogging => NativeDevice?.Advertisement?.IsLogging() ?? false;

        public bool IsJustPowered => NativeDevice?.Advertisement?.IsJustPowered() ?? false;

        public int GatewayConfigId => NativeDevice?.Advertisement?.GetGatewayConfigId() ?? 0;

        public GATEWAY_NETWORK_TYPE NetworkType
        {
            get
            {
                var entry = GetProperty("NetworkType");
                return entry == null ? GATEWAY_NETWORK_TYPE.NONE : (GATEWAY_NETWORK_TYPE)Convert.ToInt32(entry.GetPropertyValue().Value);
            }
        }

        /// <summary>
        /// The charge the advertisement reports, in percent.
        /// </summary>
        public double BatteryPercentage => NativeDevice?.Advertisement?.BatteryMeasurement() ?? 0;

        /// <summary>
        /// Takes a newer sighting of the device: its handle, advertisement, signal and, while not
        /// connected, the readings it advertises.
        /// </summary>
        public void UpdateDevice(INativeDevice nativeDevice)
        {
            NativeDevice = nativeDevice;
            var advertisement = nativeDevice?.Advertisement;
            if (advertisement == null)
                return;

            if (!string.IsNullOrEmpty(advertisement.SerialNumber()))
                _serialNumber = advertisement.SerialNumber();
            if (advertisement.ModelNumber() != 0)
                _modelNumber = advertisement.ModelNumber();
            Rssi = advertisement.Rssi;
            // While connected the readings come from the logger itself (KeepConnectionAliveOperation).
            if (!IsConnected)
                SensorReadings = advertisement.SensorMeasurements() ?? SensorReadings;

            var presence = GetPresenceState(advertisement);
            if (presence != PresenceState)
                StateChangedTime = DateTime.Now;
            PresenceState = presence;
        }

        private static PresenseState GetPresenceState(Advertisement advertisement)
        {
            if (advertisement.IsLogging())
                return PresenseState.AlreadyLogging;
            if (advertisement.IsAwaitingDelayedStart() || advertisement.IsAwaitingPushButtonStart())
                return PresenseState.ApplicationPossibleLogging;
            if (advertisement.IsNotReadOut())
                return PresenseState.ApplicationNotPossibleLogging;
            return PresenseState.NothingPossibleNotLogging;
        }

        public void SetRecoveryMode(bool isRecoveryMode)
        {
            _isRecoveryMode = isRecoveryMode;
        }

        /// <summary>
        /// The service whose characteristics a connection in this mode uses.
        /// </summary>
        public IBLECharacteristic GetBLEChacteristic(DeviceConnectionMode connectionMode)
        {
            switch (connectionMode)
            {
                case DeviceConnectionMode.RadioDFU:
                    return BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
                case DeviceConnectionMode.SecureRadioDFU:
                    return BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
                default:
                    return BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
        }

        #endregion

        #region State read from the device

        public HEADER_STATE HeaderState { get; set; } = HEADER_STATE.READY_UNKNOWN;

        public DeviceMemory DeviceMemory { get; private set; }

        public uint PrivateKey { get; set; }

        public ushort PICFirmwareVersion { get; set; }

        public ushort RadioFirmwareVersion { get; set; }

        public bool IsCalibrated { get; set; }

        public bool IsLowBattery { get; set; }

        public double BatteryVoltageAtStart { get; set; }

        public ICheckBoxStatus CheckBoxStatus { get; set; }

        public List<SensorReading> SensorReadings { get; set; }

        public List<ISensorStatus> SensorStatuses { get; set; }

        public string ConfigurationTZName { get; set; }

        public int ConfigurationTZOffsetFromUTC { get; set; }

        public bool ConfigurationTZIsDST { get; set; }

        public bool IsDailyCheckEnabled => GetProperty("CheckBoxEnabled")?.GetPropertyValue()?.AsBoolean ?? false;

        public ChkBoxCheckFunction NumberOfDailyCheck => (ChkBoxCheckFunction)(GetProperty("NumDailyChecks")?.GetPropertyValue()?.AsInteger32 ?? 0);

        /// <summary>
        /// The firmware version as major.minor from the version number the header holds,
        /// for example 0x0213 as "2.19".
        /// </summary>
        public string FormattedRevision()
        {
            ushort revision = PICFirmwareVersion;
            var entry = GetProperty("FirmwareRev");
            if (revision == 0 && entry != null)
                revision = entry.GetPropertyValue().AsUnsignedInteger16;
            return $"{revision >> 8}.{revision & 0xFF}";
        }

        public Task<T> GetRawProperty<T>(DeviceRawProperty rawProperty)
        {
            if (_dataStream == null)
                return Task.FromResult(default(T));
            return _dataStream.GetDeviceRawProperty<T>(this, rawProperty);
        }

        public (TimeSpan minDuration, TimeSpan maxDuration) CalculateLoggingDuration(ushort interval, bool isWrap)
        {
            return UtilityMethods.CalculateLoggingDuration(this, interval, isWrap);
        }

        #endregion

        #region Properties

        public PropertyDictionary DeviceProperties { get; private set; }

        public PropertyEntry GetProperty(string propertyName)
        {
            return DeviceProperties.GetProperty(propertyName);
        }

        public void SetProperty(string propertyName, PropertyValue propertyValue)
        {
            DeviceProperties.SetProperty(propertyName, propertyValue);
        }

        public void StoreProperty(PropertyEntry propertyEntry)
        {
            DeviceProperties.StoreProperty(propertyEntry);
        }

        public bool DeleteProperty(string propertyName)
        {
            return DeviceProperties.DeleteProperty(propertyName);
        }

        public PropertyDictionary GetProperties(PROPERTY_CATEGORY category)
        {
            return DeviceProperties.GetProperties(category);
        }

        public int GetPropertyCount()
        {
            return DeviceProperties.Count;
        }

        /// <summary>
        /// Adds the entries of the dictionary that the device does not hold yet.
        /// </summary>
        public void MergeProperties(PropertyDictionary properties)
        {
            DeviceProperties.Merge(properties);
        }

        /// <summary>
        /// Drops the property changes made since the properties were last read or written.
        /// </summary>
        public void Rollback()
        {
            DeviceProperties.Rollback();
        }

        public List<PropertyEntry> GetSensorPropertiesOrdered()
        {
            return UtilityMethods.GetSensorPropertiesOrdered(GetProperties(PROPERTY_CATEGORY.SENSOR));
        }

        #endregion

        #region Connection

        public bool IsConnected { get; private set; }

        public KeepConnectionAliveOperation KeepAliveOperation { get; private set; }

        public SensorInfoOperation SensorInfoOperation { get; private set; }

        /// <summary>
        /// Opens the link in the given mode, with no authentication or property reading; used to
        /// reach a logger's loaders.
        /// </summary>
        public async Task<IDevice> Connect(DeviceConnectionMode connectionMode, CancellationToken token)
        {
            return await OpenLink(connectionMode, token) ? this : null;
        }

        /// <summary>
        /// Opens the link, authenticates with the passkey (loggers) and reads the device's
        /// properties, then keeps the connection alive. Publishes a DeviceConnectionStateChangedMessege
        /// with the outcome, and hands the same message to statusHandler. Returns null on failure.
        /// </summary>
        public async Task<IDevice> Connect(string password, CancellationToken token, Func<ILorraVexMessage, Task> statusHandler = null)
        {
            _logger?.Debug($"Device.Connect: Connecting to {SerialNumber}");
            if (!await OpenLink(DeviceConnectionMode.Normal, token))
            {
                await PublishConnectionState(STATUS_CODES.FAILED, STATUS_CODES.CONNECTION_CLOSED, statusHandler);
                return null;
            }

            try
            {
                if (!IsGateway)
                {
                    var authentication = await new AuthenticateDeviceOperation(_logger).AuthenticateLogger(this, password ?? string.Empty, token);
                    if (authentication != LOGGER_AUTHENTICATION_STATUS.AUTHENTICATED)
                    {
                        _logger?.Error($"Device.Connect: Authentication with {SerialNumber} ended with {authentication}");
                        await CloseLink();
                        await PublishConnectionState(authentication == LOGGER_AUTHENTICATION_STATUS.AUTHENTICATION_FAILED ? STATUS_CODES.AUTHENTICATION_FAILED : STATUS_CODES.FAILED,
                            authentication == LOGGER_AUTHENTICATION_STATUS.AUTHENTICATION_FAILED ? STATUS_CODES.AUTHENTICATION_FAILED : STATUS_CODES.DEVICE_RESPONSE_ERROR,
                            statusHandler);
                        return null;
                    }
                    new DevicePropertiesOperation(_logger).PopulateDeviceWithPropertiesAndHeaderTags(this, token);
                    // The firmware versions in the header just read, as a data file's reader takes them.
                    var tags = HOBO.HOBOHeaderTag.GetHeaderTagList(DeviceMemory.GetHeaderData() ?? Array.Empty<byte>());
                    PICFirmwareVersion = HOBO.HOBOHeaderTag.FindTagInList("TAG_INTERFACE_FW_VERSION", tags)?.GetBytesAsUnsignedInt16() ?? 0;
                    RadioFirmwareVersion = HOBO.HOBOHeaderTag.FindTagInList("TAG_USB_VERSION", tags)?.GetBytesAsUnsignedInt16() ?? 0;
                }
                else
                {
                    await new GatewayPropertiesOperation(_logger).GetProperties(this, token);
                }

                NorsaFen.Current.ConnectedDeviceSerialNumber = SerialNumber;
                KeepAliveOperation = new KeepConnectionAliveOperation(this, _logger, true);
                SensorInfoOperation = new SensorInfoOperation(this, _logger, true);
                await PublishConnectionState(STATUS_CODES.OK, STATUS_CODES.CONNECTED, statusHandler);

                // Status and readings are polled for as long as the link lasts.
                await KeepAliveOperation.StartTask();
                await SensorInfoOperation.StartTask();
                return this;
            }
            catch (OperationCanceledException)
            {
                await CloseLink();
                throw;
            }
            catch (Exception ex)
            {
                _logger?.Error($"Device.Connect: Connecting to {SerialNumber} failed: {ex}");
                await CloseLink();
                await PublishConnectionState(STATUS_CODES.FAILED, STATUS_CODES.DEVICE_RESPONSE_ERROR, statusHandler);
                return null;
            }
        }

        public Task<bool> Disconnect(string message)
        {
            return Disconnect(STATUS_CODES.OK, message);
        }

        /// <summary>
        /// Stops the keep-alive and sensor polling, closes the link and publishes the closed
        /// connection with the given status.
        /// </summary>
        public async Task<bool> Disconnect(STATUS_CODES status = STATUS_CODES.OK, string message = "")
        {
            _logger?.Debug($"Device.Disconnect: {SerialNumber} {status} {message}");
            if (KeepAliveOperation != null)
                await KeepAliveOperation.StopTask();
            if (SensorInfoOperation != null)
                await SensorInfoOperation.StopTask();
            KeepAliveOperation = null;
            SensorInfoOperation = null;

            bool result = await CloseLink();
            if (NorsaFen.Current.ConnectedDeviceSerialNumber == SerialNumber)
                NorsaFen.Current.ConnectedDeviceSerialNumber = null;
            await PublishConnectionState(status, STATUS_CODES.CONNECTION_CLOSED, null);
            return result;
        }

        private async Task<bool> OpenLink(DeviceConnectionMode connectionMode, CancellationToken token)
        {
            if (IsConnected)
                return true;

            _dataStream = NativeDevice?.Ref as IDataStream;
            if (_dataStream == null)
                _dataStream = await NorsaFen.Current.DeviceManager.Connect(this, connectionMode, token);

            IsConnected = _dataStream != null;
            return IsConnected;
        }

        private async Task<bool> CloseLink()
        {
            if (!IsConnected)
                return true;

            IsConnected = false;
            bool result = true;
            if (!(NativeDevice?.Ref is IDataStream))
                result = await NorsaFen.Current.DeviceManager.Disconnect(this);
            _dataStream = null;
            return result;
        }

        private async Task PublishConnectionState(STATUS_CODES status, STATUS_CODES subStatus, Func<ILorraVexMessage, Task> statusHandler)
        {
            var message = new DeviceConnectionStateChangedMessege
            {
                Device = this,
                SerialNumber = SerialNumber,
                Status = status,
                SubStatus = subStatus,
                HasDataToBeRead = DeviceMemory.GetDeviceData()?.Length > 0
            };
            Messenger.Current.Publish(message);
            if (statusHandler != null)
                await statusHandler(message);
        }

        /// <summary>
        /// Sends one command and hands its response back to it to decode. A device that is not
        /// connected answers DEVICE_LOST_LINK without sending.
        /// </summary>
        public Task<CommandResponse> ExecuteCommand<T>(T command, CancellationToken token = default) where T : DeviceCommands
        {
            return ExecuteCommand((IDeviceCommand)command, token);
        }

        public async Task<CommandResponse> ExecuteCommand(IDeviceCommand command, CancellationToken token = default)
        {
            var stream = _dataStream;
            if (!IsConnected || stream == null)
                return new CommandResponse(0) { CommandStatus = STATUS_CODES.DEVICE_LOST_LINK };

            // The SDK's operations wait on commands (.Result), also on the app's main thread: the answer must not need that thread.
            return (CommandResponse)await stream.ExecuteCommand(this, command, token).ConfigureAwait(false);
        }

        /// <summary>
        /// Authenticates, then sets the logger's passkey; an empty one removes it. Once done, its
        /// advertisement shows it locked or unlocked without waiting for the next one.
        /// </summary>
        public bool SetPasskey(string passkey)
        {
            var result = new AuthenticateDeviceOperation(_logger).AuthenticateLogger(this, passkey ?? string.Empty, CancellationToken.None, false).Result;
            if (result == LOGGER_AUTHENTICATION_STATUS.AUTHENTICATED)
                NativeDevice?.Advertisement?.SetPasswordLocked(!string.IsNullOrEmpty(passkey));
            return result == LOGGER_AUTHENTICATION_STATUS.AUTHENTICATED;
        }

        #endregion

        #region Logging and readout

        /// <summary>
        /// A connected logger can be configured or read out once its header is known to be good.
        /// </summary>
        public bool IsLoggerReadyForConfigurationAndReadout()
        {
            return IsConnected && (HeaderState == HEADER_STATE.READY || HeaderState == HEADER_STATE.VALID_HEADER || HeaderState == HEADER_STATE.HEADER_TAG_VALID || HeaderState == HEADER_STATE.ERASED_HEADER);
        }

        public Task<ConfigurationProgressStatus> ConfigureDevice(PropertyDictionary properties = null)
        {
            if (IsGateway)
                return ConfigureGatewayOperation.Instance.ConfigureMXGateway(this, CancellationToken.None);
            return new ConfigureDeviceOperation().ConfigureDevice(_logger, this, properties ?? DeviceProperties);
        }

        public Task<ConfigurationProgressStatus> SetEthernetConfigForCxGateway(CancellationToken token)
        {
            return ConfigureGatewayOperation.Instance.SetEthernetConfigForCxGateway(this, token);
        }

        public Task<ConfigurationProgressStatus> ExecuteNetworkTestCommandForEthernet(CancellationToken token)
        {
            return ConfigureGatewayOperation.Instance.ExecuteNetworkTestCommandForEthernet(this, token);
        }

        /// <summary>
        /// Stops a running log with STOPLGR.
        /// </summary>
        public async Task<bool> StopLogging()
        {
            var response = await ExecuteCommand(new CommandSTOPLGR(_logger), CancellationToken.None);
            return response.CommandStatus == STATUS_CODES.SUCCESS;
        }

        /// <summary>
        /// Reads the header and the data the logger has written after it (up to its data
        /// pointer, as STATUS64 reports it) into DeviceMemory.
        /// </summary>
        public async Task<bool> OffloadDeviceMemory(CancellationToken token)
        {
            var status = new CommandSTATUS64(_logger);
            var response = await ExecuteCommand(status, token);
            if (response.CommandStatus != STATUS_CODES.SUCCESS)
                return false;
            return await ReadDeviceMemory(status.DataFilePointer, token);
        }

        /// <summary>
        /// Reads the whole memory, whatever the header says; used when the header is corrupt.
        /// </summary>
        public Task<bool> ForceOffloadDeviceMemory(CancellationToken token)
        {
            int deviceSize = GetProperty("DeviceSize")?.GetPropertyValue()?.AsInteger32 ?? 0;
            return ReadDeviceMemory((uint)deviceSize, token);
        }

        /// <summary>
        /// Reads the memory from address 0 up to endAddress: the header region (up to
        /// StartOfData) becomes the stored header and the rest the logged data, so the pair is
        /// the memory image a data file holds.
        /// </summary>
        private async Task<bool> ReadDeviceMemory(uint endAddress, CancellationToken token)
        {
            int start = GetProperty("StartOfData")?.GetPropertyValue()?.AsInteger32 ?? DeviceMemory.GetHeaderData()?.Length ?? 0;
            endAddress = Math.Max(endAddress, (uint)start);
            var image = new List<byte>();
            for (int address = 0; address < endAddress; address += READ_BLOCK_SIZE)
            {
                token.ThrowIfCancellationRequested();
                int size = (int)Math.Min(READ_BLOCK_SIZE, endAddress - address);
                var response = await ExecuteCommand(new CommandDATAREAD(_logger, address, size), token);
                if (response.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Error($"Device.ReadDeviceMemory: DATAREAD at {address} failed with {response.CommandStatus}");
                    return false;
                }
                image.AddRange(response.ResponseData.Take(Math.Min(size, response.ResponseLength)));
            }
            DeviceMemory.StoreNewHeader(image.Take(start).ToArray());
            DeviceMemory.StoreDeviceData(image.Skip(start).ToArray());
            return true;
        }

        #endregion
    }
}
