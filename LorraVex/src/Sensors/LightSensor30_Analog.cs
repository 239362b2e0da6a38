using System;
using System.Numerics;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Sensors
{
    /// <summary>
    /// Same lux decoding as LightSensor30, with a reverse transfer that picks the smallest exponent
    /// range able to hold the value.
    /// </summary>
    public class LightSensor30_Analog : DeviceSensors, ISensorInterface
    {
        const float BSP_OPT3001LIGHT_MIN_REAL = 0.0F;                               // Minimum Sensor High-Range reading [lux]
        const float BSP_OPT3001LIGHT_MAX_REAL = 167731.2F;                          // Maximum Sensor Hi-Range reading [lux]
        const float BSP_OPT3001LIGHT_RANGE_1_MIN = 0.0F;                            // RANGE 1 Minimum Scaled Value
        /// <summary>
        /// Each range maximum is 4095 * 0.01 * 2^exp, the largest 12-bit mantissa at that exponent.
        /// Example: range 2 is 4095 * 0.02 = 81.9.
        /// </summary>
        const float BSP_OPT3001LIGHT_RANGE_1_MAX = 40.95F;                          // RANGE 1 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_1_EXP = 0x0;                             // Range 1 exponent to use for calculation x2^0, see document

        const float BSP_OPT3001LIGHT_RANGE_2_MAX = 81.9F;                           // RANGE 2 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_2_EXP = 0x1;                             // Range 2 exponent to use for calculation x2^1, see document

        const float BSP_OPT3001LIGHT_RANGE_3_MAX = 163.8F;                          // RANGE 3 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_3_EXP = 0x2;                             // Range 3 exponent to use for calculation x2^2, see document

        const float BSP_OPT3001LIGHT_RANGE_4_MAX = 327.6F;                          // RANGE 4 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_4_EXP = 0x3;                             // Range 4 exponent to use for calculation x2^3, see document

        const float BSP_OPT3001LIGHT_RANGE_5_MAX = 655.2F;                          // RANGE 5 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_5_EXP = 0x4;                             // Range 5 exponent to use for calculation x2^4, see document

        const float BSP_OPT3001LIGHT_RANGE_6_MAX = 1310.4F;                         // RANGE 6 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_6_EXP = 0x5;                             // Range 6 exponent to use for calculation x2^5, see document

        const float BSP_OPT3001LIGHT_RANGE_7_MAX = 2620.8F;                         // RANGE 7 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_7_EXP = 0x6;                             // Range 7 exponent to use for calculation x2^6, see document

        const float BSP_OPT3001LIGHT_RANGE_8_MAX = 5241.6F;                         // RANGE 8 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_8_EXP = 0x7;                             // Range 8 exponent to use for calculation x2^7, see document

        const float BSP_OPT3001LIGHT_RANGE_9_MAX = 10483.2F;                        // RANGE 9 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_9_EXP = 0x8;                             // Range 9 exponent to use for calculation x2^8, see document

        const float BSP_OPT3001LIGHT_RANGE_10_MAX = 20966.4F;                       // RANGE 10 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_10_EXP = 0x9;                            // Range 10 exponent to use for calculation x2^9, see document

        const float BSP_OPT3001LIGHT_RANGE_11_MAX = 41932.8F;                       // RANGE 11 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_11_EXP = 0xA;                            // Range 11 exponent to use for calculation x2^10, see document

        const float BSP_OPT3001LIGHT_RANGE_12_MAX = 83865.6F;                       // RANGE 12 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_12_EXP = 0xB;                            // Range 12 exponent to use for calculation x2^11, see document

        const float BSP_OPT3001LIGHT_RANGE_13_MAX = 167731.2F;                      // RANGE 13 Maximum Scaled Value
        const sbyte BSP_OPT3001LIGHT_RANGE_13_EXP = 0xC;                            // Range 13 exponent to use for calculation x2^12, see document
        private readonly Double FullRaw = Math.Pow(2, 16);
        private readonly Double[] ParamValues = new Double[] { 10000.0, Double.PositiveInfinity };

        public LightSensor30_Analog() : base(null,3,48) 
        {
            DisplayPattern = "###";
            Units = "lux";
            USUnits = "lum";
            SIUnits = "lux";
            Unit = LorraVex.Utilities.Units.Light;
            
        }

        public LightSensor30_Analog(ILogger logger, int decimalPlaces ): base(logger,decimalPlaces,48) 
        {
            DisplayPattern = "###";
            Units = "lux";
            USUnits = "lum";
            
            SIUnits = "lux";
            Unit = LorraVex.Utilities.Units.Light;
        }

        #region Clone
        public override DeviceSensors Clone()
        {
            LightSensor30_Analog returnValue = new LightSensor30_Analog();
            this.CloneData(returnValue);
            return returnValue;
        }
        #endregion

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            double floatValue = getLuxWithRawValue(rawData[0]);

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
            Double floatValue = (double)(0.01 * Math.Pow(2.0, Exponent)) * Mantissa;

            return floatValue;
        }

        public override double ConvertToUSUnits(double luxInputValue)
        {
            double returnValue = luxInputValue / 10.76396;
            return returnValue;
        }

        public override double ConvertToSIUnits(double lumFtinputValue)
        {
            double returnValue = lumFtinputValue * 10.76396;
            return returnValue;
        }

        /// <summary>
        /// Parameter is a lux value. Negative values or values above 167731.2 match no range and
        /// keep exponent 0, so the mantissa is masked to 12 bits and is wrong.
        /// </summary>
        public override int ReverseXferFunction(double rawSensorValue)
        {
            sbyte Exponent = 0;
            UInt16 Mantissa = 0;
            UInt32 returnValue = 0;

            //Select Exponent, Mantissa
            if ((rawSensorValue >= BSP_OPT3001LIGHT_RANGE_1_MIN) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_1_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_1_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_1_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_2_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_2_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_2_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_3_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_3_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_3_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_4_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_4_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_4_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_5_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_5_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_5_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_6_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_6_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_6_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_7_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_7_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_7_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_8_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_8_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_8_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_9_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_9_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_9_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_10_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_10_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_10_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_11_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_11_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_11_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_12_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_12_EXP;
            }
            if ((rawSensorValue > BSP_OPT3001LIGHT_RANGE_12_MAX) && (rawSensorValue <= BSP_OPT3001LIGHT_RANGE_13_MAX))
            {
                Exponent = BSP_OPT3001LIGHT_RANGE_13_EXP;
            }
            //Create Mantissa
            Mantissa = (UInt16)(rawSensorValue / (0.01 * Math.Pow(2.0, Exponent)));
            //Create returnValue
            returnValue = (UInt32)((UInt32)(Exponent << 12) | ((0xFFF) & Mantissa));


            return (int)returnValue;
        }
        
        public override double Xfer(int rawData, double avgValue)
        {
            // Calls the base single-argument Xfer, so avgValue is ignored.
            return Xfer(rawData);
        }

    }
}
