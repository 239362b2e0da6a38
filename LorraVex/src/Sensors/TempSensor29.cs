/*
 * Maps a 12-bit code linearly to °C as raw·175.72/4096 − 46.85, converting to °F on request.
 * Instead of searching, it inverts the same line directly, and it applies no rounding to
 * DecimalPlaces.
 */
using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class TempSensor29 : DeviceSensors, ISensorInterface
    {
		private static readonly ushort SensorBitSize = 12;
		private static readonly double FullRaw = Math.Pow(2,SensorBitSize);
        private static readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        private static readonly double CONST_A = 175.72;
        /// <summary>
        /// Static fields are initialized in textual order, so FullRaw must stay declared above this
        /// line or CONST_B would read 0.
        /// </summary>
        private static readonly double CONST_B = FullRaw;
        private static readonly double CONST_C = 46.85;

		public TempSensor29() : base(null, 3, SENSOR29)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor29(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR29)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor29();
            CloneData(clone);
            return clone;
        }
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double temp = getCelsiusWithRawValue(rawData[0]);

            if (convertUnits) temp = ConvertToUSUnits(temp);
            return temp;
        }
        private double getCelsiusWithRawValue(int sensorValue)
        {
            // Raw 2048 gives 2048·175.72/4096 − 46.85 = 41.01 °C; each code step is worth about
            // 0.043 °C.
            double temp = sensorValue * CONST_A / CONST_B - CONST_C;
            return temp;
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            // The cast truncates toward zero, so a result a hair below a whole code drops to the
            // code beneath it. Nothing here clamps the result to 0–4095.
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
