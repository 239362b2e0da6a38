using System;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Represents the Relative humidity sensor Type 2D.
    /// </summary>
    public class RHSensor2D : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// A 12-bit reading, though the quadratic below does not use this value.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2, 12);
        private readonly double C1 = -2.0468;
        private readonly double C2 = 0.0367;
        /// <summary>
        /// Second-order fit: RH = C1 + C2*x + C3*x^2; for x = 2000, -2.0468 + 73.4 - 6.382 is about
        /// 64.97 percent.
        /// </summary>
        private readonly double C3 = -0.0000015955;

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor2D"/> class.
        /// </summary>
        public RHSensor2D()
            : base(null, 1, Convert.ToByte(0x2D))
        {
            DisplayPattern = "###.#";
            this.Units = "%";
            USUnits = "%";
            SIUnits = "%";
            this.Unit = Utilities.Units.Humidity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RHSensor2D"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces">The number of decimal places.</param>
        public RHSensor2D(Logs.ILogger logger, int decimalPlaces)
            : base(logger, decimalPlaces, Convert.ToByte(0x2D))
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
            var ds = new RHSensor2D();
            CloneData(ds);
            return ds;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            var realValue = C1 + C2 * rawData[0] + C3 * Math.Pow(rawData[0], 2);

            return realValue;
        }

        public override Int32 ReverseXferFunction(double rawSensorValue)
        {
            // Solves C3*x^2 + C2*x + (C1 - RH) = 0 for the raw count, with a as the constant term.
            var a = C1 - rawSensorValue;
            // With C3 negative, this root is the smaller, in-range one; 64.97 percent gives back
            // about 2000.
            var x = (-C2 + Math.Sqrt(Math.Pow(C2, 2) - (4 * a * C3))) / (2 * C3);
            // Truncation may return one count below the original; a negative discriminant yields
            // NaN before the cast.
            return (Int32)x;
        }
    }
}
