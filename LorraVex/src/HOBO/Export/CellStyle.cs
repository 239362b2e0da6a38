namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// How a value of the device information sheet is written.
    /// </summary>
    public enum CellStyle
    {
        Default,
        DateTimeFormat
    }
}
