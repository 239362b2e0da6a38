namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// Codes of the DATA_TYPE_EXCEPTION a property value throws when it cannot be read as the
    /// type asked for.
    /// </summary>
    public enum DataTypesErrors : short
    {
        ERROR_CONVERSION_NOT_SUPPORTED = 100,
        ERROR_DATA_CONVERSION_EXCEPTION,
        ERROR_DATA_CONVERT_FAILED,
        ERROR_DATA_INVALID_CONVERSION,
        ERROR_DATA_TYPE_FAILED,
        ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE,
        ERROR_INVALID_CONVERSION_REQUEST,
        ERROR_INVALID_DATA_TYPE
    }
}
