/*
 * Converts a 16-bit offset-binary reading from fixed SID 63 to millivolts and back. Raw 32768 is
 * zero, and each count away from it is worth VRef / Gain / 32767 volts, so full scale is 0.512 V.
 */
using System;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    public class MVSensor3F : DeviceSensors, ISensorInterface
    {
        private readonly Double FullRaw = Math.Pow(2.0, 16.0);
        private readonly Double VRef = 2.048;
        private readonly Double Gain = 4.0;
        private readonly Double BitDepth = 16.0;
        private readonly Double VtomV = 1000.0;
        /// <summary>
        /// Midpoint of the 0..65535 raw span; readings below it give negative millivolts.
        /// </summary>
        private readonly Double RawOffset = 32768.0; 

        public MVSensor3F() : base(null,2,63) 
        {
            DisplayPattern = "###.##";
            Units = "mv";
            USUnits = "mv";
            SIUnits = "mv";
            Unit = LorraVex.Utilities.Units.Millivolts;
        }

        public MVSensor3F(ILogger logger, int decimalPlaces) : base(logger, decimalPlaces,63)
        {
            DisplayPattern = "###.##";
            Units = "mv";
            USUnits = "mv";
            SIUnits = "mv";
            Unit = LorraVex.Utilities.Units.Millivolts;
        }


        #region Clone
        public override DeviceSensors Clone()
        {
            MVSensor3F returnValue = new MVSensor3F();
            this.CloneData(returnValue);
            return returnValue;
        }
        #endregion

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            // For example, raw 65535 gives 32767 * 2.048 / 4 / 32767 * 1000 = 512 mV, and raw 0
            // gives about -512.016 mV.
            return (rawData[0] - RawOffset) * VRef / Gain / (Math.Pow(2.0, BitDepth - 1.0) - 1.0) * VtomV;
        }

       public override int ReverseXferFunction(double rawSensorValue)
        {
            // Inverse of Xfer: 512 mV gives 0.512 * 32767 * 4 / 2.048 + 32768 = 65535. The int
            // cast truncates toward zero.
            return (int)((rawSensorValue / VtomV) * (Math.Pow(2.0, BitDepth - 1.0) - 1.0) * Gain / VRef + RawOffset);
        }
    }
}
