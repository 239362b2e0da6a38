/*
 * Describes one sensor channel in the uploaded configuration, nesting burst, alarm, altitude and
 * water level settings as JSON objects.
 */
using System;

using Newtonsoft.Json;

namespace LorraVex.Cloud.Upload.Configuration
{
    public class Sensor
    {
        public int channel_number { get; set; }
        public Int32 sid { get; set; }
        public string serial_number { get; set; }
        public string measurement_type { get; set; }
        public string product { get; set; }
        public bool derived { get; set; }
        public bool enabled { get; set; }
        public string scaled_series { get; set; }
        public string scaled_units { get; set; }
        public string scaling_json { get; set; }
        public Burst burst { get; set; }
        public Alarms alarms { get; set; }
        public AltitudeCalibration altitude_calibration { get; set; }
        public WaterLevel water_level { get; set; }
        /// <summary>
        /// JsonIgnore keeps ordinal out of the JSON. scaling_json above is a plain string, not a
        /// ScalingJson object.
        /// </summary>
        [JsonIgnore]
        public int ordinal { get; set; }
    }
}
