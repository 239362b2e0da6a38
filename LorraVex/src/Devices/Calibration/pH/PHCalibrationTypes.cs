namespace LorraVex.Devices.Calibration.pH
{
    /// <summary>
    /// The points of a pH calibration, in the order of the buffer types: the offset point in the
    /// pH 7 buffer, then the pH 4 and pH 10 buffers, measured at the steps Point1 and Point2.
    /// </summary>
    public enum CalibrationPointType
    {
        Offset = 0,
        Calibration7 = Offset,
        Ph7 = Offset,
        Mid = 1,
        Point1 = Mid,
        Calibration4 = Mid,
        Ph4 = Mid,
        Low = 2,
        Point2 = Low,
        Calibration10 = Low
    }

    /// <summary>
    /// State of a calibration point. A point saved from a stable reading is Valid (shown as
    /// Stable), one saved from a stale reading is BadData (shown as Unstable); a skipped point is
    /// sent to the device as an unused one.
    /// </summary>
    public enum CalibrationPointStatus
    {
        Pending,
        Skipped,
        CAL_POINT_TYPE_NONE = Skipped,
        Valid,
        Stable = Valid,
        BadData,
        Unstable = BadData,
        BelowRangeError
    }

    /// <summary>
    /// Step of a pH calibration run. Each point step has the value of the point it measures; a new
    /// run starts at the offset step.
    /// </summary>
    public enum CalibrationState
    {
        Offset = 0,
        Empty = Offset,
        Point1 = 1,
        Point2 = 2,
        ReviewAndSave,
        CalDone,
        Error
    }

    /// <summary>
    /// State of the readings being gathered for the current point.
    /// </summary>
    public enum ReadingStatus
    {
        Idle,
        Gathering,
        Settling = Gathering,
        Stable,
        Stabilized = Stable,
        Stale,
        Unstable = Stale,
        BadData,
        Invalid = BadData
    }

    public enum RunState
    {
        Idle,
        Started
    }

    public interface IPHCalibrationReading
    {
        double TempC { get; }
        double Mv { get; }
        double BufferPH { get; }
    }

    public interface ICalibrationPoint
    {
        IPHCalibrationReading Reading { get; }
        CalibrationPointStatus Status { get; }
        CalibrationPointType Type { get; }
        bool IsValid();
    }

    /// <summary>
    /// Published after every change of a pH calibration run.
    /// </summary>
    public class PHCalibrationDataMessage : LorraVex.Common.LorraVexMessege
    {
        public RunState RunState { get; }
        public CalibrationState CalibrationState { get; }
        public ReadingStatus ReadingStatus { get; }
        public IPHCalibrationReading CurrentReading { get; }
        public CalibrationObject Calibration { get; }

        public PHCalibrationDataMessage(RunState runState, CalibrationState calibrationState, ReadingStatus readingStatus, IPHCalibrationReading currentReading, CalibrationObject calibration)
        {
            RunState = runState;
            CalibrationState = calibrationState;
            ReadingStatus = readingStatus;
            CurrentReading = currentReading;
            Calibration = calibration;
        }
    }
}
