/*
 * Periodically ages the devices held by the device manager. A timer calls ScanDeviceList every
 * NEXT_RUN_DELAY_MILLIS, which compares each device's native timestamp against two
 * platform-specific cutoffs. It marks the device GONE (and removes it) or STALE, then publishes
 * the changed devices in one DeviceDataChangeMessage. A HousekeepingStateChangeMessage
 * subscription toggles the shared _suspended flag, which makes scans return early while the timer
 * keeps firing. Access goes through the lazily created Instance, whose constructor resolves the
 * logger, manager and platform service and subscribes to state messages.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using LorraVex.Devices;
using LorraVex.Devices.States;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.BLE;

namespace LorraVex.Devices.Manager
{
    public sealed class DeviceHousekeeping
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards.
        /// </summary>
        static DeviceHousekeeping instance;

        /// <summary>
        /// Set by StartUpHousekeepingTask and disposed by CancelHousekeepingTask, so a start must
        /// come before a cancel.
        /// </summary>
        public Timer scanTimer;

        /// <summary>
        /// Timer period; the scan also uses it to report the next expected run time in its log
        /// messages.
        /// </summary>
        const int NEXT_RUN_DELAY_MILLIS = 15000;

        readonly ILogger _logger = null;
        readonly DeviceManager deviceManager = null;
        readonly IPlatformInfo _platformService = null;

        /// <summary>
        /// Written by HousekeepingStateChange_Handler and read at the start of each scan; true
        /// skips the pass without stopping the timer.
        /// </summary>
        bool _suspended = false;

        /// <summary>
        /// The message subscription is made here, so it exists only once Instance has been read at
        /// least once.
        /// </summary>
        DeviceHousekeeping()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();

            deviceManager = (NorsaFen.Current.DeviceManager as DeviceManager);

            _platformService = NorsaFen.Current.GetInstance<IPlatformInfo>();

            NorsaFen.Current.Subscribe<HousekeepingStateChangeMessage>(HousekeepingStateChange_Handler);
        }

        public static DeviceHousekeeping Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DeviceHousekeeping();
                }

                return instance;
            }
        }

        /// <summary>
        /// Runs one pass on a thread-pool task and returns that task; exceptions raised inside the
        /// try block are caught and logged rather than faulting the task.
        /// </summary>
        public System.Threading.Tasks.Task ScanDeviceList()
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                // A single clock read feeds both cutoffs and the logged next-run time, so every
                // device in a pass is judged against the same instant.
                DateTime currentDateTime = DateTime.Now;
                
                if (_suspended)
                {
                    _logger?.Debug("ScanDeviceList: In Suspended state at " + currentDateTime + ", run again at " + currentDateTime.AddMilliseconds(NEXT_RUN_DELAY_MILLIS));
                    return;
                }

                try
                {
                    PlatformThreshold thresholds = GetCurrentPlatformThreshold();
                    // Both cutoffs are moments in the past: with, say, 30 and 60 seconds at
                    // 12:00:00, stale is 11:59:30 and gone is 11:59:00.
                    DateTime staleThreshold = currentDateTime.AddSeconds(-thresholds.STALE_THRESHOLD_SECONDS);
                    DateTime goneThreshold = currentDateTime.AddSeconds(-thresholds.GONE_THRESHOLD_SECONDS);

                    _logger?.Debug("ScanDeviceList: Started at " + currentDateTime + ", first threshold is " + staleThreshold + ", second threshold is " + goneThreshold);

                    List<IDevice> deviceList = deviceManager.RetrieveDeviceReps();

                    List<IDevice> receiverList = new List<IDevice>();

                    // Gone is tested before stale, so a device older than both cutoffs is reported
                    // only as GONE. Continuing the example, a timestamp of 11:58:50 is gone and
                    // 11:59:10 is stale. A timestamp of 11:59:40 leaves the device unchanged and
                    // unreported.
                    foreach (var deviceRep in deviceList)
                    {
                        _logger?.Debug("ScanDeviceList: deviceRep timestamp = " + (deviceRep.NativeDevice as NativeDevice).Timestamp + " for serial number " + deviceRep.SerialNumber);
                        // check Gone...
                        if ((deviceRep.NativeDevice as NativeDevice).Timestamp.CompareTo(goneThreshold) < 0)
                        {
                            _logger?.Debug("ScanDeviceList: Advising consumer that serial number " +
                                           deviceRep.SerialNumber + " is \"Gone\"");

                            deviceRep.PresenceState = PresenseState.GONE;

                            // Gone devices are dropped from the manager but still go into the
                            // published list, so consumers learn of the removal.
                            deviceManager.RemoveDeviceFromList(deviceRep);
                            receiverList.Add(deviceRep);
                        }
                        // now check Stale
                        else if ((deviceRep.NativeDevice as NativeDevice).Timestamp.CompareTo(staleThreshold) < 0)
                        {
                            _logger?.Debug("ScanDeviceList: Advising consumer that serial number " +
                                           deviceRep.SerialNumber + " is \"Stale\"");

                            deviceRep.PresenceState = PresenseState.STALE;

                            receiverList.Add(deviceRep);
                        }
                    }

                    // Nothing is published in a pass where no device changed state.
                    if (receiverList.Count > 0)
                    {
                        LorraVex.Common.Messenger.Current.Publish(
                            new DeviceDataChangeMessage
                            {
                                DiscoveredDevices = receiverList
                            });
                    }

                    _logger?.Debug("ScanDeviceList: Ended at " + DateTime.Now + ", run again at " + currentDateTime.AddMilliseconds(NEXT_RUN_DELAY_MILLIS));

                }
                catch (Exception e)
                {
                    // A failure ends only the current pass; the next timer tick starts a fresh
                    // one.
                    _logger?.Debug("ScanDeviceList: Caught exception (" + e.Message + ") when scanning the collection of devices");
                }
            });
        }

        /// <summary>
        /// Timer callback; the state argument is unused and the returned task is not awaited.
        /// </summary>
        private void HandleTimerFired(object data)
        {
            ScanDeviceList();
        }

        public void CancelHousekeepingTask()
        {
            scanTimer.Dispose();
        }

        public void StartUpHousekeepingTask()
        {
            // first at 0 second then every 15 seconds
            scanTimer = new Timer(HandleTimerFired, 0, 1, NEXT_RUN_DELAY_MILLIS);
        }

        /// <summary>
        /// SUSPENDED and RUNNING set or clear _suspended, while STOPPED is only logged and leaves
        /// the flag as it was.
        /// </summary>
        void HousekeepingStateChange_Handler(HousekeepingStateChangeMessage obj)
        {
            switch (obj._state)
            {
                case HOUSEKEEPING_STATE.SUSPENDED:
                    _logger?.Debug("HousekeepingStateChange_Handler: Changing state to SUSPENDED");
                    _suspended = true;
                    break;
                case HOUSEKEEPING_STATE.RUNNING:
                    _logger?.Debug("HousekeepingStateChange_Handler: Changing state to RUNNING");
                    _suspended = false;
                    break;
                case HOUSEKEEPING_STATE.STOPPED:
                    _logger?.Debug("HousekeepingStateChange_Handler: Received mnessage to change state to STOPPED");
                    break;
            }
        }

        /// <summary>
        /// Android, iOS and UWP each get their own threshold set, except that iOS on the Mac idiom
        /// gets the Mac set. Any other platform falls back to the default set.
        /// </summary>
        private PlatformThreshold GetCurrentPlatformThreshold()
        {
            PlatformThreshold thresholds;

            switch (_platformService.CurrentPlatform)
            {
                case Platform.Platform.Android:
                    thresholds = PlatformThreshold.ANDROIDPLATFORMTHRESHOLD;
                    break;
                case Platform.Platform.iOS:

                    if (_platformService.CurrentIdiom == Platform.Idiom.Mac) {
                        thresholds = PlatformThreshold.MACPLATFORMTHRESHOLD;
                        break;
                    }

                    thresholds = PlatformThreshold.IOSPLATFORMTHRESHOLD;
                    break;
                case Platform.Platform.UWP:
                    thresholds = PlatformThreshold.UWPPLATFORMTHRESHOLD;
                    break;
                default:
                    thresholds = PlatformThreshold.DEFAULTPLATFORMTHRESHOLD;
                    break;
            }

            return thresholds;
        }
    }
}
