/*
 * Describes a sensor's alarm settings: low and high thresholds, each with enable and editable
 * flags, plus a Min/Max range, sensor labels, a change callback and an update command.
 */
namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    using System;
    using NordeTor.UI.Utilities;

    public interface IAlarmConfiguration
    {
        byte SID { get; set; }
        bool IsLowAlarmEnabled { get; set; }
        bool IsHighAlarmEnabled { get; set; }
        bool IsLowAlarmEditable { get; set; }
        bool IsHighAlarmEditable { get; set; }
        double Min { get; set; }
        double Max { get; set; }
        double LowAlarmValue { get; set; }
        double HighAlarmValue { get; set; }
        string SensorName { get; set; }
        string SensorChannel { get; set; }
        string Units { get; set; }
        /// <summary>
        /// The callback takes the configuration itself as its argument.
        /// </summary>
        Action<IAlarmConfiguration> AlarmConfigurationChanged { get; set; }
        Command AlarmValueUpdatedCommand { get; }
    }
}
