namespace LorraVex.HOBO
{
    /// <summary>
    /// Header tags of the water level settings that are written back into a data file.
    /// </summary>
    public enum HeaderTag : uint
    {
        DiffAlrmLo = HOBOHeaderTag.kTAG_ALARM_LOW_REAL,
        DiffAlrmHi = HOBOHeaderTag.kTAG_ALARM_HIGH_REAL,
        WaterDensity = HOBOHeaderTag.kTAG_WATER_DENSITY,
        ReferenceWaterLevel = HOBOHeaderTag.kTAG_REF_WATER_LEVEL,
        ReferenceWaterLevelTime = HOBOHeaderTag.kTAG_REF_WATER_LEVEL_TIME,
        ReferenceWaterLevelUnits = HOBOHeaderTag.kTAG_REF_WATER_LEVEL_UNITS,
        WaterDensityUnits = HOBOHeaderTag.kTAG_WATER_DENSITY_UNITS,
        CalculatedWaterLevel = HOBOHeaderTag.kTAG_CALC_WATER_LEVEL
    }

    /// <summary>
    /// Sensor ids (SID) that the data file reader treats apart: the water level sensor, the CX
    /// external probe, and the water density and inches-of-water channels derived from them.
    /// </summary>
    public enum SENSOR_NUMBERS : byte
    {
        WATERDEPTH_PERCEPTION = 46,
        WATERDENSITY = 86,
        INCHES_OF_WATER = 87,
        TEMP_EXTERNAL_CX = 221
    }

    /// <summary>
    /// Sensor names (DeviceSensors.SensorName) that the data file reader treats apart.
    /// </summary>
    public static class SensorName
    {
        public const string LightSensor30 = "LightSensor30";
        public const string LightSensor30_Analog = "LightSensor30_Analog";
    }

    /// <summary>
    /// Model numbers of loggers whose data files hold no events.
    /// </summary>
    public static class NoEventsModelNumbers
    {
        public const short HOBOTempRHPlus2In = 0x0B01;
        public const short HOBOTempRHPlus2Ext = 0x0B02;
        public const short HOBOTempLight = 0x0B03;
        public const short HOBOTempLength1M = 0x0B04;
        public const short HOBOTempLength2M = 0x0B05;
        public const short HOBOTempLength5M = 0x0B06;
        public const short HOBOProWaterDepth = 0x0B07;
    }

    /// <summary>
    /// Model numbers that the header builder treats apart.
    /// </summary>
    public enum EModelNumber
    {
        CO2Logger28 = 0x2403,
        AbsolutePressureLogger2B = 0x2406,
        CO2LoggerWifiIndoor = 0x2408,
        CO2LoggerWifiOutdoor = 0x2409,
        CO2LoggerWifiGlass = 0x240A,
        CO2LoggerWifiWall = 0x240B
    }

    /// <summary>
    /// Logging modes of the LoggingMode property.
    /// </summary>
    public enum ELoggingMode
    {
        FixedInterval = 0,
        Burst = 1,
        Statistics = 2,
        LogEventMinMax = 3
    }

    /// <summary>
    /// What the pressure channel of a water level logger reports (its Selected value).
    /// </summary>
    public enum EPressureOrLevelSensor
    {
        EPressurePsi = 0,
        ELevel = 1
    }

    /// <summary>
    /// Codes of the configuration exceptions that the header builder throws.
    /// </summary>
    public enum EConfigureException : uint
    {
        PROPERTY_WAS_INVALID = 1
    }

    /// <summary>
    /// Subcodes of extended (code 14) events that the export describes with their own text.
    /// </summary>
    public enum RunTimeEvents
    {
        High1 = (int)HOBOEventTable.SUB_EVENT_CHAN1_ALARM_SET,
        Low1 = (int)HOBOEventTable.SUB_EVENT_CHAN1_ALARM_CLEAR,
        High2 = (int)HOBOEventTable.SUB_EVENT_CHAN2_ALARM_SET,
        Low2 = (int)HOBOEventTable.SUB_EVENT_CHAN2_ALARM_CLEAR,
        LaunchFromShuttle = 0x3A,
        LaunchFromComputer = 0x3B,
        DisplayMetric = 0x3C,
        DisplayUs = 0x3D,
        SetPoint1 = 0x3E,
        SetPoint2 = 0x3F,
        SetPoint3 = 0x40,
        SetPoint4 = 0x41,
        BatteryPercentage = 0x42,
        FirstOut = 0x43,
        ExternalLogging = 0x44,
        NewMissionStarted = 0x45,
        CxUserEvent = (int)HOBOEvent.SET_SAMPLE_SETTINGS_REFERENCE
    }
}
