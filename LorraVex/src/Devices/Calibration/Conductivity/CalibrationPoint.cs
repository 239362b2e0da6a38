/*
 * Represents one calibration point as a reading, a status that starts as Pending, and a type that
 * the owning calibration can reassign when it renumbers points.
 */
using System;

namespace LorraVex.Devices.Calibration.Conductivity
{
    public class CalibrationPoint : ICalibrationPoint
    {
        public IConductivityCalibrationReading Reading { get; private set; }
        public CalibrationPointStatus Status { get; private set; }
        public CalibrationPointType Type { get; private set; }

        public CalibrationPoint(CalibrationPointType type)
        {
            Reading = new ConductivityCalibrationReading();
            Status = CalibrationPointStatus.Pending;
            Type = type;
        }

        internal void UpdateReading(double temp, double mv, double bufferpH)
        {
            (Reading as ConductivityCalibrationReading).UpdateReading(temp, mv, bufferpH);
        }

        internal void UpdateStatus(CalibrationPointStatus status)
        {
            Status = status;
        }

        internal void UpdateType(CalibrationPointType type)
        {
            Type = type;
        }

        /// <summary>
        /// Valid and BadData both count, which is the same rule the conductivity calibration uses
        /// when counting usable points; Pending and Skipped points do not count.
        /// </summary>
        public bool IsValid()
        {
           return Status == CalibrationPointStatus.Valid || Status == CalibrationPointStatus.BadData;
        }
    }
}
