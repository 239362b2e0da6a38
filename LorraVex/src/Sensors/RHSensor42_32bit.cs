using System;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Represents the Relative humidity sensor Type 42_32bit.
    /// </summary>
    public class RHSensor42_32bit : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor42_32bit"/> class.
        /// </summary>
        public RHSensor42_32bit()
            : base(null, 1, Convert.ToByte(0x42))
        {
            DisplayPattern = "###.#";
            this.Units = "%";
            USUnits = "%";
            SIUnits = "%";
            this.Unit = Utilities.Units.Humidity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor42_32bit"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces">The number of decimal places.</param>
        public RHSensor42_32bit(Logs.ILogger logger, int decimalPlaces)
            : base(logger, decimalPlaces, Convert.ToByte(0x42))
        {
            DisplayPattern = "###.#";
            this.Units = "%";
            this.Unit = Utilities.Units.Humidity;
        }

        /// <summary>
        /// Clones the sensor definition for thread-safety.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public override DeviceSensors Clone()
        {
            var ds = new RHSensor42_32bit();
            CloneData(ds);
            return ds;
        }

        /// <summary>
        /// Single-int form reinterprets the bits as an IEEE single already in percent; convertUnits
        /// is ignored.
        /// </summary>
        public override double Xfer(int rawData, bool convertUnits)
        {
            // Convert the int to array of bytes (4 bytes each), then convert to the float.
            var bytes = BitConverter.GetBytes(rawData);
            // BitConverter uses machine byte order, so the value must already be in host order.
            var f = BitConverter.ToSingle(bytes, 0);
            return f;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Despite the type name, the array form scales over 14 bits: 8192 counts give 50
            // percent, with no clamp near full scale.
            return rawData[0] * 100.0 / 16384.0;
        }

        public override Int32 ReverseXferFunction(double rawSensorValue)
        {
            // Inverse of the 14-bit array form; 50 percent returns 8192, truncated toward zero.
            int x = (Int32)(rawSensorValue * 16384.0 / 100.0);
            return x;
        }
    }
}
