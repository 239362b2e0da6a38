/*
 * Uses the same linear conversion as the 12-bit classes but over a 14-bit range: °C is
 * raw·175.72/16384 − 46.85, with °F on request. The reverse direction solves that line for the
 * code directly. No rounding to DecimalPlaces is applied.
 */
using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class TempSensor2F : DeviceSensors, ISensorInterface
    {
		private static readonly ushort SensorBitSize = 14;
		private static readonly double FullRaw = Math.Pow(2,SensorBitSize);
        private static readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        private static readonly double CONST_A = 175.72;
        /// <summary>
        /// Static fields are initialized in textual order, so FullRaw must be declared before this
        /// line or CONST_B would be 0.
        /// </summary>
        private static readonly double CONST_B = FullRaw;
        private static readonly double CONST_C = 46.85;

		public TempSensor2F() : base(null, 3, SENSOR2F)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor2F(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR2F)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor2F();
            CloneData(clone);
            return clone;
        }
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double temp = getCelsiusWithRawValue(rawData[0]);

            if (convertUnits) temp = ConvertToUSUnits(temp);
            return temp;
        }
		private double getCelsiusWithRawValue(int rawSensorValue)
        {
            // Raw 8192 gives 8192·175.72/16384 − 46.85 = 41.01 °C; each code is worth about 0.0107
            // °C, four times finer than the 12-bit form.
            double temp = rawSensorValue * CONST_A / CONST_B - CONST_C;
            return temp;
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            // The int cast truncates toward zero, so a value that lands just under a whole code
            // returns the code below it; the result is not clamped to 0–16383.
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
