namespace LorraVex.HOBO
{
    /// <summary>
    /// What a data channel of a file holds: the logged values, one of the statistics kept beside
    /// them, or a button, sensor or diagnostic channel.
    /// </summary>
    public enum CHANNEL_DATA_TYPE
    {
        ACTUAL,
        MAXIMUM,
        MINIMUM,
        AVERAGE,
        STEDV,
        BUTTON,
        CHANNEL_SENSOR,
        DIAGNOSTIC
    }
}
