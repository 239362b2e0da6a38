/*
 * Holds one sensor's current reading together with its metadata, and turns it into US or SI
 * numbers and display strings. The stored Value is returned as-is on the SI path, while the US
 * path converts it through Sensor.DeviceSensor. Code in the same assembly creates readings and
 * then refreshes them with UpdateValue or UpdateReading. Of the public properties, only
 * ChannelName can be set from outside.
 */
using LorraVex.Common;

namespace LorraVex.Sensors
{
    public class SensorReading
    {
        public SensorDefProperties.SensorInfo Sensor { get; private set; }        
        public double Value { get; private set; }
        /// <summary>
        /// When this is null or empty, the unit properties and the Valid branch of ToStringUS and
        /// ToStringSI fall back to the device sensor's own units.
        /// </summary>
        public string CustomUnits { get; private set; } = null;            
        public int Ordinal { get; private set; } = -1;
        public string SensorName { get; private set; } = null;
        public bool IsDerived { get; private set; } = false;
        public bool IsConfigurable { get; private set; } = true;
        public int Order { get; private set; } = -1;
        public bool DefaultVisible { get; private set; } = true;
        public string Type { get; private set; } = string.Empty;
        public ReadingValueType ReadingValueType { get; private set; } = ReadingValueType.Invalid;
        public bool ChannelEnabled { get; private set; } = true;
        public string ChannelName { get; set; } = string.Empty;

        internal SensorReading(SensorDefProperties.SensorInfo sensor, double value, string unit, int ordinal = -1, string sensorName = null, bool isDerived = false, bool isConfigurable = true, int order = -1, bool defaultVisible = true, string type = "", ReadingValueType readingValueType = ReadingValueType.Invalid, bool channelEnabled = true, string channelName="")
        {
            Sensor = sensor;
            Value = value;            
            this.CustomUnits = unit;
            this.Ordinal = ordinal;
            this.SensorName = sensorName;
            this.IsDerived = isDerived;
            this.IsConfigurable = isConfigurable;
            this.Order = order;
            this.DefaultVisible = defaultVisible;
            this.Type = type;
            this.ReadingValueType = readingValueType;
            this.ChannelEnabled = channelEnabled;
            this.ChannelName = channelName;

        }
        /// <summary>
        /// Callers that omit readingValueType reset the reading to Invalid, so the next ToStringUS
        /// or ToStringSI call returns "--" rather than the number.
        /// </summary>
        internal void UpdateValue(double value, ReadingValueType readingValueType = ReadingValueType.Invalid, bool channelEnabled = true)
        {
            Value = value;
            this.ReadingValueType = readingValueType;
            this.ChannelEnabled = channelEnabled;

        }

        /// <summary>
        /// This replaces the sensor and identity fields but leaves IsDerived, IsConfigurable,
        /// Order, DefaultVisible, Type and ChannelName as they were.
        /// </summary>
        internal void UpdateReading(SensorDefProperties.SensorInfo sensor, double value, string unit, int ordinal = -1, string sensorName = null, ReadingValueType readingValueType = ReadingValueType.Invalid, bool channelEnabled = true)
        {
            Sensor = sensor;
            Value = value;

            this.CustomUnits = unit;
            this.Ordinal = ordinal;
            this.SensorName = sensorName;
            this.ReadingValueType = readingValueType;
            this.ChannelEnabled = channelEnabled;

        }


        public double USValue
        {
            get {
                // The value -888.888 is passed through untouched and is checked before anything
                // else, so it is returned even when SID is 255 or 254.
                if (this.Value == -888.888)
                {
                    return -888.888;
                }
                // Sensors with SID 255 or 254 always report 0, and no unit conversion is attempted
                // for them.
                if (this.Sensor.SID == 255)
                {
                    return 0;
                }
                else if (this.Sensor.SID == 254)
                {
                    return 0;
                }
             
                  return this.Sensor.DeviceSensor.ConvertToUSUnits(this.Value); 
                
            }
        }

        public double SIValue
        {
            get {
                if (this.Value == -888.888)
                {
                    return -888.888;
                }
                if (this.Sensor.SID == 255)
                {
                    return 0;
                }
                else if (this.Sensor.SID == 254)
                {
                    return 0;
                }
               
              // No conversion is applied here, so Value is taken to be in SI units already.
              return this.Value;
               
            }
        }


        public string ToStringUS(string format = "{0} {1}")
        {
            // This string check runs before ReadingValueType is consulted, so a reading of
            // -888.888 prints as that number whatever its state.
            if (this.Value == -888.888)
            {
                return (-888.888).ToString();
            }
            switch (this.ReadingValueType)
            {
                case ReadingValueType.Error:
                    return "!!";

                case ReadingValueType.Open:
                case ReadingValueType.Invalid:
                    return "--";

                case ReadingValueType.NaN:
                    // For NaN the device's US units are appended even when CustomUnits is set.
                    return "--"+this.Sensor.DeviceSensor.USUnits;

                case ReadingValueType.Valid:
                    // Example with the default format: a formatted value "21.5" and empty
                    // CustomUnits give "21.5 " followed by the device's US units.
                    return string.Format(format, DeviceSensors.FormatReading(Sensor.DeviceSensor.ConvertToUSUnits(Value), this.Sensor.DeviceSensor.DisplayPattern), string.IsNullOrEmpty(CustomUnits) ? Sensor.DeviceSensor.USUnits : CustomUnits);
            }
            // This is reached only by ReadingValueType values that none of the cases above list.
            return "--";
        }

        public string USUnits => string.IsNullOrEmpty(CustomUnits) ? Sensor.DeviceSensor.USUnits : CustomUnits;

        public string SIUnits => string.IsNullOrEmpty(CustomUnits) ? Sensor.DeviceSensor.SIUnits : CustomUnits;

        public string ToStringSI(string format = "{0} {1}")
        {
            if (this.Value == -888.888)
            {
                return (-888.888).ToString();
            }
            switch (this.ReadingValueType)
            {
                case ReadingValueType.Error:
                    return "!!";

                case ReadingValueType.Open:
                case ReadingValueType.Invalid:
                    return "--";

                case ReadingValueType.NaN:
                    return "--" + Sensor.DeviceSensor.SIUnits;

                case ReadingValueType.Valid:
                    return string.Format(format, DeviceSensors.FormatReading(Value, this.Sensor.DeviceSensor.DisplayPattern), string.IsNullOrEmpty(CustomUnits) ? Sensor.DeviceSensor.SIUnits : CustomUnits);
            }
            return "--";

        }
    }
}
