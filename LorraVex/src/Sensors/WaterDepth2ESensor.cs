/*
 * Turns raw sensor words into a water depth and also derives depth from pressure and water
 * density. The int overloads of Xfer reinterpret the 32-bit raw value as a float, except for the
 * failure pattern, which becomes -888.888. The double[] Xfer takes a pressure plus either a
 * density, or a temperature and a density. When the density is zero it estimates one from
 * temperature, then converts the pressure head to meters and stores it in waterDepth. The
 * remaining helpers convert reference levels and densities between metric and US units and supply
 * the matching suffixes.
 */
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using System;
using static LorraVex.Utilities.Units;

namespace LorraVex.Sensors
{
    public class WaterDepth2ESensor : DeviceSensors, ISensorInterface
    {
        private static readonly ushort SensorBitSize = 14;
        /// <summary>
        /// This is the same 32-bit pattern that Xfer tests as the signed int -1000458158, since
        /// 3294509138 − 2^32 = -1000458158.
        /// </summary>
        private const uint kRAW_SENSOR_ERROR = 3294509138;
        private static readonly double FullRaw = Math.Pow(2, SensorBitSize);
        private static readonly double[] ParamValues = { 10000, double.PositiveInfinity };

        private static readonly double FEET_TO_METERS = 0.3048;
        private static readonly double METERS_TO_FEET = 0.3048;
        private static readonly double PSI_TO_PSF = 144;

        private static readonly double KGM3_TO_FTLB3 = 0.0624279606;
        private static readonly double LBFT3_TO_KGM3 = 16.018463374;

        private DeviceSensors dependentPressureChannel;
        private double waterLevel;
        private double k;
        private double waterDepth;
        private double denisty;
        private double refWaterLevel;
        private double diffPressure;
        private double temp;

        public WaterDepth2ESensor() : base(null, 3, 46)
        {
            DisplayPattern = "###.###";
            Units = "m";
            USUnits = "ft";
            SIUnits = "m";
            Unit = WaterDepth;
        }

        public WaterDepth2ESensor(ILogger logger, int decimalPlaces) : base(logger, decimalPlaces, 46)
        {
            DisplayPattern = "###.###";
            Units = "m";
            USUnits = "ft";
            SIUnits = "m";
            Unit = WaterDepth;
        }

        public override DeviceSensors Clone()
        {
            WaterDepth2ESensor wds = new WaterDepth2ESensor();
            CloneData(wds);
            return wds;
        }

        //Pod Type = 0x002E (46)
        //The raw value 3294509138 indicates the sensor has failed; the water depth is then -888.888.
        //Otherwise the raw value holds the water depth in m as a float.

        public override double ConvertToUSUnits(double inputValue)
        {
            return Unit.ToUS(inputValue);
        }

        public override double ConvertToSIUnits(double inputValue)
        {
            return Unit.ToSI(inputValue);
        }

        public override double Xfer(int[] rawData)
        {
            // Catches the failure word before the bits are reinterpreted as a float.
            if (rawData[0] == -1000458158)
            {
                return -888.888;
            }
            else
            {
                byte[] fb = BitConverter.GetBytes(rawData[0]);
                float floatRes = BitConverter.ToSingle(fb, 0);
                return floatRes;
            }
        }

        public override double Xfer(double[] realData, DynamicProperty calibration)
        {
            // A failure value in the pressure slot is passed straight through, so it is never
            // turned into a depth.
            if (realData[0] == -888.888)
            {
                return -888.888;
            }
            double pressure;
            double temp = 0;
            double density;

            // Any length other than 2 is read as pressure, temperature and density, so that case
            // needs at least three elements. With two elements, temp stays 0 for the density
            // estimate.
            if (realData.Length == 2)
            {
                //2 if top sensor is in the water
                pressure = Utilities.Units.Pressure.ToUS(realData[0]);
                density = realData[1];
            }
            else
            {
                //3 if bottom sensor is in the water
                pressure = Utilities.Units.Pressure.ToUS(realData[0]);
                temp = realData[1];
                density = realData[2];
            }

            // A density of zero is replaced by the temperature-based estimate, so callers pass 0
            // to request the estimate.
            density = CalculateWaterDensity(temp, density);
            // The 144 factor and the FEET_TO_METERS factor treat the pressure-over-density
            // quotient as feet and turn it into meters. For example, pressure 1 and density 62.4
            // give 144 / 62.4 × 0.3048 ≈ 0.703.
            waterDepth = PSI_TO_PSF * pressure / density * FEET_TO_METERS;

            return waterDepth;
        }

        double CalculateWaterDensity(double temp, double density)
        {
            if (density == 0)
            {
                // Estimates density in kg/m³ from a temperature in °C. At 0 °C every temperature
                // term vanishes and the result is 999.83952.
                density = (999.83952 + 16.945176 * temp - 0.0079870401 * Math.Pow(temp, 2) - 46.170461E-6 * Math.Pow(temp, 3) + 105.56302E-9 * Math.Pow(temp, 4) - 280.54253E-12 * Math.Pow(temp, 5)) / (1 + 16.89785E-3 * temp);
            }
            // Both supplied and estimated densities pass through this conversion to the US unit,
            // so the depth formula always divides by the same unit.
            return WaterDensity.ToUS(density);
        }

        public override double Xfer(int[] rawData, bool convertUnits)
        {
            if (rawData[0] == -1000458158)
            {
                return -888.888;
            }
            else
            {
                byte[] fb = BitConverter.GetBytes(rawData[0]);
                float floatRes = BitConverter.ToSingle(fb, 0);
                return floatRes;
            }
        }

        public float GetReferenceWaterLevelInFeets(float waterReferenceLevel)
        {
            // Dividing by 0.3048 gives feet from meters, so 1 m becomes about 3.281 ft.
            return (float)(waterReferenceLevel / METERS_TO_FEET);
        }
        public float GetReferenceWaterLevelInMeters(float waterReferenceLevel)
        {
            // Multiplying by 0.3048 gives meters from feet, so 10 ft becomes 3.048 m.
            return (float)(waterReferenceLevel * FEET_TO_METERS);
        }

        public float GetWaterDensityInKgM3(float waterDensity)
        {
            // For example, 1 lb/ft³ becomes about 16.018 kg/m³.
            return (float)(waterDensity * LBFT3_TO_KGM3);
        }
        public float GetWaterDensityInLbft3(float waterDensity)
        {
            // For example, 1000 kg/m³ becomes about 62.428 lb/ft³.
            return (float)(waterDensity * KGM3_TO_FTLB3);
        }

        public string GetReferenceWaterLevelSuffix(bool isSI)
        {
            return isSI ? "m" : "ft";
        }

        public string GetWaterDensitySuffix(bool isSI)
        {
            return isSI ? "kg/m³" : "lb/ft³";
        }

    }
}
