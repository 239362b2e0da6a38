using LorraVex.Common;
using LorraVex.Devices.States;
using System;

namespace LorraVex.Devices.Connection
{
    /// <summary>
    /// Used to alert upstream consumers of the change in device connection
    /// This state change is the last step in execution of the steps performed
    /// during device connection
    /// </summary>

    [Serializable]
    public class DeviceConnectionStateChangedMessege : LorraVexMessege
    {
        // Serial number of the device
        public string SerialNumber { get; set; }

        // Device in question
        public IDevice Device { get; set; }

        // Device log data size > 0, can be useful to trigger read operation immediately
        public bool HasDataToBeRead { get; set; }

        // What happened to the connection (CONNECTED, CONNECTION_CLOSED, AUTHENTICATION_FAILED...)
        public STATUS_CODES SubStatus { get; set; }

        /// <summary>
        /// Message raised when the steps of a device connection have finished.
        /// </summary>
        public DeviceConnectionStateChangedMessege()
        {       }
    }
}
