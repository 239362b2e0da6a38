namespace LorraVex.HOBO.Export.PDF
{
    /// <summary>
    /// Kind of alarm period listed in the PDF alarm report.
    /// </summary>
    public enum AlarmType
    {
        None,
        High,
        Low,
        LowHigh,
        ProbePull
    }
}
