namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// Data type of a header tag or property value.
    /// </summary>
    public enum TAG_TYPEID
    {
        TYPEIDUnknown = 0,
        // Names the configuration rows use for the boolean, string and 32-bit integer types.
        BOOL = TYPEIDBoolean,
        STRING = TYPEIDString,
        TP_TYPEID_SI32 = TYPEIDInt32,
        TYPEIDBoolean = 4,
        TYPEIDByteStream,
        TYPEIDDateTime,
        TYPEIDDictionary,
        TYPEIDDouble,
        TYPEIDDynamic_ConductivityCalibration,
        TYPEIDDynamic_Intervals,
        TYPEIDDynamic_PHCalibration,
        TYPEIDFloat32,
        TYPEIDFloat64,
        TYPEIDFloatArray,
        TYPEIDInt16,
        TYPEIDInt16Array,
        TYPEIDInt32,
        TYPEIDInt32Array,
        TYPEIDInt64,
        TYPEIDInt8,
        TYPEIDMethod,
        TYPEIDNAN,
        TYPEIDSensorID,
        TYPEIDString,
        TYPEIDStringArray,
        TYPEIDTimeSpan
    }

    /// <summary>
    /// Where a device property comes from and whether it can be changed.
    /// </summary>
    public enum PROPERTY_CATEGORY
    {
        CONFIGURABLE,
        CUSTOM,
        READONLY,
        REALTIME,
        SENSOR,
        SENSORDEF,
        SOURCE,
        STATIC
    }

    /// <summary>
    /// Unit of a property option.
    /// </summary>
    public enum OptionUnit
    {
        Nil
    }

    /// <summary>
    /// How a property's allowed values are given.
    /// </summary>
    public enum OptionType
    {
        MultipleChoices,
        Primitive,
        Range
    }
}
