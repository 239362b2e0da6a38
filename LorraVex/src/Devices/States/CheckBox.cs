namespace LorraVex.Devices.States
{
    /// <summary>
    /// A logger's daily-check (check box) settings and today's progress, as CHKBOX reads them.
    /// </summary>
    public interface ICheckBoxStatus
    {
        bool IsDailyCheckEnabled { get; }
        bool IsFirstCheckCompleted { get; }
        bool IsSecondCheckCompleted { get; }
        ChkBoxCheckFunction CheckFunction { get; }
        uint SecondsToMidnight { get; }
        bool CanPerformCheck { get; }
    }

    /// <summary>
    /// What the logger's check box does; the logger keeps it in four bits.
    /// </summary>
    public enum ChkBoxCheckFunction
    {
        chkNone = 0,
        DailyCheck = 1,
        ConnectionsOnly = 2
    }
}
