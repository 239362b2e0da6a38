namespace LorraVex.HOBO
{
    /// <summary>
    /// Step of a data file export, published with ExportStatusMessage.
    /// </summary>
    public enum ExportStatus
    {
        INITIALISING,
        COMPILING_DATA,
        FORMATING,
        WRITING_ROW,
        WRITING_COLUMN,
        WRITING_PAGE,
        SAVING,
        COMPLETED
    }
}
