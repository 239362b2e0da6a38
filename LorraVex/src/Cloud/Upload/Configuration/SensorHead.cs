/*
 * Describes a sensor head for the configuration upload. PropertyDictName ties firmware_version to
 * the InterfaceFirmwareVersion property name, and the other fields carry no such mapping.
 */
using LorraVex.Devices.Properties;

namespace LorraVex.Cloud.Upload.Configuration
{
    public class SensorHead
    {
        public string product { get; set; }
        public string serial_number { get; set; }
        [PropertyDictName(PropertyName = "InterfaceFirmwareVersion")]
        public string firmware_version { get; set; }
        public string sensor_range { get; set; }
        public string calibration_timestamp { get; set; }
    }
}
