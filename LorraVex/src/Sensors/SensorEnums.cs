namespace LorraVex.Sensors
{
    /// <summary>
    /// What a sensor measures.
    /// </summary>
    public enum SENSOR_TYPEID
    {
        // The values index SENSOR_LABELS and SENSOR_LABELS_WITH_UNITS (slot 0 empty, 1 to 26);
        // slots 8 (State) and 9 (Percent) have no type of their own. The types after
        // Type_AbsolutePressure have no label slot.
        TYPE_Unknown = 0,
        TYPE_Temperature = 1,
        TYPE_Humidity,
        TYPE_Pressure,
        TYPE_Battery,
        TYPE_CO2,
        TYPE_Light,
        TYPE_Event,
        EVENT = TYPE_Event,
        TYPE_ACCurrent = 10,
        TYPE_Voltage,
        TYPE_AirVelocity,
        TYPE_CompressedAirflow,
        Type_BarometricPressure,
        TYPE_DifferentialPressure,
        TYPE_Power,
        TYPE_VolatileOgranicCompound,
        TYPE_DCCurrent,
        TYPE_DewPoint,
        TYPE_WaterDepth,
        TYPE_TempExternal,
        TYPE_Millivolt,
        TYPE_pH,
        Type_Conductivity,
        TYPE_WaterDensity,
        Type_AbsolutePressure,
        MULTIVARIATE,
        TYPE_RFSignal,
        TYPE_GaugePressure,
        TYPE_IFW
    }

    /// <summary>
    /// Kind of transfer function a sensor's raw reading is converted with.
    /// </summary>
    public enum TransferType
    {
        Light,
        Polynomial,
        TempCurve
    }

    /// <summary>
    /// Whether a sensor reading holds a value or why it does not.
    /// </summary>
    public enum ReadingValueType
    {
        Error,
        Invalid,
        NaN,
        Open,
        Valid
    }
}
