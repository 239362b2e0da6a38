using System;
using LorraVex.HOBO;
using LorraVex.Utilities;

namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// The mock's water level logger (MX2001): water temperature and the water pressure over the
    /// barometric pressure, each a 32-bit float, with a metre of water over its sensor. Its header
    /// holds the water parameters the app sets: the reference water level and its units, the
    /// time of the reference, the water density and its units, and the water level last worked
    /// out.
    /// </summary>
    public partial class MockNativeBleDevice
    {
        private const short WATER_LEVEL_MODEL = 0x2406;

        /// <summary>
        /// Water temperature (°C) and the pressure (psi) of about a metre of water, as the bits of a
        /// float.
        /// </summary>
        private int WaterLevelLoggerReading(int ordinal, int noise)
        {
            return BitConverter.SingleToInt32Bits(ordinal == 1 ? 15.0f + noise / 400f : 1.42f + noise / 40000f);
        }

        /// <summary>
        /// Water parameters as the logger (and an MX802, which the app starts as a water level
        /// logger) leaves the factory: a reference level of 0 m taken at
        /// the first reading, fresh water (density 0: adjusted for temperature), SI units.
        /// </summary>
        private static void FactoryWaterParameters(Action<uint, byte[]> tag)
        {
            tag(HOBOHeaderTag.kTAG_REF_WATER_LEVEL_UNITS, new byte[1]);
            tag(HOBOHeaderTag.kTAG_REF_WATER_LEVEL, UtilityMethods.ConvertFloatToBytes(0f));
            tag(HOBOHeaderTag.kTAG_WATER_DENSITY_UNITS, new byte[1]);
            tag(HOBOHeaderTag.kTAG_WATER_DENSITY, UtilityMethods.ConvertFloatToBytes(0f));
            tag(HOBOHeaderTag.kTAG_REF_WATER_LEVEL_TIME, new byte[4]);
            tag(HOBOHeaderTag.kTAG_CALC_WATER_LEVEL, UtilityMethods.ConvertFloatToBytes(0f));
        }
    }
}
