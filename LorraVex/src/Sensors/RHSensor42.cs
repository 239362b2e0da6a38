using System;
using LorraVex.Devices.Properties;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Represents the Relative humidity sensor Type 42.
    /// </summary>
    public class RHSensor42 : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// 16-bit full scale, 65536 counts equal 100 percent.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2, 16);
        private readonly double scale = 100.0;

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor42"/> class.
        /// </summary>
        public RHSensor42()
            : base(null, 1, Convert.ToByte(0x42))
        {
            DisplayPattern = "###.#";
            this.Units = "%";
            USUnits = "%";
            SIUnits = "%";
            this.Unit = Utilities.Units.Humidity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor42"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces">The number of decimal places.</param>
        public RHSensor42(Logs.ILogger logger, int decimalPlaces)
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
            var ds = new RHSensor42();
            CloneData(ds);
            return ds;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // 32768 counts give 32768 * 100 / 65536 = 50 percent.
            return rawData[0] * scale / FullRaw;
        }

        public override Int32 ReverseXferFunction(double rawSensorValue)
        {
            // Truncates, so 50 percent maps back to 32768 and fractional counts are dropped.
            return (Int32)(rawSensorValue / scale * FullRaw);
        }
    }
}
