/*
 * Turns a 12-bit raw code for this sensor type into °C through the inherited TempC, using the
 * 10000 and infinity parameter pair. The result is rounded to DecimalPlaces and then converted to
 * °F if asked. ReverseXferFunction bisects over codes 0 to 4095, calling Xfer at each midpoint
 * until the rounded result matches the target or the midpoint stops moving. UsesRealForLimits
 * reports true.
 */
using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class TempSensor25 : DeviceSensors, ISensorInterface
    {
        private readonly double FullRaw = Math.Pow(2.0, 12.0);
        private readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };

        public TempSensor25() : base(null, 3, SENSOR25)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor25(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR25)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor25();
            CloneData(clone);
            return clone;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double val = TempC(Convert.ToDouble(rawData[0]), FullRaw, ParamValues[0], ParamValues[1]);
            // The value is rounded in °C first, so a °F result is converted from the already
            // rounded value.
            double calc = Math.Round(val, DecimalPlaces);

            if (convertUnits) calc = ConvertToUSUnits(calc);
            return calc;
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            int low = 0;
            int high = (int)FullRaw - 1;
            int val = high / 2;
            int lastVal = 2000000;
            int maxLoop = (int)FullRaw - 1;
            int cnt = 0;
            double temp;
            double calc;
            // Target and computed values are compared at three decimals: a target of 25.00049 and
            // a computed 25.0004 both round to 25.000 and match.
            double rawSensorValueRound = Math.Round(rawSensorValue * 1000) / 1000;

            while ((val != lastVal) && (cnt < maxLoop))
            {
                lastVal = val;
                temp = Xfer(val);
                calc = Math.Round(temp * 1000) / 1000;
                if (calc.Equals(rawSensorValueRound))
                    return val;

                // A value above the target raises low, so the search expects temperature to fall
                // as the code rises; from the first midpoint of 2047 the next is 3071 or 1023.
                if (temp > rawSensorValue)
                {
                    low = val;
                    val = (high - low) / 2 + low;
                }
                else
                {
                    high = val;
                    val = (high - low) / 2 + low;
                }
                cnt++;

                // Halving can no longer move the midpoint, so the last code tried is returned as
                // the closest.
                if (val == lastVal)
                {
                    return val;
                }
            }
            // Returned only after 4095 passes with neither a match nor a settled midpoint.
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

        public override bool UsesRealForLimits()
        {
            return true;
        }
    }
}
