/*
 * Scans for Bluetooth LE advertisements through two paths, the legacy adapter callback (OnLeScan)
 * and the newer scanner callback (OnScanResult). It pulls out the manufacturer data for one
 * company id and forwards each accepted advertisement to the AdvertisementDispatcher. Scanning
 * starts in the constructor when Bluetooth is already on, or later when the mediator reports the
 * On state. The public StartScanning limits starts to three per 30-second window, then starts both
 * native scans and arms a two-minute timer that stops and restarts scanning. StopScanning clears
 * the start request, stops both scans and disposes the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.OS;
using LorraVex.Advertisements;
using Logger = LorraVex.Logs.ILogger;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Platform.Devices;
using System.Threading.Tasks;
using LorraVex.Devices;
using System.Threading;
using LorraVex.Utilities;

namespace LorraVex.Droid.BLE
{
    /// <summary>
    /// The instance is both its own ScanCallback and its own legacy LE callback, so it receives
    /// results from both scan APIs.
    /// </summary>
    public class AndroidBLEScanner : ScanCallback, IScanner, BluetoothAdapter.ILeScanCallback

    {
        /// <summary>
        /// Restart timer period in milliseconds (two minutes); each elapse stops and restarts
        /// scanning, but only while IsScanning is true.
        /// </summary>
        private const int BLE_SCAN_RESTART_TIME = 120000;
        private readonly AndroidBLEMediator _androidBLEMediator;
        /// <summary>
        /// The field is static, so each constructed scanner replaces the logger that every instance
        /// writes to.
        /// </summary>
        public static Logger _logger;

        private readonly AdvertisementDispatcher _dispatcher;
        private ScanCallback scanCallback;

        /// <summary>
        /// Together with the next constant, this caps scan starts at three within any 30000 ms
        /// window; see StartScanning(string).
        /// </summary>
        private static readonly int MAX_NUMBER_OF_SCANNING_ATTEMPT = 3;
        private static readonly int EXCESSIVE_SCANNING_PERIOD_MS = 30000;
        
        private static ushort ONSET_COMPANY_ID = 0xc5;

        public event EventHandler<EventArgs> BLEStateChanged;
        public event EventHandler<EventArgs> DeviceDiscovered;
        public event EventHandler<List<INativeDevice>> DevicesDiscovered;
        /// <summary>
        /// Set by each public start request and cleared by StopScanning; OnBluetoothStateChanged
        /// restarts scanning only while this is set.
        /// </summary>
        private bool _isStartScanningRequested = false;
        private System.Timers.Timer restartTimer;

        private bool BluetoothInitialized { get; set; }
        public bool IsScanning { get; private set; }
        public IConnector NativeConnector { get; set; }

        public IConnector GetNativeConnector()
        {
            return NativeConnector;
        }

        public bool IsBLEEnabled
        {
            get
            {
                var adapter = BluetoothAdapter.DefaultAdapter;
                if (adapter == null)
                {
                    return false;
                }

                return adapter.IsEnabled;
            }
        }

        public void EnableBLE()
        {
            if (_androidBLEMediator.BLEAdapter != null && _androidBLEMediator.BLEAdapter.IsEnabled)
            {
                return;
            }
            _androidBLEMediator.BLEAdapter.Enable();
            BluetoothInitialized = true;
        }

        /// <summary>
        /// Start times of recent scans, oldest first; entries older than the 30-second window are
        /// removed before each new entry is added.
        /// </summary>
        private Queue<DateTime> lastScanTimes = new Queue<DateTime>();
        /// <summary>
        /// Lets only one throttled start wait at a time; the waiter releases it in finally, even
        /// when its wait is cancelled.
        /// </summary>
        private SemaphoreSlim waitLock = new SemaphoreSlim(1,1);
        private Task waitForScanTask;
        /// <summary>
        /// The next throttled start request cancels this token, so only the newest waiting request
        /// goes on to scan.
        /// </summary>
        private CancellationTokenSource waitCancellationToken;

        public AndroidBLEScanner(AdvertisementDispatcher dispatcher, AndroidBLEMediator androidBLEMediator, Logger logger)
        {
            _logger = logger;
            _androidBLEMediator = androidBLEMediator;
            _dispatcher = dispatcher;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // On Lollipop and later the instance is its own scan callback; on older versions
                // scanCallback stays null.
                scanCallback = this;
            }
            else
            {
                _logger.Error("AndroidNativeBLEImplementation: Android device not supported");
            }

            NativeConnector = NorsaFen.Current.GetInstance<IConnector>("");

            // If Bluetooth is off at construction time, scanning starts once Bluetooth is turned on.
            _androidBLEMediator.BluetoothStateChanged += OnBluetoothStateChanged;
            if (!_androidBLEMediator.BLEAdapter.IsEnabled)
            {
                _logger.Error("AndroidNativeBLEImplementation: Bluetooth is not enabled.");
                _isStartScanningRequested = true;
                return;
            }
            BluetoothInitialized = true;
            // The named null filter selects the public string overload, so this first start also
            // goes through the throttle.
            StartScanning(filter: null);
        }

        private void OnBluetoothStateChanged(object sender, BLEState bleState)
        {
            // Every state except On is ignored, and nothing happens once StopScanning has cleared
            // the request.
            if (_isStartScanningRequested && bleState == BLEState.On)
            {
                _logger.Information("AndroidNativeBLEImplementation: Started scanning when bluetooth state changes");
                StartScanning(filter: null);
            }
        }

        private void RestartBLEScan(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread; the restart goes through StartScanning(string), so it counts
            // toward the three-start limit and replaces this timer.
            if (IsScanning)
            {
                _logger.Debug("AndroidNativeBLEImplementation: Scanning Restarted");
                StopScanning();
                StartScanning(filter: null);
            }
            else
            {
                _logger.Debug("AndroidNativeBLEImplementation: BLE Restart timer Executed, havent restarted the scanning");
            }
        }

        public override void OnScanFailed(ScanFailure errorCode)
        {
            base.OnScanFailed(errorCode);
        }

        public override void OnScanResult(ScanCallbackType callbackType, ScanResult result)
        {
            base.OnScanResult(callbackType, result);
            // Work moves to a pool thread so the callback returns at once; results without a scan
            // record are dropped.
            Task.Run(async () =>
            {
                if (result == null || result.ScanRecord == null)
                {
                    return;
                }

                // During a reboot the device is forwarded with null raw data; otherwise only the
                // manufacturer-specific data for the company id is passed on.
                if (NorsaFen.Current.IsRebooting)
                {
                    OnAdvertisedDevice(result.Device, result.Device.Name, null, (short)result.Rssi);
                }
                else
                {
                    var rssi = result.Rssi;
                    var data = result.ScanRecord.GetManufacturerSpecificData(ONSET_COMPANY_ID);
                    OnAdvertisedDevice(result.Device, result.Device.Name, data, (short)rssi);
                }
            });
        }

        private void OnAdvertisedDevice(BluetoothDevice device, string deviceName, byte[] rawData, short rssi)
        {
            _dispatcher.RegisterNewAdvertisement(device, device.Address, deviceName, rawData, DeviceConnectionType.BLE, rssi, false);
        }

        public override void OnBatchScanResults(IList<ScanResult> results)
        {
            base.OnBatchScanResults(results);
        }

        public void OnLeScan(BluetoothDevice device, int rssi, byte[] scanRecord)
        {
            Task.Run(async () =>
            {
                // Trailing zero padding is removed first, so the length check and the offsets
                // below apply only to the meaningful bytes.
                scanRecord = scanRecord.Reverse().SkipWhile(data => data == 0).Reverse().ToArray();

                // Records shorter than 25 bytes after trimming are dropped, because they can't
                // hold the layout read below.
                if (scanRecord.Count() < 25)
                {
                    return;
                }

                // The byte at index 8 must equal the company id constant.
                var byte9 = scanRecord[8];
                if (byte9 != ONSET_COMPANY_ID)
                {
                    return;
                }

                var magicByteIndex = 10;
                var byte10 = scanRecord[10];
                // Only the two listed values are accepted at index 10.
                if (byte10 != 0x0B && byte10 != 0x0C)
                {
                    return;
                }

                // Drops the first 10 bytes, so the byte at index 10 becomes index 0 of the
                // payload.
                scanRecord = scanRecord.Skip(magicByteIndex).ToArray();

                // scan record 21 bytes + 4 bytes (11 0b ff ff) = 25
                var start = 21;
                var length = 4;
                // Removes the 4 bytes at payload offsets 21 to 24 and keeps everything else. For
                // example, a trimmed 35-byte record is 25 bytes after the skip and 21 bytes after
                // this step.
                scanRecord = scanRecord.Take(start).Concat(scanRecord.Skip(start + length)).ToArray();

                // Legacy results carry no name here, so an empty string is passed.
                OnAdvertisedDevice(device, "", scanRecord, (short)rssi);
            });
        }

        private void StartScanning(Guid[] serviceUuids)
        {
            try
            {
                bool isFilteringAllowed = serviceUuids == null ? false : serviceUuids.Any();
                List<ScanFilter> scanFilters = null;
                if (isFilteringAllowed)
                {
                    scanFilters = new List<ScanFilter>();
                    foreach (Guid serviceUuid in serviceUuids)
                    {
                        var filterBuilder = new ScanFilter.Builder();
                        filterBuilder.SetServiceUuid(ParcelUuid.FromString(serviceUuid.ToString()));
                        scanFilters.Add(filterBuilder.Build());
                    }
                }

                var scanSettingsBuilder = new ScanSettings.Builder();
                scanSettingsBuilder.SetScanMode(ScanMode.LowLatency);

                // Both scan APIs are started, so one device can be reported through OnLeScan and
                // through OnScanResult. Nothing starts when the adapter has no LE scanner.
                if (_androidBLEMediator.BLEAdapter.BluetoothLeScanner != null)
                {
                    _androidBLEMediator.BLEAdapter.StartLeScan(this);
                    _androidBLEMediator.BLEAdapter.BluetoothLeScanner.StartScan(scanCallback);
                    StatsManager.Shared.SetStartTimeToNow();
                }
            }
            catch (Exception exception)
            {
                // On any exception the failure is logged and IsScanning is reset.
                _logger.Error("AndroidNativeBLEImplementation: Scanning failed to start. " + exception);
                IsScanning = false;
            }
        }

        public async void StartScanning(string filter)
        {
            // Set before any early return, so a later Bluetooth On event can still start scanning.
            _isStartScanningRequested = true;
            // A request made while already scanning with Bluetooth off is ignored.
            if (IsScanning && !_androidBLEMediator.IsBluetoothEnabled)
            {
                return;
            }

            IsScanning = true;
            DateTime now = DateTime.Now;
            
            // With three starts already recorded, a request made within 30000 ms of the oldest
            // start waits out the rest of the window plus one second. For example, an oldest start
            // 10000 ms ago gives a delay of 30000 - 10000 + 1000 = 21000 ms.
            if (lastScanTimes.Count >= MAX_NUMBER_OF_SCANNING_ATTEMPT)
            {
                // Cancels any request still waiting; that request then returns without scanning.
                waitCancellationToken?.Cancel();

                DateTime first = lastScanTimes.First();
                double leftMilliSec = (now - first).TotalMilliseconds;

                if (leftMilliSec < EXCESSIVE_SCANNING_PERIOD_MS)
                {
                    await waitLock.WaitAsync();

                    try
                    {
                        waitCancellationToken = new CancellationTokenSource();
                        waitForScanTask = Task.Delay((int)(EXCESSIVE_SCANNING_PERIOD_MS - leftMilliSec) + 1000, waitCancellationToken.Token);
                        await waitForScanTask;
                    }
                    catch(OperationCanceledException)
                    {
                        return;
                    }
                    finally
                    {
                        waitLock.Release();
                    }
                }
            
                // A StopScanning during the wait clears IsScanning, so the delayed start is
                // abandoned.
                if (IsScanning == false)
                {
                    return;
                }

                // The time is read again so that the pruning and the new entry use the time after
                // waiting.
                now = DateTime.Now;
            }

            // Removes timestamps older than the window from the front; the queue is in time order,
            // so the loop stops at the first recent entry.
            while (lastScanTimes.Count > 0)
            {
                if ((now - lastScanTimes.First()).TotalMilliseconds > EXCESSIVE_SCANNING_PERIOD_MS)
                {
                    lastScanTimes.Dequeue();
                }
                else
                {
                    break;
                }

            }
            lastScanTimes.Enqueue(now);

            StartScanning(serviceUuids: null);

            // The previous timer is disposed before a new one is armed, so only one restart timer
            // is live at a time.
            if (restartTimer != null)
            {
                restartTimer.Stop();
                restartTimer.Dispose();
                restartTimer = null;
            }

            restartTimer = new System.Timers.Timer(BLE_SCAN_RESTART_TIME);
            restartTimer.Elapsed += RestartBLEScan;
            restartTimer.Start();
        }

        public void StopScanning()
        {
            _isStartScanningRequested = false;
            // Both scans are stopped with the same callbacks they were started with.
            _androidBLEMediator.BLEAdapter.BluetoothLeScanner.StopScan(scanCallback);
            _androidBLEMediator.BLEAdapter.StopLeScan(this);
            IsScanning = false;
            if (restartTimer != null)
            {
                restartTimer.Stop();
                restartTimer.Dispose();
                restartTimer = null;
            }
        }
    }
}
