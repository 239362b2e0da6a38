/*
 * Tracks discovered devices in a dictionary keyed by device address, fed by batches of
 * advertisements from the dispatcher. Scanning, connecting and disconnecting are delegated to the
 * IDeviceService instances resolved at construction. Connect stops all scanning and restarts it
 * whenever the connection yields null or throws. Each advertisement batch is processed on a pool
 * thread under thisLock. In reboot mode, only addresses from the last StartScanning list that are
 * already known are refreshed and raised through DFUModeDeviceFound. Otherwise, new devices are
 * added, known ones refreshed, and all of them published in one DeviceDataChangeMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;
using LorraVex.Advertisements;
using System.Threading;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Platform.BLE;
using LorraVex.Logs;

namespace LorraVex.Devices.Manager
{
    /// <summary>
    /// Device manager class to manage Device Scan.
    /// </summary>
    public class DeviceManager : IDeviceManager
    {
        /// <summary>
        /// Keys are DeviceAddress values; values are the Device objects created when an address is
        /// first seen.
        /// </summary>
        internal Dictionary<string, IDevice> discoveredDevices;
        private readonly List<IDeviceService> deviceServices;

        protected readonly ILogger _logger;

        public ScanningMode ScanningMode { get; set; }

        /// <summary>
        /// Set by StartScanning and cleared by StopScanning. It is read only in the reboot branch
        /// of the advertisement handler.
        /// </summary>
        private string[] _addresses;

        public event EventHandler<IDevice> DFUModeDeviceFound;

        /// <summary>
        /// Guards discoveredDevices in the advertisement handler, RetrieveDeviceReps,
        /// RemoveDeviceFromList and FindBySerialNumber. Find and Connect do not take it.
        /// </summary>
        private Object thisLock = new Object();

        public AdvertisementDispatcher dispatcher { get; }

        public DeviceManager(AdvertisementDispatcher dispatcher,  ILogger logger)
        {

            this.dispatcher = dispatcher;

            // Services are resolved once, so instances registered later are not used.
            deviceServices = NorsaFen.Current.GetAllInstances<IDeviceService>().ToList();

            _logger = logger;
            this.ScanningMode = ScanningMode.ANY;
            
            _logger.Debug($"Constructor: ScanningMode is {this.ScanningMode.ToString()}");
            discoveredDevices = new Dictionary<string, IDevice>();
            // Subscribing here means advertisements can arrive as soon as construction finishes,
            // so the dictionary is created first.
            dispatcher.AdvertisementDispatcherHandler += AdvertisementHandler;

            NorsaFen.Current.Subscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);

        }

        private void DeviceConnectionStateChanged_Handler(DeviceConnectionStateChangedMessege obj)
        {
            
        }

        public bool IsScanning
        {
            // True when at least one service reports scanning, whatever ScanningMode is set.
            get => deviceServices.Any(d => d.IsScanning);
        }

        /// <summary>
        /// Returns the first service whose ScanningMode matches the connection type, or null for
        /// other types or no match. A null here makes the call in Connect or Disconnect throw
        /// NullReferenceException.
        /// </summary>
        private IDeviceService GetDeviceServiceFor(DeviceConnectionType connectionType)
        {
            switch(connectionType)
            {
                case DeviceConnectionType.BLE:
                    return deviceServices.FirstOrDefault(s => s.ScanningMode == ScanningMode.BLE);

                case DeviceConnectionType.USB:
                    return deviceServices.FirstOrDefault(s => s.ScanningMode == ScanningMode.USB);

                case DeviceConnectionType.WIFI:
                    return deviceServices.FirstOrDefault(s => s.ScanningMode == ScanningMode.WIFI);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Takes effect on the next StartScanning call; scans already running are not changed.
        /// </summary>
        public void SetScanningMode(ScanningMode scanningMode)
        {
            this.ScanningMode = scanningMode;
        }

        public Task<IDataStream> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken cancellationToken)
        {
            // Runs on a pool thread. Every exit path except success with a non-null stream
            // restarts scanning with no address filter.
            return Task.Run<IDataStream>(async () => {
                try
                {
                    StopScanning();
                    var deviceService = GetDeviceServiceFor(device.DeviceConnectionType);
                    var result = await deviceService.Connect(device, connectionMode ,cancellationToken);
                    // A 100 ms pause follows each connection attempt before scanning may be
                    // restarted.
                    await Task.Delay(100);
                    if (result == null)
                        StartScanning(null);

                    return result;
                }
                catch (OperationCanceledException ex)
                {
                    _logger.Debug("AndroidBLEDeviceService.Connect: Exception: Operation Cancelled" + ex.Message);
                    StartScanning(null);
                    // Cancellation is rethrown to the caller, after scanning has been restarted.
                    throw ex;
                }
                catch (Exception ex)
                {
                    _logger.Debug("Connect: Caught exception " + ex.Message);
                    StartScanning(null);
                    // Any other failure, including a missing service, is swallowed and reported as
                    // a null stream.
                    return null;
                }
            } 
            );
        }

        public Task<bool> Disconnect(IDevice device)
        {
            var deviceService = GetDeviceServiceFor(device.DeviceConnectionType);
            return deviceService.Disconnect(device);
        }

        public IEnumerable<IDevice> Find(Func<IDevice, bool> predicate)
        {
            // Filters lazily, so the predicate runs when the result is enumerated, outside
            // thisLock.
            return discoveredDevices.Values.Where(s => predicate(s));
        }

        #region AdvertisementHandler (Args)
        void AdvertisementHandler(object sender, List<INativeDevice> newAdvs)
        {
            // The handler returns at once; the batch is processed later on a pool thread, and
            // thisLock runs batches one at a time.
            Task.Run(async () => {
                lock (thisLock)
                {
                    var newDevicesLock = new object();
                    List<IDevice> newDevices = new List<IDevice>();

                    foreach (var device in newAdvs)
                    {
                        if (device != null)
                        {
                            INativeDevice recentNativeDevice = device;
                            _logger.Debug(string.Format("DeviceDiscoveredImpl: {0} IsBootLoadingOn {1}", recentNativeDevice.SerialNumber, NorsaFen.Current.IsRebooting));
                            if (NorsaFen.Current.IsRebooting)
                            {
                                _logger.Debug("DeviceDiscoveredImpl: DFU Mode ON " + recentNativeDevice.SerialNumber + " finding the device object in collection");
                                
                                // In reboot mode a device is handled only if its address was in
                                // the last StartScanning list and is already in the dictionary.
                                // Other advertisements are dropped.
                                if (_addresses != null && _addresses.Any(e=>e==recentNativeDevice.DeviceAddress) && discoveredDevices.ContainsKey(recentNativeDevice.DeviceAddress))
                                {
                                    _logger.Debug("DeviceDiscoveredImpl: DFU Mode ON " + recentNativeDevice.SerialNumber + " | " + recentNativeDevice.DeviceAddress + " found device object");
                                    // The native reference of the cached object is replaced, so
                                    // the same IDevice instance is handed to DFUModeDeviceFound.
                                    var cachedDevice = discoveredDevices.Values.First(e => e.DeviceAddress == recentNativeDevice.DeviceAddress);
                                    (cachedDevice.NativeDevice as NativeDevice).UpdateReference(recentNativeDevice.Ref, recentNativeDevice.Advertisement, recentNativeDevice.ConnectionType);
                                    DFUModeDeviceFound.Invoke(this, cachedDevice);
                                }
                            }
                            else
                            {

                                //  device does not exist in the collection
                                if (!discoveredDevices.ContainsKey(recentNativeDevice.DeviceAddress))
                                {
                                    Device telnotroDevice = new Device(_logger, recentNativeDevice);

                                    // Address is the key, so repeated advertisements from one
                                    // address update the same entry.
                                    discoveredDevices.Add(recentNativeDevice.DeviceAddress, telnotroDevice);

                                    _logger.Debug($"DeviceDiscoveredImpl: Added serial number {recentNativeDevice.SerialNumber} & {telnotroDevice.NativeDevice.Advertisement.PacketRevision()}to the collection");

                                    lock (newDevicesLock)
                                    {
                                        newDevices.Add(telnotroDevice);
                                    }
                                }
                                else // device was already existing in the collection
                                {
                                    IDevice cachedDevice;
                                    discoveredDevices.TryGetValue(recentNativeDevice.DeviceAddress, out cachedDevice);

                                    if (cachedDevice != null)
                                    {
                                        // Devices in DFU mode are neither updated nor republished
                                        // while reboot mode is off.
                                        if (cachedDevice.IsDFUMode)
                                        {
                                            _logger.Debug("DeviceManager.DeviceDiscoveredImpl : Ignored some of the advertisements which are escaped from the isBootloading flag of NorsaFen because of the lock on the code and multiple frequent advertisements.");
                                            continue;
                                        }
                                        (cachedDevice as Device).UpdateDevice(recentNativeDevice);
                                        _logger.Debug($"DeviceDiscoveredImpl: Serial number {recentNativeDevice.SerialNumber} & {recentNativeDevice.Advertisement.PacketRevision()} updated in the collection");
                                        lock (newDevicesLock)
                                        {
                                            newDevices.Add(cachedDevice);
                                        }
                                    }
                                    else
                                        _logger.Error("DeviceDiscoveredImpl: Serial number " + recentNativeDevice.SerialNumber + " not found in the collection");
                                    
                                    cachedDevice = null;
                                }
                                _logger.Verbose(string.Format("DeviceDiscoveredImpl: There are {0} entries in the collection", discoveredDevices.Count));
                            }
                        }
                        else
                        {
                            _logger.Debug("DeviceDiscoveredImpl: Object received was not an instance of BLEDeviceRep - ignored");
                            continue;
                        }

                    }
                    // At most one message is published per batch, and none when nothing was added
                    // or updated.
                    if (newDevices.Any())
                    {
                        Messenger.Current.Publish(new DeviceDataChangeMessage { DiscoveredDevices = newDevices });
                    }
                }
            }
            );
        }
        #endregion

        /// <summary>
        /// Helper method to discover devices-calls sub methods to set attributes for discovery
        /// </summary>
        /// <param name="addresses">device addresses to scan for</param>
        public void StartScanning(string[] addresses)
        {
            // Runs on a pool thread, so the call returns before any service has started.
            Task.Run(()=> { 
            try
            {
                _addresses = addresses;

                var scanningServices = deviceServices;
                
                // With ANY, every service scans; otherwise only services whose mode equals
                // ScanningMode do.
                if (ScanningMode != ScanningMode.ANY)
                    scanningServices = deviceServices.Where(s => s.ScanningMode == ScanningMode).ToList();

                scanningServices.ForEach(s => s.StartScanning(addresses));

                    StatsManager.Shared.SetStartTimeToNow();
            }
            catch (BLE_READY_EXCEPTION exception)
            {
                // A BLE-not-ready failure is logged and otherwise ignored; the stats start time is
                // then not reset.
                _logger.Debug("StartDeviceDiscovery: Caught BLE not ready exception");
            }
            });
        }

        /// <summary>
        /// Synchronous. Every service is stopped regardless of ScanningMode, and the reboot address
        /// filter is cleared.
        /// </summary>
        public void StopScanning()
        {
            _addresses = null;
            deviceServices.ForEach(s=>s.StopScanning());
        }

        /// <summary>
        /// Helper for Device Discovery, returns list of devices that have been discovered
        /// </summary>
        public List<IDevice> RetrieveDeviceReps()
        {
            lock (thisLock)
            {
                // Returns a copy taken under the lock, so later changes to the dictionary do not
                // affect it.
                return this.discoveredDevices.Values.ToList();
            }
        }

        /// <summary>
        /// To remove any device from the free collection of device reps
        /// </summary>
        /// <param name="telnotroDevice"></param>
        public bool RemoveDeviceFromList(IDevice telnotroDevice)
        {
            lock (thisLock)
            {

                // Removes by DeviceAddress and returns false when that address is not present.
                return this.discoveredDevices.Remove(telnotroDevice.DeviceAddress);
            }
        }

        private object RetrieveDeviceHandle(string deviceAddress)
        {
            foreach (NativeDevice rep in discoveredDevices.Values)
            {
                if (rep.DeviceAddress.Equals(deviceAddress))
                    return rep.Ref;
            }
            return null;
        }

        public IDevice FindBySerialNumber(string serialNumber)
        {
            lock (thisLock)
            {
                // Returns the first match by SerialNumber, or null when none matches.
                return discoveredDevices.Values.FirstOrDefault(c => c.SerialNumber.Equals(serialNumber));
            }
        }
    }
}
