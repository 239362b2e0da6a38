/*
 * Base for failure policies, with a helper that blocks the calling thread until Bluetooth is on.
 * The helper creates a fresh ManualResetEvent and checks the current BLE state. If Bluetooth is
 * not on, it subscribes to state-change messages and raises a waiting flag. The handler clears the
 * flag and signals the event when the On state arrives while the flag is up.
 */
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk.FailurePolicies
{
    public abstract class BaseFailurePolicy : IFailurePolicy
    {
        private bool _isWaitingForBluetooth = false;
        protected BaseFailurePolicy()
        { }

        public abstract Task<object> ExecutePolicyAsync(IBulkOperationQueue queue, IWorkItem workItem, object args);

        public abstract Dictionary<string, object> GetSerializedObject();

        private ManualResetEvent _mrse;

        private void OnBleStateChanged(BLEStateChangeMessage obj)
        {
            if (obj.State == BLEState.On && _isWaitingForBluetooth)
            {
                _isWaitingForBluetooth = false;
                _mrse?.Set();
            }
        }

        protected void WaitForBlueoothIfInActive()
        {
            _mrse = new ManualResetEvent(false);

            var bleInfo = NorsaFen.Current.GetInstance<IBLEInfo>();
            if (bleInfo.CurrentState != Platform.Devices.BLE.BLEState.On)
            {
                NorsaFen.Current.Subscribe<BLEStateChangeMessage>(OnBleStateChanged);

                _isWaitingForBluetooth = true;
                // Bluetooth may have come on between the check above and the flag, an event the
                // handler ignored.
                if (bleInfo.CurrentState == Platform.Devices.BLE.BLEState.On)
                    _mrse.Set();

                // WaitOne has no timeout, so the thread stays blocked until Bluetooth reports On.
                _mrse.WaitOne();
                Console.WriteLine($"Waiting For Bluetooth {bleInfo.CurrentState}");
            }
        }
    }
}
