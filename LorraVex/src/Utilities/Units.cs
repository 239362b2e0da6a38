/*
 * Each quantity gets one immutable unit built at type initialization, and conversion between the
 * two systems is linear: US equals SI times HighConversionFactor plus LowConversionFactor, and
 * ToSI undoes it. Units given no factors default to 1 and 0, so both conversions return the value
 * unchanged, and the display units fall back to the SI and US strings when no separate ones are
 * passed.
 */
namespace LorraVex.Utilities
{
    /// <summary>
    /// The units of each measured quantity.
    /// </summary>
    public static class Units
    {
        /// <summary>
        /// Worked: ToUS(25) is 25 × 1.8 + 32 = 77 °F, but 1.8f widened to double is about
        /// 1.7999999523, so the result is near 76.9999988; ToSI(77) gives back about 25. Only this
        /// unit has separate display strings, C and F.
        /// </summary>
        public static readonly IUnit Temperature = new Unit("Temperature", "°C", "°F", "##0.##", 1.8f, 32f, "C", "F");
        public static readonly IUnit Humidity = new Unit("RH", "%", "%", "##0.##");
        /// <summary>
        /// 100 kPa × 0.1450377 gives 14.50377 psi; GaugePressure uses the same factors.
        /// </summary>
        public static readonly IUnit Pressure = new Unit("Pressure", "kPa", "psi", "##0.###", 0.1450377f, 0f);
        /// <summary>
        /// 1013.25 mbar × 0.02953 gives about 29.92 inHg.
        /// </summary>
        public static readonly IUnit BarometricPressure = new Unit("Barometric Pressure", "mbar", "inHg", "##0.###", 0.02953f, 0f);
        public static readonly IUnit GaugePressure = new Unit("Gauge Pressure", "kPa", "psi", "##0.###", 0.1450377f, 0f);
        /// <summary>
        /// Four decimals in the pattern keep small values visible: 250 Pa becomes about 1.004 inWC.
        /// </summary>
        public static readonly IUnit DifferentialPressure = new Unit("Differential Pressure", "Pa", "inWC", "##0.####", 0.0040146f, 0f);
        public static readonly IUnit AirVelocity = new Unit("Air Velocity", "m/s", "ft/min", "##0.##", 196.8504f, 0f);
        public static readonly IUnit CompressedAirflow = new Unit("Compressed Airflow", "m³/h", "CFM", "##0.##", 0.5885777f, 0f);
        public static readonly IUnit Voltage = new Unit("Voltage", "V", "V", "##0.###");
        public static readonly IUnit Millivolts = new Unit("Millivolts", "mV", "mV", "##0.##");
        public static readonly IUnit ACCurrent = new Unit("AC Current", "A", "A", "##0.###");
        public static readonly IUnit DCCurrent = new Unit("DC Current", "mA", "mA", "##0.###");
        public static readonly IUnit Power = new Unit("Power", "W", "W", "##0.##");
        public static readonly IUnit CO2 = new Unit("CO2", "ppm", "ppm", "##0");
        public static readonly IUnit VolatileOrganicCompound = new Unit("VOC", "ppb", "ppb", "##0");
        public static readonly IUnit Light = new Unit("Light", "lux", "lux", "##0");
        public static readonly IUnit pH = new Unit("pH", "pH", "pH", "##0.##");
        public static readonly IUnit Conductivity = new Unit("Conductivity", "µS/cm", "µS/cm", "##0.##");
        public static readonly IUnit WaterDepth = new Unit("Water Level", "m", "ft", "##0.###", 3.28084f, 0f);
        public static readonly IUnit WaterDensity = new Unit("Water Density", "kg/m³", "lb/ft³", "##0.####", 0.06242796f, 0f);
        /// <summary>
        /// Empty names and identity factors, so ToString of this unit is empty.
        /// </summary>
        public static readonly IUnit Unknown = new Unit("", "", "", "##0.##");

        private class Unit : IUnit
        {
            public Unit(string name, string siUnit, string usUnit, string displayPattern, float high = 1f, float low = 0f, string lcdSIUnit = null, string lcdUSUnit = null)
            {
                UnitName = name;
                SIUnit = siUnit;
                USUnit = usUnit;
                DisplayPattern = displayPattern;
                HighConversionFactor = high;
                LowConversionFactor = low;
                LCDSIUnit = lcdSIUnit ?? siUnit;
                LCDUSUnit = lcdUSUnit ?? usUnit;
            }

            public string UnitName { get; }
            public string SIUnit { get; }
            public string USUnit { get; }
            public string LCDSIUnit { get; }
            public string LCDUSUnit { get; }
            public string DisplayPattern { get; }
            public float HighConversionFactor { get; }
            public float LowConversionFactor { get; }

            public double ToUS(double siValue) => siValue * HighConversionFactor + LowConversionFactor;

            /// <summary>
            /// Divides by HighConversionFactor, which is nonzero in every unit above.
            /// </summary>
            public double ToSI(double usValue) => (usValue - LowConversionFactor) / HighConversionFactor;

            public override string ToString() => UnitName;
        }
    }
}
