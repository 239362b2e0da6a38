/*
 * Turns a 12-bit raw reading from this sensor type into a temperature in °C, or in °F on request,
 * and searches back from a temperature to the raw code that produces it. Xfer passes the raw code,
 * the full-scale count and the ParamValues pair to the inherited TempC. It then rounds to
 * DecimalPlaces and converts units last. ReverseXferFunction bisects over raw codes, calling Xfer
 * at each midpoint. The ABBREVIATIONS table in the same file fills its localized strings from a
 * resource service the first time that class is used.
 */
using System;
using LorraVex.Common;
using LorraVex.Utilities;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class ABBREVIATIONS
    {
        /// <summary>
        /// The enum member's name is the resource key, so renaming a TelnotroResources member
        /// changes which string is fetched.
        /// </summary>
        private static string GetStringByMesurementResource(TelnotroResources measurementType)
        {
            // The service is resolved again on every call, so while the STRING initializer runs,
            // this lookup happens once for each entry.
            var resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            return resourceService.GetResourceString(measurementType.ToString());
        }
        /// <summary>
        /// Filled once, when the class is first touched, so NorsaFen.Current and its
        /// IResourceService must be available before any code reads STRING. Slot 0 is the empty
        /// string, so lookups start at index 1.
        /// </summary>
        public static string[] STRING = { "", GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN2), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN3), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN4), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN5), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN6), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN7),
            GetStringByMesurementResource(TelnotroResources.ABBR_CO2), GetStringByMesurementResource(TelnotroResources.ABBR_DisOx), GetStringByMesurementResource(TelnotroResources.ABBR_Conductivity), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN8), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN9), GetStringByMesurementResource(TelnotroResources.ABBR_Turbidity), GetStringByMesurementResource(TelnotroResources.ABBR_pH), GetStringByMesurementResource(TelnotroResources.ABBR_RH),
            GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN10), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN11), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN12), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN13), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN14), GetStringByMesurementResource(TelnotroResources.ABBR_HYPHEN15), GetStringByMesurementResource(TelnotroResources.ABBR_Illuminance), GetStringByMesurementResource(TelnotroResources.ABBR_Node), GetStringByMesurementResource(TelnotroResources.ABBR_Level), GetStringByMesurementResource(TelnotroResources.ABBR_Temparature), GetStringByMesurementResource(TelnotroResources.ABBR_Logger) };
    }

    public class TempSensor21 : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// 4096 counts for a 12-bit reading; the reverse search covers codes 0 to 4095.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2.0, 12.0);
        private readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };

        public TempSensor21() : base(null, 3, SENSOR21)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor21(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR21)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }

        public override DeviceSensors Clone()
        {
            // The copy starts from the parameterless constructor's defaults (no logger, three
            // decimal places), so anything that differs on this instance has to come across
            // through CloneData.
            var clone = new TempSensor21();
            CloneData(clone);
            return clone;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double val = TempC(Convert.ToDouble(rawData[0]), FullRaw, ParamValues[0], ParamValues[1]);
            // Rounding happens in °C before conversion, so a °F result is computed from the
            // rounded value; with DecimalPlaces 3, 21.23456 becomes 21.235 first.
            double calc = Math.Round(val, DecimalPlaces);

            if (convertUnits) calc = ConvertToUSUnits(calc);
            return calc;
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            int low = 0;
            int high = (int)FullRaw - 1;
            int val = high / 2;
            // No raw code can equal this sentinel, so the loop condition holds on the first pass.
            int lastVal = 2000000;
            int maxLoop = (int)FullRaw - 1;
            int cnt = 0;
            double temp;
            double calc;
            // The target and each computed value are both rounded to three decimals before the
            // equality test, so a match means agreement to 0.001.
            double rawSensorValueRound = Math.Round(rawSensorValue * 1000) / 1000;

            while ((val != lastVal) && (cnt < maxLoop))
            {
                lastVal = val;
                temp = Xfer(val);
                calc = Math.Round(temp * 1000) / 1000;
                if (calc.Equals(rawSensorValueRound))
                    return val;

                // A computed value above the target raises low and a value below it lowers high,
                // so the search expects temperature to fall as the code rises. From val 2047 with
                // high 4095, the first branch gives (4095-2047)/2+2047 = 3071 and the second gives
                // 1023.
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

                // Integer halving can no longer move the midpoint, so the last code tried is
                // returned as the closest one even without an exact three-decimal match.
                if (val == lastVal)
                {
                    return val;
                }
            }
            // Reached only after 4095 passes with neither a match nor a settled midpoint.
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
            return false;
        }
    }
}
