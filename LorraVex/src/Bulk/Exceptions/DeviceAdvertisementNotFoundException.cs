/*
 * Thrown with a serial number when the device manager finds no device for it.
 */
using System;

namespace LorraVex.Bulk.Exceptions
{
    [Serializable]
    public class DeviceAdvertisementNotFoundException : Exception
    {
        public DeviceAdvertisementNotFoundException(string message) : base(message)
        {
        }

    }
}
