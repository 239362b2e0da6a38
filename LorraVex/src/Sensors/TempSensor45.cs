/*
 * Maps raw readings to Celsius with a linear formula and inverts that formula with a matching
 * linear scale. The array form of Xfer runs from -45 °C at raw 0 to 130 °C at raw 16382. The
 * single-int form instead reinterprets the integer's 32 bits as an IEEE single-precision float.
 * Neither form applies convertUnits; unit changes happen only through ConvertToUSUnits and
 * ConvertToSIUnits.
 */
using System;
namespace LorraVex.Sensors
{
    public class TempSensor45 : DeviceSensors, ISensorInterface
    {
        public TempSensor45() : base(null, 3, 69)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }

        public TempSensor45(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, 69)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = Utilities.Units.Temperature;

        }

        private readonly double FullRaw = Math.Pow(2, 16);
        private readonly double[] ParamValues = { 10000, double.PositiveInfinity };
        private double a_coeff = 1.35965271E-15;
        private double b_coeff = -2.30427731E-12;
        private double c_coeff = -5.4368437E-09;
        private double d_coeff = 2.62007805E-05;
        private double e_coeff = 0.222192256;
        private double f_coeff = -242.011525;
        private double bspRtdTempBalanceResistor = 4020;
        private double bspRtdTempGain = 4;
        private double bspRtdTempGainMultiplier = 32767;


        public override DeviceSensors Clone()
        {
            TempSensor45 ts = new TempSensor45();
            CloneData(ts);
            return ts;
        }

        public override double Xfer(int rawData, bool convertUnits)
        {
            byte[] fb = BitConverter.GetBytes(rawData);
            float floatRes = BitConverter.ToSingle(fb, 0);
            return floatRes;
        }
        /// <summary>
        /// Only rawData[0] is read, so an empty array throws IndexOutOfRangeException.
        /// </summary>
        public override double Xfer(int[] rawData, bool convertUnits)
        {

            // Temperature = -45 + 175 * (rawTemp / (2^14 – 2))
            return -45 + 175.0 * rawData[0] / 16382.0;
        }
        public override int ReverseXferFunction(double rawSensorValue)
        {

            // This scales by 16384 and truncates. For example, 25 °C gives 16384 * 70 / 175 =
            // 6553.6, stored as 6553, which the array Xfer maps back to about 25.002 °C.
            return (int)(16384.0 * ((rawSensorValue + 45.0) / 175.0));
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
