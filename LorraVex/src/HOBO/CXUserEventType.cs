namespace LorraVex.HOBO
{
    /// <summary>
    /// What the user did when a CX user event was written; stored as one byte in the event.
    /// </summary>
    public enum CXUserEventType : byte
    {
        Start,
        StartOverride,
        DailyCheck,
        Readout
    }
}
