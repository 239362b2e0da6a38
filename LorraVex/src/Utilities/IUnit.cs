namespace LorraVex.Utilities
{
    /// <summary>
    /// A measured quantity's SI and US units. A US value is the SI value times
    /// HighConversionFactor plus LowConversionFactor; loggers get the two factors to show US
    /// units on their display.
    /// </summary>
    public interface IUnit
    {
        string UnitName { get; }
        string SIUnit { get; }
        string USUnit { get; }
        string LCDSIUnit { get; }
        string LCDUSUnit { get; }
        string DisplayPattern { get; }
        float HighConversionFactor { get; }
        float LowConversionFactor { get; }
        double ToUS(double siValue);
        double ToSI(double usValue);
    }
}
