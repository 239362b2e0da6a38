/*
 * View-facing record of one logger or gateway. It holds the IDevice together with its password,
 * favourite and group settings, alarm and presence state, and gateway network status and type, and
 * it exposes commands for connecting and for tapping the entry in a list.
 */
using System;
using System.Windows.Input;
using LorraVex.Devices;
using LorraVex.Devices.States;

namespace NordeTor.BL.Interfaces
{
    public interface IDeviceInfo
    {
        IDevice Device { get; set; }
        string Password { get; set; }
        bool IsFavourite { get; set; }
        bool IsInRecoveryMode { get; set; }
        bool IsGateway { get; set; }
        string Group { get; set; }
        bool IsAlarmed { get; set; }
        PresenseState PresenceState { get; set; }
        string DeviceName { get; set; }
        string SerialNumber { get; set; }
        /// <summary>
        /// Read-only, unlike the other name and number fields.
        /// </summary>
        string ModelNumber { get; }
        DateTime StateChangedTime { get; set; }
        DeviceStatus DeviceStatus { get; set; }
        int LoggersInRange { get; set; }
        GATEWAY_NETWORK_STATUS NetworkStatus { get; set; }
        GATEWAY_NETWORK_TYPE NetworkType { get; set; }
        ICommand ConnectCommand { get; set; }
        ICommand ItemTappedCommand { get; set; }
        
        // Methods
        /// <summary>
        /// This will refresh based on IDevice;
        /// </summary>
        /// <param name="device"></param>
        void Refresh(IDevice device);

        /// <summary>
        /// This Refresh based on properties in  DeviceInfo.Device;
        /// </summary>
        void RefreshData();
        /// <summary>
        /// Returns a Task, so callers await the password prompt.
        /// </summary>
        System.Threading.Tasks.Task ShowDevicePasswordPopup();
        void StopConnectionTimer();
    }
}
