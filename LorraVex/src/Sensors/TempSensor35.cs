using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Linear 12-bit sensor whose limits are found by binary search over the rounded forward curve.
    /// </summary>
    public class TempSensor35 : DeviceSensors, ISensorInterface
    {
        private readonly double FullRaw = Math.Pow(2.0, 12.0);
        private readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };
        
        public TempSensor35() : base(null, 3, SENSOR35)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor35(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR35)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor35();
            CloneData(clone);
            return clone;
        }

        /// <summary>
        /// Example: raw 2048 gives 0.5 × 175.72 − 46.85 = 41.01 °C.
        /// </summary>
        private double GetRealTempValue(double rawValue)
        {
            const double CONST_A = 175.72;
            // This divisor must stay equal to FullRaw, or the search range and the formula drift
            // apart.
            const double CONST_B = 4096;
            const double CONST_C = 46.85;

            double realValue = ((double)rawValue / CONST_B) * CONST_A - CONST_C;
            return realValue;
        }
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Rounded to DecimalPlaces before any °F conversion, so the reverse search compares
            // rounded values.
            double val = GetRealTempValue(Convert.ToDouble(rawData[0]));
            double calc = Math.Round(val, DecimalPlaces);

            if (convertUnits) calc = ConvertToUSUnits(calc);
            return calc;
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            int low = 0;
            int high = (int)FullRaw - 1;
            int val = high / 2;
            // Sentinel outside 0 to 4095 so the first pass always runs.
            int lastVal = 2000000;
            int maxLoop = (int)FullRaw - 1;
            int cnt = 0;
            double temp;
            double calc;
            // The target is rounded to 3 decimals to match the rounding of each candidate.
            double rawSensorValueRound = Math.Round(rawSensorValue * 1000) / 1000;

            // Calculate target indexes until calculated value matches given value or until the 
            // maximum number of tries is reached
            while ((val != lastVal) && (cnt < maxLoop))
            {
                lastVal = val;
                temp = Xfer(val);
                calc = Math.Round(temp * 1000) / 1000;
                
                // If the value at the target index equals the given value return the index
                if (calc.Equals(rawSensorValueRound))
                    return val;

                // Position the high and low values around the wanted value by moving the target index
                if (temp < rawSensorValue)
                {
                    // The temperature rises with raw here, so a low result moves the lower bound
                    // up.
                    low = val;
                    val = (high - low) / 2 + low;
                }
                else
                {
                    high = val;
                    val = (high - low) / 2 + low;
                }

                cnt++;

                // If the target index stop returning the same value return it.  This means that the 
                // adjusted index must be rounded so it doesn't get hung on a .5 and return the same number
                if (val == lastVal)
                {
                    return val;
                }
            }

            // The while loop shouldn't execute more that the maximum number of values this sensor can report
            return -1;
        }

        public override double ConvertToUSUnits(double inputValue)
        {
            return ConvertTemperatureToUSUnits(inputValue);
        }

        public override double ConvertToSIUnits(double inputValue)
        {
            return ConvertTemperatureToSIUnits(inputValue);
        }

        /// <summary>
        /// Limits for this sensor are stored as temperatures, not raw counts.
        /// </summary>
        public override bool UsesRealForLimits()
        {
            return true;
        }
    }
}
