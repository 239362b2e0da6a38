using System;
using System.Linq;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Maintains state about the sample being processed in the communication thread
    /// and passed from the event to the callback routine
    /// </summary>
    public class RealtimeSensorData
    {
        /// <summary>
        /// Constructor used for non-HUI channels
        /// </summary>
        /// <param name="channelName">User selected name of the sensor</param>
        /// <param name="sensorName">Name of the sensor type (including logger channel)</param>
        /// <param name="sensorType">Sensor type id</param>
        /// <param name="ordinal">Index of sensor while in logger</param>
        /// <param name="sensorValue">Sensor's converted value</param>
        /// <param name="displayPattern">Sensor's display pattern for rounding</param>
        /// <param name="Units">Sensor's abbreviated units string, e.g., "°F"</param>
        public RealtimeSensorData(string channelName,
            string sensorName,
            SENSOR_TYPEID sensorType,
            sbyte ordinal,
            double sensorValue,
            string displayPattern,
            string Units)
        {
            // Every field is readonly and set only here, so one instance can pass from the
            // communication thread to the callback without locking.
            ChannelName = channelName;
            SensorName = sensorName;
            SensorType = sensorType;
            Ordinal = ordinal;
            SensorValue = sensorValue;
            DisplayPattern = displayPattern;
            // The parameter shares the field's name, so this. is needed to assign the field rather
            // than the parameter.
            this.Units = Units;
        }

        public readonly string ChannelName;
        public readonly string SensorName;
        public readonly SENSOR_TYPEID SensorType;
        public readonly sbyte Ordinal;
        public readonly double SensorValue;
        public readonly string DisplayPattern;
        public readonly string Units;
    }
}
