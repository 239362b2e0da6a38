using System;

using Microsoft.CSharp.RuntimeBinder;

using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    /// <summary>
    /// The Absolute Pressure Sensor 2B Class
    /// </summary>
    /// <seealso cref="LorraVex.Sensors.DeviceSensors"/>
    public class AbsolutePressureSensor2B : DeviceSensors
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AbsolutePressureSensor2B"/> class.
        /// </summary>
        public AbsolutePressureSensor2B() : base(null, 3, 43)
        {
            // Both constructors set the same display settings: kPa is the default and SI unit, and
            // psi the US unit.
            DisplayPattern = "###.####";
            Units = "kpa";
            USUnits = "psi";
            SIUnits = "kpa";
            Unit = LorraVex.Utilities.Units.Pressure;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbsolutePressureSensor2B"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces"> The decimal places. </param>
        public AbsolutePressureSensor2B(ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, 43)
        {
            DisplayPattern = "###.####";
            Units = "kpa";
            USUnits = "psi";
            SIUnits = "kpa";
            Unit = LorraVex.Utilities.Units.Pressure;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A clone of the current instance.
        /// </returns>
        public override DeviceSensors Clone()
        {
            // Built with the parameterless constructor (null logger, 3 places); CloneData then
            // copies the state.
            AbsolutePressureSensor2B tTemp = new AbsolutePressureSensor2B();
            CloneData(tTemp);
            return tTemp;
        }

        /// <summary>
        /// Raw value the logger sends when the sensor reports an error.
        /// </summary>
        private const int kRAW_SENSOR_ERROR = 65534;

        /// <summary>
        /// Implements transfer function ( raw value  -&gt; _units_ ).
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="calibration"></param>
        /// <returns> </returns>
        public override double Xfer(Double[] rawData, DynamicProperty calibration)
        {
            dynamic cal = calibration;

            // -888.888 marks an unavailable reading; it is returned unchanged whenever calibration
            // is null, holds fewer than six coefficients, or the first raw value is already that
            // marker.
            if (cal == null || cal.coefficients.Length < 6 || rawData[0] == -888.888)
            {
                return -888.888;
            }

            double rawValue, temperature;
            double result;

            rawValue = rawData[0];
            temperature = rawData[1];

            // Six-term polynomial: A0 + A1*T + A2*R + A3*T² + A4*R² + A5*T*R, with R the raw value
            // and T the temperature from the second raw slot.
            result = cal.coefficients[0] +
                     cal.coefficients[1] * temperature +
                     cal.coefficients[2] * rawValue +
                     cal.coefficients[3] * temperature * temperature +
                     cal.coefficients[4] * rawValue * rawValue +
                     cal.coefficients[5] * temperature * rawValue;

            // The polynomial result passes through ConvertToSIUnits, which leaves the -888.888
            // marker untouched.
            result = ConvertToSIUnits(result);

            return result;
        }

        /// <summary>
        /// Xfers the specified raw data.
        /// </summary>
        /// <param name="rawData">Raw data from logger.</param>
        /// <param name="convertUnits">If true, returning value will be converted from MKS (metric) to the display units set in the product.</param>
        /// <returns>
        /// Raw value.
        /// </returns>
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // 65534 is the logger's sensor-error code; it becomes the -888.888 marker, and any
            // other value is returned as the raw integer with no units conversion.
            if(rawData[0] == kRAW_SENSOR_ERROR)
			{
				return -888.888;
			}

            return rawData[0];
        }

        /// <summary>
        /// Xfers the specified value.
        /// </summary>
        /// <param name="value">Raw value from logger.</param>
        /// <param name="tempC">Temperature in Celsius.</param>
        /// <param name="coeffArray">Coefficients.</param>
        /// <returns>
        /// Response in default display units.
        /// </returns>
        public override double Xfer(int value, double tempC, float[] coeffArray)
        {
			// This overload treats -888 as the error input, not 65534, so a raw 65534 is evaluated
			// by the polynomial here.
			if (value == -888)
            {
                return -888.888;
            }

			var result = coeffArray[0] + // A0
						 coeffArray[1] * tempC + 	  // A1
						 coeffArray[2] * value + 	  // A2
						 coeffArray[3] * tempC * tempC + // A3
						 coeffArray[4] * value * value + // A4
						 coeffArray[5] * tempC * value;	// A5

			return ConvertToSIUnits(result);
        }

        /// <summary>
        /// Transfers the specified raw data.
        /// </summary>
        /// <param name="rawData">Raw data.</param>
        /// <param name="tempC">Temp in c.</param>
        /// <param name="coeffArray">Coefficients array.</param>
        /// <param name="avgRawValue">Average raw data.</param>
        /// <returns>Value.</returns>
        internal override double Xfer(Int32 rawData, double tempC, Single[] coeffArray, Int32 avgRawValue)
		{
            // Only the deviation is checked for the error code; the average is not.
            if (rawData == kRAW_SENSOR_ERROR)
            {
                return -888.888;
            }

			// rawData is the raw standard deviation. The deviation in units is computed by running
			// both the average and the average minus that deviation through the same polynomial,
			// then taking the absolute gap between the two outputs.
			var avgYValue = Xfer(avgRawValue, tempC, coeffArray);
			int xValue = avgRawValue - rawData;
			var yValue = Xfer(xValue, tempC, coeffArray);
			return Math.Abs(yValue - avgYValue);
		}

        /// <summary>
        /// Converts to us units.
        /// </summary>
        /// <param name="inputValue">The input value.</param>
        /// <returns></returns>
        public override double ConvertToUSUnits(double inputValue)
        {
            // The marker is compared exactly so it is never scaled into a plausible-looking
            // pressure.
            if (inputValue == -888.888)
                return -888.888;
            return Unit.ToUS(inputValue);

        }

        /// <summary>
        /// Converts to si units.
        /// </summary>
        /// <param name="inputValue">The input value.</param>
        /// <returns></returns>
        public override double ConvertToSIUnits(double inputValue)
        {
            if (inputValue == -888.888)
                return -888.888;
            return Unit.ToSI(inputValue);
        }
    }
}
