/*
 * Simulates a BLE scanner with no radio. It keeps a pool of randomly created mock devices and,
 * driven by timers, sends randomly chosen ones with random RSSI values into the
 * AdvertisementDispatcher at between 10 and 29 advertisements per second. A separate one-shot
 * timer, rearmed after every pass, turns the recent entries of the public _index dictionary into
 * NativeDevice objects and raises DevicesDiscovered with each non-empty batch. The constructor
 * starts both the advertisement timer and scanning, so callers need not start either.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Advertisements;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Utilities;
using Timer = System.Threading.Timer;

namespace LorraVex.Platform.BLE.Mock
{
    public class MockNativeBleImplementation : IScanner
    {
        private const int MaximumAdvertisementPerSecond = 30;
        private const int MinimumAdvertisementPerSecond = 10;

        /// <summary>
        /// Default of 50, replaced in the constructor by the configured number of mock devices; it
        /// sizes the pool and bounds the random device pick.
        /// </summary>
        private readonly int DeviceCount = 50;
        private readonly Random _random;
        private readonly List<MockNativeBleDevice> _availableDevice;

        private System.Threading.Timer scanTimer;
        private System.Threading.Timer scanIntervalTimer;
        private System.Threading.Timer advTimer;

        /// <summary>
        /// Static, so every instance shares one logger and the most recently constructed instance's
        /// logger is the one in use.
        /// </summary>
        public static ILogger _logger;
        private AdvertisementDispatcher _dispatcher;

        public bool IsScanning { get; private set; } = false;

        #region implement IScanner interface

        public event EventHandler<EventArgs> BLEStateChanged;
        public event EventHandler<EventArgs> DeviceDiscovered;
        public event EventHandler<List<INativeDevice>> DevicesDiscovered;
        #endregion
        private bool BluetoothInitialized { get; set; }

        public IConnector NativeConnector { get; set; }

        public bool IsBLEEnabled => true;

        object advIndexLock = new object();
        /// <summary>
        /// Keyed by device address and holding one AdvertisementIndex per device; writes in this
        /// class take advIndexLock.
        /// </summary>
        public Dictionary<string, AdvertisementIndex> _index = new Dictionary<string, AdvertisementIndex>();

        public MockNativeBleImplementation(
            AdvertisementDispatcher dispatcher,
            ILogger logger,
            INordeTorService nordeTorService)
        {
            _logger = logger;
            _random = new Random();

            _dispatcher = dispatcher;
            DeviceCount = nordeTorService.NumberOfMockDevices;
            _availableDevice = new List<MockNativeBleDevice>();
            NativeConnector = NorsaFen.Current.GetInstance<IConnector>();

            // A period of 0 makes this a one-shot timer that fires after 1 second;
            // SendAdvertisements rearms it in its finally block, so the next pass starts 1 second
            // after the previous one finishes, even if it threw.
            advTimer = new Timer(SendAdvertisements, null, 1000, 0);
            BluetoothInitialized = true;
            StartScanning(null);
        }

        public IConnector GetNativeConnector()
        {
            return NativeConnector;
        }

        private void SendAdvertisements(object _)
        {
            Task.Run(() =>
            {
                try
                {
                    List<INativeDevice> devices = new List<INativeDevice>();
                    // Takes a snapshot list of non-null, recent entries so the loop does not
                    // enumerate the dictionary while it changes.
                    var ready = _index.Values.Where(s => s?.IsRecent ?? false).ToList();

                    for (int i = 0; i < ready.Count(); i++)
                    {
                        AdvertisementIndex item = ready[i];

                        // While rebooting, each entry is reported as a bare NativeDevice with no
                        // advertisement or address, skipping all validation.
                        if (NorsaFen.Current.IsRebooting)
                        {
                            NativeDevice nd = new NativeDevice(item.Ref, null, DeviceConnectionType.BLE, null);
                            devices.Add(nd);
                            continue;
                        }

                        Advertisement advertisement = new Advertisement(item.advData, item.Rssi, item.IsRecovering);

                        // An entry passes if its parsed advertisement is valid with a non-empty
                        // serial number, or if it is in recovery mode regardless of its data.
                        if ((advertisement != null && advertisement.IsValidAdvertisement && advertisement.SerialNumber() != null && advertisement.SerialNumber().Length > 0) || item.IsRecovering)
                        {
                            _logger.Debug(string.Format("OnAdvertisedDevice: Peripheral is an Telnotro device, serial # = {0}, model # = {1} ", advertisement.SerialNumber(), advertisement.ModelNumber()));
                            // Only supported model numbers are added to the batch; unsupported
                            // ones are just logged with their raw data in hex.
                            if (UtilityMethods.SupportedModelNumber(advertisement.ModelNumber()))
                            {
                                _logger.Debug("OnAdvertisedDevice: Telnotro supported device - sending it to DeviceManager via event");
                                {
                                    NativeDevice nd = new NativeDevice(item.Ref, advertisement, DeviceConnectionType.BLE, item.DeviceAddress);
                                    devices.Add(nd);
                                }
                            }
                            else
                                _logger.Debug("OnAdvertisedDevice: Telnotro device serial # = " + advertisement.SerialNumber() + ", model number is not supported <" + UtilityMethods.ByteArrayToHexString(item.advData) + "> ");

                        }
                        else
                        {
                            _logger.Debug("OnAdvertisedDevice: Telnotro device advertising data error");
                            continue;
                        }
                    }

                    // The event fires only when at least one device was collected.
                    if (devices.Any())
                    {
                        DevicesDiscovered(this, devices);
                    }
                }
                catch (Exception eb)
                {

                }
                finally
                {
                    advTimer.Change(1000, 0);
                }
            });
        }

        public void EnableBLE()
        {
            BluetoothInitialized = true;
        }

        private void RestartBLEScan(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (IsScanning)
            {
                _logger.Debug("AndroidNativeBLEImplementation: Scanning Restarted");
                StopScanning();
                StartScanning(null);
            }
            else
                _logger.Debug("AndroidNativeBLEImplementation: BLE Restart timer Executed, havent restarted the scanning");
        }

        /// <summary>
        /// Picks a random pool index from 0 to DeviceCount - 1 (0 to 49 with 50 devices) and a
        /// random RSSI from -99 to -56, since Random.Next excludes its upper bound.
        /// </summary>
        public void OnMockAdvertisement(object _)
        {
            Task.Run(async () =>
            {
                MockNativeBleDevice advertisement = _availableDevice.ElementAt(_random.Next(DeviceCount));

                await _dispatcher.RegisterNewAdvertisement(
                    advertisement,
                    advertisement.DeviceAddress,
                    string.Empty,
                    advertisement.AdvertisementData,
                    DeviceConnectionType.BLE,
                    (short)_random.Next(-99, -55));
            });
        }

        private void OnAdvertisedDevice(MockNativeBleDevice device, byte[] rawData, short rssi, bool isRecoveryMode = false)
        {
            Task.Run(async () =>
            {
                lock (advIndexLock)
                {
                    //for the FileTransfer mock session, we wont have advertisement data yet
                    if (!NorsaFen.Current.IsRebooting && rawData != null && rawData.Length >= 7)
                    {
                        byte[] modelNumber = new byte[2];
                        Buffer.BlockCopy(rawData, 5, modelNumber, 0, 2);
                        Int16 iModelNumber = System.BitConverter.ToInt16(modelNumber, 0);
                        if (!UtilityMethods.SupportedModelNumber(iModelNumber))
                            return;
                    }
                    if (_index.ContainsKey(device.DeviceAddress))
                    {
                        AdvertisementIndex indexEntry = _index[device.DeviceAddress];
                        if (indexEntry.IsRecent)
                            return;

                        indexEntry.Refresh(device, rawData, rssi, isRecoveryMode);
                    }
                    else
                    {
                        var address = device.DeviceAddress;

                        var advertisment = new AdvertisementIndex(device, address, rawData, DeviceConnectionType.BLE, isRecoveryMode, rssi);

                        if (!string.IsNullOrEmpty(address) && advertisment != null)
                            _index.Add(address, advertisment);
                    }
                }
            });
        }

        /// <summary>
        /// Each call appends another DeviceCount random devices to the pool on a background task,
        /// then creates the once-per-second scan timer.
        /// </summary>
        public void StartScanning(string filter)
        {
            Task.Run(() =>
            {
                for (int i = 0; i < DeviceCount; i++)
                {
                    _availableDevice.Add(MockNativeBleDevice.CreateRandomDevice());
                }

                // Fires first after 1 ms, then every 1000 ms.
                scanTimer = new Timer(AdvertiseDevice, 0, 1, (int)TimeSpan.FromSeconds(1).TotalMilliseconds);

            });
        }

        private void AdvertiseDevice(object _)
        {
            Task.Run(() =>
            {
                // Each second the previous rate timer is disposed and replaced, so only one rate
                // timer is active at a time.
                if (scanIntervalTimer != null)
                    scanIntervalTimer.Dispose();
                int ads = _random.Next(MinimumAdvertisementPerSecond, MaximumAdvertisementPerSecond);
                // The period is integer milliseconds of 1000 / ads; for example ads = 20 gives 50
                // ms (20 advertisements a second) and ads = 29 gives 34 ms.
                scanIntervalTimer = new Timer(OnMockAdvertisement, 0, 0, (int)TimeSpan.FromSeconds(1).TotalMilliseconds / ads);
            });

        }

        /// <summary>
        /// Only the scan and rate timers stop; advTimer keeps firing, and the device pool is kept.
        /// </summary>
        public void StopScanning()
        {
            scanTimer.Dispose();
            scanIntervalTimer.Dispose();
        }

        /// <summary>
        /// Returns the flag set by the constructor and EnableBLE.
        /// </summary>
        public async Task<bool> CommSystemInitialized()
        {

            return BluetoothInitialized;
        }

        public async Task<IDevice> OpenDevice(IDevice telnotroDevice, INativeDevice deviceRepresentative, IBLECharacteristic features, System.Threading.CancellationToken token)
        {
            return null;
        }

        /// <summary>
        /// After the device disconnects, scanning restarts, which also grows the device pool by
        /// another DeviceCount devices.
        /// </summary>
        public async Task<bool> CloseDevice(IDevice device)
        {
            _logger.Debug("MNBLE.CloseDevice: Started - invoking Device.CloseDevice");
            bool success = await device.Disconnect();

            StartScanning(null);
            return success;
        }

        protected virtual void OnDeviceDiscovered(EventArgs e)
        {
            // Null-conditional invoke, so raising with no subscribers does nothing.
            DeviceDiscovered?.Invoke(this, e);
        }

        protected virtual void OnBLEStateChanges(EventArgs e)
        {
            BLEStateChanged?.Invoke(this, e);
        }
    }
}
