/*
 * Converts a 12-bit raw reading to a temperature through TempC, and converts a temperature back to
 * raw counts. The array form of Xfer passes the raw count, a 4096-count span and the parameters
 * 10000 and positive infinity to TempC. It then rounds to DecimalPlaces and optionally converts to
 * Fahrenheit. ReverseXferFunction inverts this by binary search over the raw range, calling Xfer
 * for each probe, so it relies on the forward conversion moving in one direction only.
 */
using System;
namespace LorraVex.Sensors
{
    public class TempSensor3E : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// This parameterless form, which Clone uses, passes no logger and fixes the decimal places
        /// at 3.
        /// </summary>
        public TempSensor3E() : base(null, 3, 62)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }
        public TempSensor3E(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, 62)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }
        /// <summary>
        /// This 4096-count span is passed to TempC and also sets the upper bound of the reverse
        /// search.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2, 12);
        private readonly double[] ParamValues = { 10000, double.PositiveInfinity };


        public override DeviceSensors Clone()
        {
            TempSensor3E ts = new TempSensor3E();
            CloneData(ts);
            return ts;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double temp = TempC(Convert.ToDouble(rawData[0]), FullRaw, ParamValues[0], ParamValues[1]);
            // Rounding is applied to the Celsius value, before the optional unit conversion.
            double rtnvalue = Math.Round(temp, DecimalPlaces);
            if (convertUnits)
                rtnvalue = ConvertToUSUnits(rtnvalue);
            return rtnvalue;

        }
        public override int ReverseXferFunction(double rawSensorValue)
        {
            int low = 0;
            int high = (int)FullRaw - 1;
            int mid = (high / 2);
            // This starts far outside 0..4095, so the first loop test always passes.
            int prevb = 2000000;
            int maxLoops = (int)FullRaw - 1;
            int loop = 0;
            double tt, ttroud;
            // The target and each probe are compared at three decimals, so an early match happens
            // only when they agree to 0.001.
            double mm = System.Math.Round(rawSensorValue * 1000.0) / 1000.0;
            while (mid != prevb && loop < maxLoops)
            {
                prevb = mid;
                tt = Xfer(mid);
                ttroud = System.Math.Round(tt * 1000.0) / 1000.0;
                if (ttroud.Equals(mm))
                    return mid;
                // A probe above the target raises the lower bound, so the search assumes readings
                // fall as raw counts rise. For example, the first probe is 2047, and a reading
                // that is too high makes the next probe (4095 - 2047) / 2 + 2047 = 3071.
                if (tt > rawSensorValue)
                {
                    low = mid;
                    mid = ((high - low) / 2) + low;
                }
                else
                {
                    high = mid;
                    mid = ((high - low) / 2) + low;
                }
                loop++;
                // Once halving no longer moves mid, the last probe is returned as the closest raw
                // value. The -1 result comes only after 4095 iterations that never settle.
                if (mid == prevb)
                {

                    return mid;

                }
            }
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
