using System;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Represents the Relative humidity sensor Type 24.
    /// </summary>
    public class RHSensor24 : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// 14-bit full scale, 16384 counts equal 100 percent.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2, 14);

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor24"/> class.
        /// </summary>
        public RHSensor24()
            : base(null, 1, Convert.ToByte(0x24))
        {
            DisplayPattern = "###.#";
            this.Units = "%";
            USUnits = "%";
            SIUnits = "%";
            this.Unit = Utilities.Units.Humidity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor24"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces">The number of decimal places.</param>
        public RHSensor24(Logs.ILogger logger, int decimalPlaces)
            : base(logger, decimalPlaces, Convert.ToByte(0x24))
        {
            // Unlike the parameterless constructor, this one leaves USUnits and SIUnits as the
            // base class sets them.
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
            // Built with the parameterless constructor; logger and decimal places come only from
            // CloneData.
            var ds = new RHSensor24();
            CloneData(ds);
            return ds;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Counts from 0x3ffe up clamp to 100 percent, since 16383 would otherwise read 99.99.
            if (rawData[0] >= 0x3ffe)
                return 100;
            // 8192 counts give 8192 / 16384 * 100 = 50 percent.
            return rawData[0] / FullRaw * 100.0;
        }

        public override Int32 ReverseXferFunction(double rawSensorValue)
        {
            // Truncates toward zero, so 50 percent returns 8192 and a round trip can lose a count.
            return (Int32)(rawSensorValue / 100.0 * FullRaw);
        }
    }
}
