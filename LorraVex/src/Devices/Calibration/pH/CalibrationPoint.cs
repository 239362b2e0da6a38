/*
 * Holds a pH calibration made of three points, Offset, Mid and Low, each with a reading of
 * temperature, millivolts and buffer pH plus a status. It also holds the slope and offset derived
 * from those points. Callers record each point through UpdateCalibrationPoint or SkipPoint, then
 * call UpdateSlopeOffset, which picks two usable points for LoggerUtilities.Slope. A point counts
 * as usable when its status is Valid or BelowRangeError.
 */
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Devices.Calibration.pH
{
    public class CalibrationPoint : ICalibrationPoint
    {
        public IPHCalibrationReading Reading { get; private set; }
        public CalibrationPointStatus Status { get; private set; }
        public CalibrationPointType Type { get; private set; }

        public CalibrationPoint(CalibrationPointType type)
        {
            // Starts Pending with a zeroed PHCalibrationReading. UpdateReading's cast depends on
            // Reading being this concrete type, which the private setter keeps.
            Reading = new PHCalibrationReading();
            Status = CalibrationPointStatus.Pending;
            Type = type;
        }

        /// <summary>
        /// Updates the calibration point.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <param name="mv">The mv.</param>
        /// <param name="bufferpH">The bufferp h.</param>
        internal void UpdateReading(double temp, double mv, double bufferpH)
        {
            (this.Reading as PHCalibrationReading).UpdateReading(temp, mv, bufferpH);
        }

        internal void UpdateStatus(CalibrationPointStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// BelowRangeError counts as usable here, the same rule CalibrationObject.IsValid applies.
        /// </summary>
        public bool IsValid() => Status == CalibrationPointStatus.BelowRangeError ||
                                 Status == CalibrationPointStatus.Valid;
    }

    public class CalibrationObject : ICalibrationData
    {
        /// <summary>
        /// Stays at default(DateTime) until UpdateDate is called.
        /// </summary>
        public System.DateTime Date { get; private set; }

        public double Slope { get; private set; }

        public double Offset { get; private set; }

        public List<ICalibrationPoint> CalPoints { get; private set; }

        public CalibrationObject()
        {
            Slope = 0;
            Offset = 0;
            // The constructor creates exactly one point of each type, which the First lookups by
            // type below rely on.
            CalPoints = new List<ICalibrationPoint>
            {
                new CalibrationPoint(CalibrationPointType.Offset),
                new CalibrationPoint(CalibrationPointType.Mid),
                new CalibrationPoint(CalibrationPointType.Low)
            };
        }

        internal void UpdateCalibrationPoint(double temp, double mv, double bufferpH, CalibrationPointStatus status, CalibrationPointType type)
        {
            // First throws InvalidOperationException if no point has this type. Both the point's
            // reading and its status are replaced.
            var point = CalPoints.First(p => p.Type == type) as CalibrationPoint;

            point.UpdateReading(temp, mv, bufferpH);
            point.UpdateStatus(status);
        }

        internal bool IsValid()
        {
            var points = CalPoints.Where(p => p.Status == CalibrationPointStatus.BelowRangeError || p.Status == CalibrationPointStatus.Valid);

            // True only when at least two points are Valid or BelowRangeError; otherwise
            // UpdateSlopeOffset resets Slope and Offset to 0.
            return points.Count() > 1;
        }

        internal void UpdateSlopeOffset()
        {
            if (IsValid())
            {

                var midPoint = CalPoints.First(p => p.Type == CalibrationPointType.Mid) as CalibrationPoint;
                var offsetPoint = CalPoints.First(p => p.Type == CalibrationPointType.Offset) as CalibrationPoint;
                var lowPoint = CalPoints.First(p => p.Type == CalibrationPointType.Low) as CalibrationPoint;

                // Once two points are usable, Offset always comes from the Offset point's reading,
                // even when the Offset point itself is not one of them.
                Offset = LoggerUtilities.Offset(offsetPoint.Reading);

                // Slope pairs Mid with Low when both are usable, otherwise Mid with Offset. When
                // Mid is not usable, the two usable points can only be Offset and Low. Example:
                // Offset Valid, Mid Skipped and Low BelowRangeError give two usable points, so
                // Slope uses the Offset and Low readings.
                if (midPoint.IsValid())
                {
                    if (lowPoint.IsValid())
                    {
                        Slope = LoggerUtilities.Slope(midPoint.Reading, lowPoint.Reading);
                    }
                    else
                    {
                        Slope = LoggerUtilities.Slope(midPoint.Reading, offsetPoint.Reading);
                    }
                }
                else
                {
                    Slope = LoggerUtilities.Slope(offsetPoint.Reading, lowPoint.Reading);
                }
            }
            else
            {
                Slope = 0;
                Offset = 0;
            }
        }

        internal void UpdateDate(System.DateTime date)
        {
            Date = date;
        }

        internal bool IsOffsetValid()
        {
            // A point is usable here by CalibrationPoint.IsValid, that is Valid or
            // BelowRangeError.
            int offsetPointIndex = CalPoints.FindIndex(p => p.Type == CalibrationPointType.Offset && p.IsValid() == true);

            return offsetPointIndex >= 0;
        }

        internal bool IsPointPending(CalibrationPointType type)
        {
            ICalibrationPoint point = CalPoints.FirstOrDefault(p => p.Type == type);

            // Only Pending returns true; a Skipped point or one with a recorded status returns
            // false.
            return point.Status == CalibrationPointStatus.Pending;
        }

        internal void SkipPoint(CalibrationPointType type)
        {
            var point = CalPoints.FirstOrDefault(p => p.Type == type) as CalibrationPoint;

            // Marking a point Skipped leaves its reading as it was.
            point.UpdateStatus(CalibrationPointStatus.Skipped);
        }
    }

    /// <summary>
    /// All three values start at 0 and change only through the three-argument constructor or
    /// UpdateReading.
    /// </summary>
    public class PHCalibrationReading : IPHCalibrationReading
    {
        public double TempC { get; private set; } = 0;

        public double Mv { get; private set; } = 0;

        public double BufferPH { get; private set; } = 0;

        public PHCalibrationReading()
        {
            TempC = 0;
            Mv = 0;
            BufferPH = 0;
        }

        public PHCalibrationReading(double tempC, double mv, double bufferPH)
        {
            this.TempC = tempC;
            this.Mv = mv;
            this.BufferPH = bufferPH;
        }

        /// <summary>
        /// Updates the reading.
        /// </summary>
        /// <param name="tempC">Temp in celsius</param>
        /// <param name="mv">The mv.</param>
        /// <param name="bufferPH">The buffer p h.</param>
        internal void UpdateReading(double tempC, double mv, double bufferPH)
        {
            TempC = tempC;
            Mv = mv;
            BufferPH = bufferPH;
        }
    }
}
