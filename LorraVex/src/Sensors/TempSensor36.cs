/*
 * Converts a 12-bit raw reading to °C as raw / 4096 × 175.72 − 46.85, and converts back with a
 * truncated inverse. CONST_B is taken from FullRaw, so the divisor follows SensorBitSize. The
 * formula matches TempSensor23 but divides before it multiplies, and both orders give the same
 * value for a raw count up to floating-point rounding.
 */
using System;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Linear 12-bit sensor: T = raw / 4096 × 175.72 − 46.85.
    /// </summary>
    public class TempSensor36 : DeviceSensors, ISensorInterface
    {
        private static readonly ushort SensorBitSize = 12;
        private static readonly double FullRaw = Math.Pow(2, SensorBitSize);
        private static readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        private static readonly double CONST_A = 175.72;
        /// <summary>
        /// Static initializers run in textual order, so FullRaw is already 4096 here. Moving this
        /// line above FullRaw would leave CONST_B at 0.
        /// </summary>
        private static readonly double CONST_B = FullRaw;
        private static readonly double CONST_C = 46.85;

        /// <summary>
        /// Passes SENSOR36 to the base, with a null logger and 3 decimal places. Clone uses this
        /// form.
        /// </summary>
        public TempSensor36() : base(null, 3, Utilities.Constants.SENSOR36)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor36(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, Utilities.Constants.SENSOR36)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }

        public override DeviceSensors Clone()
        {
            var clone = new TempSensor36();
            CloneData(clone);
            return clone;
        }
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // The double cast comes before the division, so raw 2048 gives 41.01 °C rather than an
            // integer result.
            double temp = rawData[0]/CONST_B*CONST_A - CONST_C;

            if (convertUnits) temp = ConvertToUSUnits(temp);
            return temp;
        }

        /// <summary>
        /// Truncating inverse of Xfer. It is not clamped to 0 to 4095, and it truncates toward zero
        /// for negative results.
        /// </summary>
        public override int ReverseXferFunction(double rawSensorValue)
        {
            // For example, −50 °C gives −73.4, truncated to −73, and 0 °C gives 46.85 × 4096 /
            // 175.72 ≈ 1092.06, truncated to 1092.
            int val = (int)((rawSensorValue + CONST_C) * CONST_B / CONST_A);
            return val;
        }

        public override double ConvertToUSUnits(double inputValue)
        {
            return ConvertTemperatureToUSUnits(inputValue);
        }

        public override double ConvertToSIUnits(double inputValue)
        {
            return ConvertTemperatureToSIUnits(inputValue);
        }
    }
}
