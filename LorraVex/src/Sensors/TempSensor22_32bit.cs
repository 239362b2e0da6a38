/*
 * Reads a temperature that the device sends as the bit pattern of a 32-bit IEEE float packed into
 * an int, giving °C or °F on request. It shares the SENSOR22 identifier and defaults to one
 * decimal place.
 */
using System;
using System.Text;
using LorraVex.Utilities;
using static LorraVex.Utilities.Constants;

namespace LorraVex.Sensors
{
    public class TempSensor22_32bit : DeviceSensors, ISensorInterface
    {
        public TempSensor22_32bit() : base(null, 1, SENSOR22)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        public TempSensor22_32bit(Logs.ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, SENSOR22)
        {
            DisplayPattern = "###.##";
            Units = "°C";
            USUnits = "°F";
            SIUnits = "°C";
            Unit = LorraVex.Utilities.Units.Temperature;
        }
        
        public override DeviceSensors Clone()
        {
            var clone = new TempSensor22_32bit();
            CloneData(clone);
            return clone;
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // Convert the 32-bit integer raw sensor value to a floating point 32-bit value.
            byte[] bytes = BitConverter.GetBytes(rawData[0]);
            // BitConverter uses the machine's byte order in both directions, so the bits carry
            // over unchanged; for example, the pattern 0x41C80000 reads as 25.0.
            float fraw = BitConverter.ToSingle(bytes, 0);

            // No rounding to DecimalPlaces is done.
            return convertUnits ? ConvertToUSUnits(fraw) : fraw;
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
