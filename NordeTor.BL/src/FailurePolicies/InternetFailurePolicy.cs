/*
 * A failure policy that reruns a work item until a run ends without a network exception, blocking
 * the calling thread before each run while there is no network, or while Wi-Fi-only is on and the
 * only network is cellular. The block is a ManualResetEvent kept in _mrse. It is released by a
 * connectivity change that meets that rule, by a WifiOnly settings change that meets it, by a
 * logout message, or by a release-thread message. Each run also waits MillisecondsDelay before it
 * calls the item. Only the delay is serialized, so the settings object must be supplied again when
 * the policy is rebuilt from a dictionary.
 */
using NordeTor.BL.Bulk.Exceptions;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Bulk.FailurePolicies;
using LorraVex.Bulk.WorkItems;
using LorraVex.Platform.Network;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace NordeTor.BL.FailurePolicies
{
    public class InternetFailurePolicy : BaseFailurePolicy
    {
        private readonly int _millisecondsDelay;
        private readonly IAppSettings _appSettings;
        private bool _isWaitingForInternet = false;
        private ManualResetEvent _mrse; 

        /// <summary>
        /// The dictionary must hold "MillisecondsDelay", convertible to int, and "AppSettings". A
        /// missing key makes the Dictionary indexer throw KeyNotFoundException, and a value that is
        /// not an IAppSettings becomes null through as.
        /// </summary>
        public InternetFailurePolicy(Dictionary<string, object> info) : this(Convert.ToInt32(info["MillisecondsDelay"]), info["AppSettings"] as IAppSettings)
        { }

        public InternetFailurePolicy(int millisecondsDelay, IAppSettings appSettings)
        {
            _appSettings = appSettings;
            _millisecondsDelay = millisecondsDelay;

            // Each handler is removed before it is added, so the hub holds it at most once for
            // this instance.
            GalraLio.AppMessenger.Unsubscribe<ApplicationSettingsChangedMessage>(HandleSettingChangedEvent);
            GalraLio.AppMessenger.Subscribe<ApplicationSettingsChangedMessage>(HandleSettingChangedEvent);

            GalraLio.AppMessenger.Unsubscribe<UserLoggedOutMessage>(HandleUserLoggedOutEvent);
            GalraLio.AppMessenger.Subscribe<UserLoggedOutMessage>(HandleUserLoggedOutEvent);

            GalraLio.AppMessenger.Unsubscribe<ReleaseManualResetEventThreadMessage>(HandleReleaseManualResetEventThreadMessage);
            GalraLio.AppMessenger.Subscribe<ReleaseManualResetEventThreadMessage>(HandleReleaseManualResetEventThreadMessage);
        }

        /// <summary>
        /// Clears the waiting flag and sets the event, so a thread blocked in
        /// WaitForInternetIfInActive goes on to its run. The Operation carried by the message is
        /// not read.
        /// </summary>
        private void HandleReleaseManualResetEventThreadMessage(ReleaseManualResetEventThreadMessage obj)
        {
            _isWaitingForInternet = false;
            if (_mrse != null)
            {
                _mrse.Set();
            }
        }

        private void HandleUserLoggedOutEvent(UserLoggedOutMessage userLoggedOutMessage)
        {
          _isWaitingForInternet = false;
            if (_mrse != null)
            {
                _mrse.Set();
            }
        }

        /// <summary>
        /// The two network exceptions are logged and the loop starts again, which waits for a
        /// network and delays again. Any other exception, cancellation included, is logged and ends
        /// the loop. The method returns null in every case, so errors do not reach the caller.
        /// </summary>
        public override async Task<object> ExecutePolicyAsync(IBulkOperationQueue queue, IWorkItem workItem, object args)
        {
            bool isFailedDueToNetwork = true;
            while (isFailedDueToNetwork)
            {
                try
                {
                    await ExecuteWorkItemAsync(workItem, args).ConfigureAwait(false);
                    isFailedDueToNetwork = false;
                }
                catch (NetworkFailedException networkException)
                {
                    this._LogInfo("Workitem Execution Failed Due To Network: "+networkException.Message);
                }
                catch (NetworkTypeMismatchException )
                {
                    this._LogInfo("Workitem Execution Failed Due Network Type Mismatch");
                }
                catch (Exception ex)
                {
                    this._LogInfo($"Workitem Execution Failed: {ex.GetType()}");
                    isFailedDueToNetwork = false;
                }
            }
            return null;
        }

        /// <summary>
        /// Order per run: wait for a usable network, wait the delay, then run. CurrentStatus ends
        /// as Completed, Cancelled, Failed for the two network exceptions, or Retrying_Failed for
        /// any other exception. Each exception is rethrown so ExecutePolicyAsync can decide whether
        /// to loop.
        /// </summary>
        private async Task<object> ExecuteWorkItemAsync(IWorkItem workItem, object args)
        {
            this._LogInfo("Executing For Internet Failure Policy: " + workItem.Name);
            // This blocks the thread synchronously instead of awaiting, so the executing thread is
            // held for the whole outage.
            WaitForInternetIfInActive();
            //Wait for the time provided
            await Task.Delay(_millisecondsDelay);

            workItem.CurrentStatus = WorkItemStatus.Executing;
            try
            {
                await workItem.RunAsync(args);

                workItem.CurrentStatus = WorkItemStatus.Completed;
            }
            catch (OperationCanceledException operationCancelledException)
            {
                workItem.CurrentStatus = WorkItemStatus.Cancelled;

                this._LogError("Retry Cancelled For : " + workItem.Name);
                this._LogError(operationCancelledException.Message);
                throw operationCancelledException;
            }
            catch(NetworkFailedException networkFailedException)
            {
                workItem.CurrentStatus = WorkItemStatus.Failed;
                this._LogError("Network Failed Exception : " + workItem.Name);
                throw networkFailedException;
            }
            catch(NetworkTypeMismatchException networkMismatchException)
            {
                workItem.CurrentStatus = WorkItemStatus.Failed;
                this._LogError("Network Type Mismatch Exception : " + workItem.Name);
                throw networkMismatchException;
            }
            catch (Exception ex)
            {
                workItem.CurrentStatus = WorkItemStatus.Retrying_Failed;
                this._LogError("Retry Failed For : " + workItem.Name);
                this._LogError(ex.Message);
                throw ex;
            }
            return null;
        }

        /// <summary>
        /// The settings object is not written out; WorkItemFactory adds "AppSettings" back to the
        /// parameters when it rebuilds this policy.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>() { { "MillisecondsDelay", _millisecondsDelay } };
        }

        /// <summary>
        /// A WifiOnly change reruns the release check. For example, turning Wi-Fi-only off while
        /// only cellular is up releases a waiting thread.
        /// </summary>
        private void HandleSettingChangedEvent(ApplicationSettingsChangedMessage settingsChangedMessage)
        {
            if (settingsChangedMessage.ChangedProperty == "WifiOnly")
            {
                OnInternetStateChanged(this, true);
            }
        }

        /// <summary>
        /// Each call replaces _mrse with a new unsignaled event and then checks the network. If the
        /// network is usable the method returns at once. Otherwise it subscribes to
        /// ConnectivityChanged and blocks until one of the handlers calls Set.
        /// </summary>
        protected void WaitForInternetIfInActive()
        {
            _mrse = new ManualResetEvent(false);
            var appAvailabiltySignal = NorsaFen.Current.GetInstance<INetworkService>();
           // It waits when offline, or when Wi-Fi-only is on and the only network is cellular.
           if  (!appAvailabiltySignal.HasNetworkAccess() || (_appSettings.IsWifiOnlySettingEnabled && appAvailabiltySignal.IsCellularOnly()))
            {
                this._LogInfo( "Thread exection stoped to wait for internet");
                // OnInternetStateChanged removes this subscription when it releases the wait.
                appAvailabiltySignal.ConnectivityChanged += this.OnInternetStateChanged;
                _isWaitingForInternet = true;
                _mrse.WaitOne();
               Console.WriteLine($"Waiting For Internet : HasNetworkAccess = {appAvailabiltySignal.HasNetworkAccess()}");
            }
          
        }

        /// <summary>
        /// The thread is released only when there is network access, a thread is waiting, and
        /// either Wi-Fi-only is off or the network is not cellular-only. Example: with Wi-Fi-only
        /// on and only cellular up, the thread stays blocked; once Wi-Fi connects, IsCellularOnly
        /// is false and the thread is released. The bool argument is not read.
        /// </summary>
        private void OnInternetStateChanged(object sender, bool e)
        {
            var appAvailabiltySignal = NorsaFen.Current.GetInstance<INetworkService>();
            Console.WriteLine($"Intenet State: {appAvailabiltySignal.HasNetworkAccess()} \t" +
                $"IsWifiNetwork: {!appAvailabiltySignal.IsCellularOnly()}");

            if (appAvailabiltySignal.HasNetworkAccess() && _isWaitingForInternet)
            {
                if ((_appSettings.IsWifiOnlySettingEnabled && !appAvailabiltySignal.IsCellularOnly()) || !_appSettings.IsWifiOnlySettingEnabled)
                {
                    this._LogInfo("Reset thread exection stoped for internet");
                    _isWaitingForInternet = false;
                    appAvailabiltySignal.ConnectivityChanged -= this.OnInternetStateChanged;
                    if (_mrse != null)
                        _mrse.Set();
                }
            }
        }
    }
}
