/*
 * Converts a 10-bit thermistor-divider reading to °C with the Steinhart–Hart equation, or to °F on
 * request, and bisects back from a temperature to a raw code. Raw 1022 is an error code that Xfer
 * turns into -888.888. Both unit converters pass that value through unchanged, so it is still
 * recognisable after conversion.
 */
using System;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class TempSensor22 : DeviceSensors, ISensorInterface
    {
        private const int kRAW_SENSOR_ERROR = 1022;
        private const double kSENSOR_ERROR_VALUE = -888.888;

        /// <summary>
        /// 1023 is the top 10-bit code; it forms the base of the divider ratio below, and the
        /// reverse search covers codes 0 to 1022.
        /// </summary>
        private readonly double FullRaw = Math.Pow(2.0, 10.0) - 1;
        private readonly double[] ParamValues = { 10000.0, Double.PositiveInfinity };

        public TempSensor22() : base(null, 3, SENSOR22)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor22(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR22)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor22();
            CloneData(clone);
            return clone;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            if (rawData[0] == kRAW_SENSOR_ERROR)
            {
                return kSENSOR_ERROR_VALUE;
            }
            else
            {
                const double a = 1.02618067755298E-03;
                const double b = 2.39666246466716E-04;
                const double c = 1.54558443560888E-07;
                const double degKelvin = 273.16;

                double realValue;
                // Half a count is added to centre the code in its step, so raw 511 becomes 511.5.
                double rawValue = rawData[0] + 0.5;

                // Turns the code into a resistance relative to the 10000 reference: raw 511 gives
                // 511.5/(1023-511.5)*10000 = 10000.
                rawValue = (double)(rawValue / (FullRaw - rawValue) * ParamValues[0]);
                double lnRV = Math.Log(rawValue);
                // Steinhart–Hart gives 1/T = a + b·ln R + c·(ln R)³ in kelvin; for R = 10000 this
                // is about 298.12 K, and subtracting 273.16 leaves about 24.96 °C. The float casts
                // reduce the result to single precision, and unlike the TempC-based classes this
                // one does no rounding to DecimalPlaces.
                realValue = (float)(1.0 / (a + b * lnRV + c * Math.Pow(lnRV, 3)));
                realValue = (float)(realValue - degKelvin);
                if (convertUnits)
                    realValue = ConvertToUSUnits(realValue);
                return realValue;
            }
        }

        public override int ReverseXferFunction(double rawSensorValue)
        {
            int low = 0;
            int high = (int)FullRaw - 1;
            // The search starts midway at 511, and 1022 serves both as the top of the range and as
            // the cap on passes.
            int val = high / 2;
            int lastVal = 2000000;
            int maxLoop = (int)FullRaw - 1;
            int cnt = 0;
            double temp;
            double calc;
            double rawSensorValueRound = Math.Round(rawSensorValue * 1000) / 1000;

            while ((val != lastVal) && (cnt < maxLoop))
            {
                lastVal = val;
                temp = Xfer(val);
                calc = Math.Round(temp * 1000) / 1000;

                if (calc.Equals(rawSensorValueRound))
                    return val;

                // A computed value above the target raises low, so the search expects temperature
                // to fall as the code rises.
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

                if (val == lastVal)
                {
                    return val;
                }
            }

            // A result of -1 means no match and no settled midpoint within 1022 passes.
            return -1;
        }

        public override double ConvertToUSUnits(double inputValue)
        {
            if (inputValue == kSENSOR_ERROR_VALUE) return kSENSOR_ERROR_VALUE;
            else return ConvertTemperatureToUSUnits(inputValue);
        }

        public override double ConvertToSIUnits(double inputValue)
        {
            if (inputValue == kSENSOR_ERROR_VALUE) return kSENSOR_ERROR_VALUE;
            else return ConvertTemperatureToSIUnits(inputValue);
        }
    }
}
