/*
 * Thrown with a serial number when connecting to a found device yields null.
 */
using System;

namespace LorraVex.Bulk.Exceptions
{
    [Serializable]
    public class DeviceConnectionFailedException : Exception
    {
        public DeviceConnectionFailedException(string message) : base(message)
        {
        }
    }
}
