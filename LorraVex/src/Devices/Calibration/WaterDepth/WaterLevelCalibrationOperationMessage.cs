using LorraVex.Common;

namespace LorraVex.Devices.Calibration.WaterDepth
{
    public enum WaterLevelCalibrationStatus
    {
        Started,
        ChangingReferenceWaterLevel,
        WritingleLoggerMemory,
        EditingHOBOHeader,
        Completed,
        TerminatedWithError
    }

    /// <summary>
    /// Published at each step of setting a logger's reference water level.
    /// </summary>
    public class WaterLevelCalibrationOperationMessage : LorraVexMessege
    {
        public STATUS_CODES Status { get; set; }
        public STATUS_CODES SubStatus { get; set; }
        public WaterLevelCalibrationStatus CalibrationStatus { get; set; }
    }
}
