/*
 * Decodes a fixed SID 48 light sensor's 16-bit exponent/mantissa reading into lux and can convert
 * it to the US unit. Xfer(int[], bool) decodes only the first element, while the single-int Xfer
 * overload reinterprets the value's bits as a float.
 */
using System;
using System.Text;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    public class LightSensor30 : DeviceSensors, ISensorInterface
    {
        private readonly Double FullRaw = Math.Pow(2, 16);
        private readonly Double[] ParamValues = new Double[] { 10000.0, Double.PositiveInfinity };

        /// <summary>
        /// Both constructors fix SID 48 and the light unit; they differ only in logger and decimal
        /// places.
        /// </summary>
        public LightSensor30() : base(null,3,48) 
        {
            DisplayPattern = "###";
            Units = "lux";
            USUnits = "lum";
            SIUnits = "lux";
            Unit = LorraVex.Utilities.Units.Light;
            
        }

        public LightSensor30(ILogger logger, int decimalPlaces ): base(logger,decimalPlaces,48) 
        {
            DisplayPattern = "###";
            Units = "lux";
            USUnits = "lum";
            
            SIUnits = "lux";
            Unit = LorraVex.Utilities.Units.Light;
        }

        #region Clone
        /// <summary>
        /// Only base data needs copying because this class has no mutable fields of its own.
        /// </summary>
        public override DeviceSensors Clone()
        {
            LightSensor30 returnValue = new LightSensor30();
            this.CloneData(returnValue);
            return returnValue;
        }
        #endregion

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double floatValue = getLuxWithRawValue(rawData[0]);

            // With convertUnits true, the lux value is divided by 10.76396.
            if (convertUnits) floatValue = ConvertToUSUnits(floatValue);

            return floatValue;
        }

        //Light Xfer is normally used with the out door light sensor SID = 0x30
        //Convert a raw Uint16 value to a float in LUX units
        private double getLuxWithRawValue(int rawSensorValue)
        {
            //12 bit data value
            Double Exponent = ((rawSensorValue & 0xF000) >> 12);
            Double Mantissa = (rawSensorValue & 0x0FFF);
            // Raw 0x2100 gives 0.01 * 2^2 * 256 = 10.24 lux, and raw 0xBFFF gives 0.01 * 2048 *
            // 4095 = 83865.6 lux.
            Double floatValue = (double)(0.01 * Math.Pow(2.0, Exponent)) * Mantissa;

            return floatValue;
        }

        public override double ConvertToUSUnits(double luxInputValue)
        {
            // For example, 1076.396 lux becomes 100; ConvertToSIUnits multiplies by the same
            // factor to undo this.
            double returnValue = luxInputValue / 10.76396;
            return returnValue;
        }

        public override double ConvertToSIUnits(double lumFtinputValue)
        {
            double returnValue = lumFtinputValue * 10.76396;
            return returnValue;
        }

        /// <summary>
        /// Treats the int's four bytes as an IEEE 754 single, so 0x3F800000 becomes 1.0. GetBytes
        /// and ToSingle use the same byte order, which keeps the bit pattern intact.
        /// </summary>
        public override double Xfer(int rawData, double avgValue)
        {
            byte[] data = BitConverter.GetBytes(rawData);
            Single returnValue = BitConverter.ToSingle(data, 0);
            return returnValue;
        }

    }
}
