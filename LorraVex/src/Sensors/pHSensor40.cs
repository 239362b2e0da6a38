using System;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Represents the pH 4.0 sensor.
    /// </summary>
    public class pHSensor40 : DeviceSensors, ISensorInterface
    {
        /// <summary>
        /// Constants of the Nernst relation: pH = 7 - mV * F / (2.303 * R * (T + 273.16) * 1000),
        /// with T in Celsius and the gas constant named Avagadros.
        /// </summary>
        private readonly double
            Proportionality = -1d,
            Faraday = 96485d,
            A = 2.303, //2.303
            Avagadros = 8.314, //8.314
            Kelvin = 273.16,
            VtomV = 1000d,
            CenterPt = 7d;

        /// <summary>
        /// Initializes a new instance of the <see cref="pHSensor40"/> class.
        /// </summary>
        public pHSensor40()
            : base(null, 2, Convert.ToByte(0x40))
        {
            DisplayPattern = "###.##";
            Units = "pH";
            USUnits = "pH";
            SIUnits = "pH";
            SensorName = "pH";
            Unit = Utilities.Units.pH;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="pHSensor40"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="decimalPlaces">The number of decimal places.</param>
        public pHSensor40(ILogger logger, int decimalPlaces)
            : base(logger, decimalPlaces, Convert.ToByte(0x40))
        {
            DisplayPattern = "###.##";
            Units = "pH";
            USUnits = "pH";
            SIUnits = "pH";
            SensorName = "pH";
            Unit = Utilities.Units.pH;
        }

        /// <summary>
        /// Clones the sensor definition for thread-safetys.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public override DeviceSensors Clone()
        {
            // Only Unit is set here; the remaining state is copied by CloneData, so the copy can
            // be used on another thread.
            var ds = new pHSensor40 { Unit = Unit };
            CloneData(ds);
            return ds;
        }

        /// <summary>
        /// Convert the input value to SI units
        /// </summary>
        /// <param name="inputValue">The sensor value in US units </param>
        /// <returns>
        /// The sensor value in SI units
        /// </returns>
        public override double ConvertToSIUnits(double inputValue)
        {
            return Unit.ToSI(inputValue);
        }

        /// <summary>
        /// Convert the input value to US units
        /// </summary>
        /// <param name="inputValue">The sensor value in SI units</param>
        /// <returns>
        /// The sensor value in US units
        /// </returns>
        public override double ConvertToUSUnits(double inputValue)
        {
            return Unit.ToUS(inputValue);
        }

        /// <summary>
        /// Reinterprets the 32-bit pattern of rawData[0] as an IEEE single instead of scaling it;
        /// convertUnits is ignored and only the first element is read.
        /// </summary>
        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Convert the array of ints to array of bytes (4 bytes each), then convert to the float.
            var bytes = BitConverter.GetBytes(rawData[0]);
            // BitConverter uses machine byte order, so the word must already be in host order.
            var f = BitConverter.ToSingle(bytes, 0);
            return f;
        }

        /// <summary>
        /// realData must hold temperature in Celsius at index 0 and millivolts at index 1;
        /// calibration must expose offset and slope at run time through dynamic binding.
        /// </summary>
        public override double Xfer(double[] realData, DynamicProperty calibration)
        {
            dynamic cal = calibration;
            var temperature = realData[0]; //Celsi
            var mivolts = realData[1];

            mivolts += -cal.offset;
            // Equal to dividing by slope; a zero slope gives an infinite or NaN result rather than
            // an exception.
            mivolts *= 10000d / (cal.slope * 10000d);
            // At 25 C, 59.16 mV corrected gives about -59.16 * 96485 / 2.303 / 8.314 / 298.16 /
            // 1000, or close to -1.0.
            var concentration = mivolts * Proportionality * Faraday / A / Avagadros / (temperature + Kelvin) / VtomV;

            // Neutral 0 mV maps to pH 7, so the -1.0 above yields pH 6.0.
            return concentration + CenterPt;
        }

        public override double Xfer(int[] rawData)
        {
            return Xfer(rawData, false);
        }

        /// <summary>
        /// avgValue is ignored; the int is reinterpreted as a float the same way as the array
        /// overload.
        /// </summary>
        public override double Xfer(int rawData, double avgValue)
        {
            // Convert the int to array of bytes (4 bytes each), then convert to the float.
            var bytes = BitConverter.GetBytes(rawData);
            var f = BitConverter.ToSingle(bytes, 0);
            return f;
        }
    }
}
