namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// Horizontal alignment of a cell of the device information sheet.
    /// </summary>
    public enum Alignment
    {
        Left,
        Center,
        Right
    }
}
