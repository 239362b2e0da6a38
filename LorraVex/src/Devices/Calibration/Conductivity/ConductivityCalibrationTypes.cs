using System.Threading.Tasks;

namespace LorraVex.Devices.Calibration.Conductivity
{
    /// <summary>
    /// The points of a conductivity calibration, numbered in the order they were added.
    /// </summary>
    public enum CalibrationPointType
    {
        Offset = 0,
        Buffer0 = Offset,
        Point1 = 1,
        Buffer1 = Point1,
        Point2 = 2,
        Buffer2 = Point2,
        Point3 = 3,
        Buffer3 = Point3,
        Point4 = 4,
        Buffer4 = Point4
    }

    public enum CalibrationPointStatus
    {
        Pending,
        Skipped,
        Valid,
        BadData,
        BelowRangeError
    }

    /// <summary>
    /// Step of a conductivity calibration run. Each point step has the value of the point it
    /// measures; a new run starts at the offset step.
    /// </summary>
    public enum CalibrationState
    {
        Offset = 0,
        Empty = Offset,
        Point1 = 1,
        Point2 = 2,
        Point3 = 3,
        Point4 = 4,
        ReviewAndSave,
        CalDone,
        Error
    }

    public enum ReadingStatus
    {
        Idle,
        Gathering,
        Stable,
        Stale,
        BadData
    }

    public enum RunState
    {
        Idle,
        Started
    }

    public interface IConductivityCalibrationReading
    {
        double TempC { get; }
        double ConductivityFactoryCal { get; }
        double ConductivitySolution { get; set; }
    }

    public interface ICalibrationPoint
    {
        IConductivityCalibrationReading Reading { get; }
        CalibrationPointStatus Status { get; }
        CalibrationPointType Type { get; }
        bool IsValid();
    }

    /// <summary>
    /// A conductivity calibration run, with the points the user adds or removes and the reference
    /// conductivity of the solution.
    /// </summary>
    public interface IConductivityCalibration : ICalibration
    {
        Task Start(double refConductvity);
        void AddNewCalibrationPoint();
        void RemoveCalibrationPoint(CalibrationPointType calibrationPointType);
        Task SaveCalibration();
    }

    /// <summary>
    /// Published after every change of a conductivity calibration run.
    /// </summary>
    public class ConductivityCalibrationDataMessage : LorraVex.Common.LorraVexMessege
    {
        public RunState RunState { get; }
        public CalibrationState CalibrationState { get; }
        public ReadingStatus ReadingStatus { get; }
        public IConductivityCalibrationReading CurrentReading { get; }
        public CalibrationObject Calibration { get; }
        public int ReadingCount { get; }

        public ConductivityCalibrationDataMessage(RunState runState, CalibrationState calibrationState, ReadingStatus readingStatus, IConductivityCalibrationReading currentReading, CalibrationObject calibration, int readingCount)
        {
            RunState = runState;
            CalibrationState = calibrationState;
            ReadingStatus = readingStatus;
            CurrentReading = currentReading;
            Calibration = calibration;
            ReadingCount = readingCount;
        }
    }
}
