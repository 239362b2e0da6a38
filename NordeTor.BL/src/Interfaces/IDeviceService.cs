/*
 * Device access contract covering listing and discovering devices, connecting with a password,
 * reading and writing properties, and rolling a device back.
 */
using System.Collections.Generic;
using System.Threading;
using LorraVex.Devices;
using LorraVex.Devices.Properties;

namespace NordeTor.BL.Interfaces
{
    public interface IDeviceService
    {
        List<IDevice> GetDevices();

        List<string> GetGroups();

        /// <summary>
        /// Synchronous connect that takes a cancellation token, so the caller can abandon the
        /// attempt.
        /// </summary>
        void Connect(IDevice device, string password, CancellationToken cancellationToken);

        System.Threading.Tasks.Task<bool> Disconnect(IDevice device);

        bool IsAlarmSet();

        System.Threading.Tasks.Task<bool> SetPassword(string passkey);

        (System.TimeSpan minDuration, System.TimeSpan maxDuration) GetLoggingDuration(ushort interval, bool isWrap);

        Device ConnectedDevice { get; set; }

        void ConfigureDevice(IDevice device);

        string GetPropertyValue(IDevice device, string propertyName);

        PropertyEntry GetProperty(string propertyName);

        void SetProperty(string propertyName, PropertyValue propertyValue);

        void RollbackDevice(IDevice _device);
        
        void StartDiscovery();
        void StopDiscovery();
    }
}
