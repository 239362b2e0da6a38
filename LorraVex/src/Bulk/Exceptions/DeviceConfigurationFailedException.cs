/*
 * Exception for a failed device configuration, carrying only a message.
 */
using System;

namespace LorraVex.Bulk.Exceptions
{
    [Serializable]
    public class DeviceConfigurationFailedException : Exception
    {
        public DeviceConfigurationFailedException(string message):base(message)
        {
        }
    }
}
