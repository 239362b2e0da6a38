/*
 * Describes a sensor configuration view model: enabled state and message, a device service, a
 * change event, save and cancel handlers, defaults, switching sensor by id, and validation.
 */
namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    using System;
    using NordeTor.BL.Interfaces;

    public interface ISensorConfiguration
    {
        bool IsEnabled { get; }
        string ConfigMessage { get; }
        IDeviceService DeviceService { get; }
        event EventHandler<ISensorConfiguration> SensorConfigurationChanged;
        void UpdateValues();
        void UpdateState(bool isEnabled, string message);
        void Takedown();
        void CancelTapped();
        void SaveTapped();
        void SetDefaultValues();
        void UpdateSensor(byte sid);
        /// <summary>
        /// The result pairs a flag with a message string.
        /// </summary>
        Tuple<bool, string> Validate();
    }
}
