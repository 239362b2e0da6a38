/*
 * Converts a raw count from a resistive divider circuit to temperature, and converts a temperature
 * back to counts. GetCelsiusValue turns the count into ohms against a 4020 Ω balance resistor,
 * with a full scale of 1 × 32768 counts. It then evaluates a fifth-order polynomial in that
 * resistance to get Celsius, and the array form of Xfer optionally converts the result to
 * Fahrenheit. ReverseXferFunction uses a Callendar–Van Dusen-style polynomial for a 1000 Ω element
 * to get a resistance, then maps it back through the same divider.
 */
using System;
namespace LorraVex.Sensors
{
    public class TempSensorDD : DeviceSensors, ISensorInterface
    {
        public TempSensorDD() : base(null, 3, 221)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }

        public TempSensorDD(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, 221)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }
        private readonly double FullRaw = Math.Pow(2, 15);
        private readonly double[] ParamValues = { 10000, double.PositiveInfinity };
        private double a_coeff = 1.35965271E-15;
        private double b_coeff = -2.30427731E-12;
        private double c_coeff = -5.4368437E-09;
        private double d_coeff = 2.62007805E-05;
        private double e_coeff = 0.222192256;
        private double f_coeff = -242.011525;
        private double bspRtdTempBalanceResistor = 4020;
        private double bspRtdTempGain = 1;
        private double bspRtdTempGainMultiplier = 32768;

        public override DeviceSensors Clone()
        {
            TempSensorDD ts = new TempSensorDD();
            CloneData(ts);
            return ts;
        }
        private double GetCelsiusValue(int rawSensorValue)
        {
           
            double tempVal = Convert.ToDouble(rawSensorValue);
            // Counts become ohms as raw × 4020 / (32768 − raw). Raw 6527 gives about 1000 Ω, and
            // at raw 32768 the denominator is zero, so the double result is infinity.
            double Rrtd = ((tempVal * bspRtdTempBalanceResistor) / ((bspRtdTempGain * bspRtdTempGainMultiplier) - tempVal));

            // At 1000 Ω the terms sum to about 0.0002, so that resistance reads as roughly 0 °C.
            double celsius = (a_coeff * Math.Pow(Rrtd, 5)) + (b_coeff * Math.Pow(Rrtd, 4)) + (c_coeff*Math.Pow(Rrtd, 3)) + (d_coeff * Math.Pow(Rrtd, 2)) + (e_coeff * Rrtd) + f_coeff;

            return celsius;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Only rawData[0] is read, so an empty array throws.
            double value = GetCelsiusValue(rawData[0]);
            if (convertUnits)
                value = ConvertToUSUnits(value);
            return value;
        }
        /// <summary>
        /// Treats its argument as a temperature in °C and returns counts truncated toward zero.
        /// </summary>
        public override int ReverseXferFunction(double rawSensorValue)
        {
            double R0r = 1000;
            double alpha = 0.0039083;
            double delta = -0.000000577500;
            double beta = -0.000000000004183;
            // The cubic term uses (T − 100) at every input. At T = 0 every term except the 1
            // vanishes, so the resistance is exactly 1000 Ω.
            double Rrdt = (R0r * (1 + (alpha * rawSensorValue) + (delta * Math.Pow(rawSensorValue, 2)) + (((rawSensorValue) - 100) * beta * Math.Pow(rawSensorValue, 3))));
            // This inverts the divider in GetCelsiusValue: 32768 / (4020 / 1000 + 1) = 6527.5,
            // returned as 6527, which reads back as about 0 °C.
            double ForC = (bspRtdTempGain * bspRtdTempGainMultiplier) / ((bspRtdTempBalanceResistor / Rrdt) + 1);
            return (int)ForC;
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
