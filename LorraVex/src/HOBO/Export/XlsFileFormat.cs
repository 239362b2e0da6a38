namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// Sheet layout of an XLSX export: MX loggers (data, events, settings) or CX loggers (data,
    /// daily statistics).
    /// </summary>
    public enum XlsFileFormat
    {
        MX,
        CX,
        CX_400
    }
}
