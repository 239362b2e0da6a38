namespace LorraVex.Sensors
{
    /// <summary>
    /// What a sensor measures.
    /// </summary>
    public enum SENSOR_TYPEID
    {
        TYPE_Unknown = 0,
        EVENT,
        MULTIVARIATE,
        TYPE_ACCurrent,
        TYPE_AirVelocity,
        TYPE_Battery,
        TYPE_CO2,
        TYPE_CompressedAirflow,
        TYPE_DCCurrent,
        TYPE_DewPoint,
        TYPE_DifferentialPressure,
        TYPE_Event,
        TYPE_GaugePressure,
        TYPE_Humidity,
        TYPE_IFW,
        TYPE_Light,
        TYPE_Millivolt,
        TYPE_Power,
        TYPE_Pressure,
        TYPE_RFSignal,
        TYPE_TempExternal,
        TYPE_Temperature,
        TYPE_VolatileOgranicCompound,
        TYPE_Voltage,
        TYPE_WaterDensity,
        TYPE_WaterDepth,
        TYPE_pH,
        Type_AbsolutePressure,
        Type_BarometricPressure,
        Type_Conductivity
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
