/*
 * Keeps a list of the devices that SDK discovery reports, tracks the one device currently
 * connected, and passes SDK calls through for the app. The constructor subscribes the two message
 * handlers on NorsaFen.Current before it initializes the SDK. The discovery handler keeps _devices
 * current, and the connection-state handler sets ConnectedDevice. Many of the other methods check
 * ConnectedDevice first and return false, null, zero or nothing when it is null. Both handlers
 * update state before they republish the message on GalraLio.AppMessenger, so app listeners see
 * the state already changed.
 */
using NordeTor.BL.Messages;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Helpers;
using LorraVex;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Properties;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace NordeTor.BL.Services
{
    public class DeviceService : IDeviceService
    {
        /// <summary>
        /// Stays null until the first discovery message arrives, so GetDevices returns null before
        /// then; it is also the lock object for updates.
        /// </summary>
        private List<IDevice> _devices;
        /// <summary>
        /// Holds a device only after an OK/CONNECTED message, and is null otherwise.
        /// </summary>
        public Device ConnectedDevice { get; set; }

        public DeviceService(IAppVersion appVersion)
        {
            NorsaFen.Current.Subscribe<DeviceDataChangeMessage>(TelnotroApi_DevicesUpdated);
            NorsaFen.Current.Subscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChanged_Handler);

            //intialize SDK.
            string version = appVersion.GetVersion();
            var appService = NorsaFen.Current.GetInstance<INordeTorService>();
            // The client string joins name, version and build; for example, "App", "2.1" and build
            // "45" give "App v2.1 b45".
            NorsaFen.Current.Init(appService.RequiredSdkMode, LorraVex.SDKUnits.Metric, (appService.ApplicationName + " v" + appService.AppVersion) + " b" + appVersion.GetBuild());
        }

        public (TimeSpan minDuration, TimeSpan maxDuration) GetLoggingDuration(ushort interval, bool isWrap)
        {
            // With no device connected, both durations are zero rather than null.
            if (ConnectedDevice == null) return (TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(0));
            return ConnectedDevice.CalculateLoggingDuration(interval, isWrap);
        }

        private void DeviceConnectionStateChanged_Handler(DeviceConnectionStateChangedMessege obj)
        {
            // Only Status OK with SubStatus CONNECTED keeps the device; an OK message with any
            // other substatus, or any non-OK status, clears it.
            if (obj.Status == STATUS_CODES.OK)
            {
                if (obj.SubStatus == STATUS_CODES.CONNECTED)
                    ConnectedDevice = obj.Device as Device;
                else
                    ConnectedDevice = null;
            }
            else
                ConnectedDevice = null;
            // This is published after ConnectedDevice is updated, so subscribers that read it get
            // the new value.
            GalraLio.AppMessenger.Publish(obj);
        }

        public void Connect(IDevice device, string password, CancellationToken cancellationToken)
        {
            device.Connect(password, cancellationToken);
        }

    public Task<bool> SetPassword(string passkey)
    {
      // SetPasskey runs on a pool thread; the result is false when no device is connected.
      return Task.Run(() =>
      {
        if (ConnectedDevice == null) return false;
        return ConnectedDevice.SetPasskey(passkey);
      });
    }

        public Task<bool> Disconnect(IDevice device)
        {
            // The disconnect is reported with an OK status and an empty message.
            return (device as Device).Disconnect(STATUS_CODES.OK, "");
        }

        /// <summary>
        /// Adds the devices found or updated to the list and takes out those gone; the message
        /// itself is passed on to the app messenger unchanged.
        /// </summary>
        private void TelnotroApi_DevicesUpdated(DeviceDataChangeMessage e)
        {
            if (_devices == null)
            {
                _devices = new List<IDevice>();
            }
            // Discovery and the stale and gone checks publish from their own threads.
            lock (_devices)
                foreach (var device in e.DiscoveredDevices)
                {
                    // Removing before re-adding replaces a known device with the reported instance
                    // and moves it to the end, so no device is listed twice; a GONE device is only
                    // removed.
                    _devices.Remove(device);
                    if (device.PresenceState != PresenseState.GONE)
                        _devices.Add(device);
                }
            
            GalraLio.AppMessenger.Publish(e);
        }

        public List<IDevice> GetDevices()
        {
            return _devices;
        }

        public List<string> GetGroups()
        {
            // A device without a "Group" property yields null, so null can appear once among the
            // distinct groups.
            return _devices.Select(d => GetPropertyValue(d, "Group")).Distinct().ToList();
        }

        public string GetPropertyValue(IDevice device, string propertyName)
        {
            string value =  null;
            // When the device has no such property, value stays null and null is returned.
            PropertyEntry property = (device as Device).GetProperty(propertyName);
            if (property != null)
            {
                value = property.GetPropertyValue().AsString;
            }
            return value;
        }

        public PropertyEntry GetProperty(string propertyName)
        {
          if (ConnectedDevice == null) return null;
          var property = ConnectedDevice.GetProperty(propertyName);
          return property;
        }

        public void ConfigureDevice(IDevice device)
        {
            if (ConnectedDevice == null) return;

            // Preprocessing must run before ConfigureDevice; the guard checks ConnectedDevice, but
            // it is the passed device that is configured.
            PreProcessor.Preprocess(device, this);
            (device as Device).ConfigureDevice(null);
        }

        public void SetProperty(string propertyName, PropertyValue propertyValue)
        {
          if (ConnectedDevice == null) return;
          ConnectedDevice.SetProperty(propertyName, propertyValue);
        }

        public void RollbackDevice(IDevice _device)
        {
          if (ConnectedDevice == null) return;
          (_device as Device).Rollback();
            // This tells listeners that the configuration values changed after the rollback.
            GalraLio.AppMessenger.Publish(new DeviceConfigurationValuesUpdatedMessage());
        }
        
        public bool IsAlarmSet()
        {
            if (ConnectedDevice == null) return false;
            // Returns true as soon as any sensor has either its high or its low alarm enabled in
            // the values from GetUpdatedSensorProperties.
            return ConnectedDevice.GetSensorPropertiesOrdered().Any(s => s.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean || s.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean);
        }

        public void StartDiscovery()
        {
            // The guard keeps repeated calls from restarting discovery or logging the start twice.
            if (!NorsaFen.Current.IsDiscovering)
            {
                ApplicationLogger._LogInfo(this, "======Logger Discovery Started=======", nameof(StartDiscovery));
                NorsaFen.Current.StartLoggerDiscovery();
            }
        }

        public void StopDiscovery()
        {
            if (NorsaFen.Current.IsDiscovering)
            {
                ApplicationLogger._LogInfo(this, "======Logger Discovery Stopped=======", nameof(StopDiscovery));
                NorsaFen.Current.StopLoggerDiscovery();
            }
        }
    }
}
