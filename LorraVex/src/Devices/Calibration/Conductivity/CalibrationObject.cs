/*
 * Holds a calibration as a list of typed points plus date and reading fields, and lets the
 * calibration flow add, remove, update, skip and query points by their CalibrationPointType.
 * Points are looked up by Type, so Type acts as their key. Removing a point renumbers the
 * remaining ones so that their types follow list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Devices.Calibration.Conductivity
{
    public class CalibrationObject : ICalibrationData
    {
        public DateTime Date { get; private set; }
        public double TempC { get; private set; }
        public double ConductivityFactoryCal { get; private set; }
        public double ConductivitySolution { get; private set; }
        public List<ICalibrationPoint> CalPoints { get; private set; }

        public CalibrationObject()
        {
            ConductivityFactoryCal = 0;
            ConductivitySolution = 0;
            CalPoints = new List<ICalibrationPoint>();
        }

        internal void AddNewCalibrationPoint(CalibrationPointType calibrationPointType)
        {
            CalPoints.Add(new CalibrationPoint(calibrationPointType));
        }

        internal void RemoveCalibrationPoint(CalibrationPointType type)
        {
            // Only the first point with this type is removed. After removal each remaining point's
            // type is reset to its list index, so with points typed 0, 1 and 2, removing 1 leaves
            // types 0 and 1.
            var points = CalPoints.FirstOrDefault(c => c.Type == type);
            if (points != null)
            {
                CalPoints.Remove(points);
                for (int i = 0; i < CalPoints.Count; i++)
                {
                    (CalPoints[i] as CalibrationPoint).UpdateType((CalibrationPointType)i);
                }
            }
        }

        internal void UpdateCalibrationPoint(double temp, double mv, double bufferpH, CalibrationPointStatus status, CalibrationPointType type)
        {
            // First throws if no point has this type, so the point must have been added before it
            // can be updated.
            var cp = CalPoints.First(p => p.Type == type) as CalibrationPoint;
            cp.UpdateReading(temp, mv, bufferpH);
            cp.UpdateStatus(status);

        }

        internal bool IsValid()
        {
            // BadData points count as usable here too, and at least two usable points are needed,
            // so one Valid point plus one BadData point passes.
            var validPoints = CalPoints.Where(p => p.Status == CalibrationPointStatus.Valid || p.Status == CalibrationPointStatus.BadData);
            return validPoints.Count() > 1;
        }

        internal void UpdateSlopeOffset()
        {
        }

        internal void UpdateDate(DateTime date)
        {
            Date = date;
        }

        internal bool IsOffsetValid()
        {
            int index = CalPoints.FindIndex(new Predicate<ICalibrationPoint>(p => p.Type == CalibrationPointType.Offset && p.IsValid()));
            return index >= 0;
        }

        internal bool IsPointPending(CalibrationPointType type)
        {
            var cp = CalPoints.FirstOrDefault(p => p.Type == type);
            return cp.Status == CalibrationPointStatus.Pending;
        }

        internal void SkipPoint(CalibrationPointType type)
        {
            var cp = CalPoints.FirstOrDefault(p => p.Type == type) as CalibrationPoint;
            cp.UpdateStatus(CalibrationPointStatus.Skipped);
        }
    }
}
