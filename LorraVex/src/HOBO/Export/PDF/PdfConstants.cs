namespace LorraVex.HOBO.Export.PDF
{
    /// <summary>
    /// Model numbers of the CX loggers that have their own PDF report layout.
    /// </summary>
    public enum DeviceTypes : short
    {
        CX400 = 0x2411,
        RH = 0x2413,
        CX450 = 0x2416,
        CX500 = 0x2502
    }

    /// <summary>
    /// Values that a user event stores instead of a coordinate when the phone had no location.
    /// </summary>
    public static class AudibleLocationStatus
    {
        public const double NSW = -999.0;
        public const double ACQUIRING = -998.0;
    }
}
