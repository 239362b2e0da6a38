/*
 * A message naming a changed configuration key and carrying an optional payload object. The
 * parameterless form leaves the key as an empty string and the payload null.
 */
namespace NordeTor.BL.Messages
{
    public class DeviceConfigurationValuesUpdatedMessage : NordeTorMessage
    {
        public string KeyChanged { get; private set; } = "";

        /// <summary>
        /// The payload is a public field rather than a property, so any receiver can replace it.
        /// </summary>
        public object UpdatedConfiguration;

        public DeviceConfigurationValuesUpdatedMessage()
        {
            KeyChanged = "";
        }

        public DeviceConfigurationValuesUpdatedMessage(string keyChanged, object updatedConfiguration = null)
        {
            KeyChanged = keyChanged;
            UpdatedConfiguration = updatedConfiguration;
        }
    }
}
