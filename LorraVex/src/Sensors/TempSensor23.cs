/*
 * Converts a 12-bit or a 16-bit raw reading into a temperature in °C with T = raw × 175.72 / 2^n −
 * 46.85, and maps a temperature back to a raw count with the truncated inverse. Both classes
 * derive from DeviceSensors, set the same °C and °F display units in each constructor, and differ
 * only in the divisor held in CONST_B. Xfer can hand its °C result to the inherited °F conversion.
 * Clone builds a fresh instance through the parameterless constructor and then passes it to
 * CloneData.
 */
using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Linear 12-bit sensor: T = raw × 175.72 / 4096 − 46.85.
    /// </summary>
    public class TempSensor23 : DeviceSensors, ISensorInterface
    {
        private static readonly ushort SensorBitSize = 12;
        private static readonly double CONST_A = 175.72;
        private static readonly double FullRaw = Math.Pow(2, SensorBitSize);
        /// <summary>
        /// Per-instance divisor equal to 2^12. It must match SensorBitSize.
        /// </summary>
        private double CONST_B = 4096.0;
        private static readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        private static readonly double CONST_C = 46.85;

		/// <summary>
		/// Defaults to a null logger and 3 decimal places. Clone relies on this form, so anything
		/// CloneData does not set keeps these defaults.
		/// </summary>
		public TempSensor23() : base(null, 3, SENSOR23)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor23(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR23)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor23();
            CloneData(clone);
            return clone;
        }
        /// <summary>
        /// Only rawData[0] is read, so a null or empty array throws. Raw 0 gives −46.85 °C and raw
        /// 4095 gives about 128.83 °C.
        /// </summary>
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Example: raw 2048 gives 87.86 − 46.85 = 41.01 °C. No rounding is applied here.
            double temp = rawData[0] * CONST_A / CONST_B - CONST_C;

            // When convertUnits is true, the °C value goes through ConvertToUSUnits, so the caller
            // gets °F instead.
            if (convertUnits) temp = ConvertToUSUnits(temp);
            return temp;
        }
        /// <summary>
        /// A temperature below −46.85 °C yields a negative count. For example, −50 gives −3.15 ×
        /// 4096 / 175.72 ≈ −73.4, which is truncated to −73.
        /// </summary>
        public override int ReverseXferFunction(double rawSensorValue)
        {
            // Inverse of Xfer, truncated toward zero. 41.01 gives 2048. Results are not clamped to
            // the 12-bit range.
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
    /// <summary>
    /// Same linear formula over a 16-bit range; unlike TempSensor23, it does not declare
    /// ISensorInterface.
    /// </summary>
    public class TempSensor23_16 : DeviceSensors
    {
        private static readonly ushort SensorBitSize = 16;
        private static readonly double FullRaw = Math.Pow(2, SensorBitSize);

        /// <summary>
        /// Divisor equal to 2^16, so raw 32768 gives 41.01 °C.
        /// </summary>
        private double CONST_B = 65536.0;
        private static readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        private static readonly double CONST_A = 175.72;
        private static readonly double CONST_C = 46.85;

        /// <summary>
        /// Passes the same SENSOR23 value to the base as TempSensor23 does, with a null logger and
        /// 3 decimal places.
        /// </summary>
        public TempSensor23_16() : base(null, 3, SENSOR23)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor23_16(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR23)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor23_16();
            CloneData(clone);
            return clone;
        }
        /// <summary>
        /// Over 0 to 65535 the result runs from −46.85 °C to about 128.87 °C. Each count is about
        /// 0.0027 °C, sixteen times finer than the 12-bit class.
        /// </summary>
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double temp = rawData[0] * CONST_A / CONST_B - CONST_C;

            if (convertUnits) temp = ConvertToUSUnits(temp);
            return temp;
        }
        public override int ReverseXferFunction(double rawSensorValue)
        {
            // Truncates the inverse. Out-of-range temperatures give indexes outside 0 to 65535.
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
