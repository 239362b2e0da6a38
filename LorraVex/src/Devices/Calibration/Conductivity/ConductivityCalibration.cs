/*
 * Runs a stepwise conductivity calibration against one device. The constructor fixes the stability
 * limits, and Start tells the device a calibration began and starts sampling; each sample then
 * reaches UpdateReadings through the operation callback. Every sample and every state change
 * publishes a data message, with the reading status recomputed from the gathered samples at that
 * moment. Stop saves the current point only when that status is Stable or Stale, and Next and Back
 * walk the states from Offset through Point1 to Point4 and ReviewAndSave. A forward step from
 * ReviewAndSave or Error, or a call to SaveCalibration, writes the point set to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using LorraVex.Firmware.Operations;
using LorraVex.Devices;
using LorraVex.Common;


namespace LorraVex.Devices.Calibration.Conductivity
{
    /// <summary>
    /// Drives a conductivity calibration run over up to four points, with stability limits read
    /// from device properties when present.
    /// </summary>
    public class ConductivityCalibration : IConductivityCalibration, ICalibration
    {
        // VARIABLES
        readonly LorraVex.Logs.ILogger _logger;

        private Device TelnotroDevice;
        private ConductivityCalibrationOperation ConductivityCalOperation;
        private RunState CurrentRunState;
        private CalibrationState CurrentCalibrationState;
        private ConductivityCalibrationReading CurrentReading;
        /// <summary>
        /// Holds only the samples of the current reading, because Start and Cancel clear it.
        /// </summary>
        private List<IConductivityCalibrationReading> Readings;
        /// <summary>
        /// Holds the calibration points, which are kept across Start calls and written to the
        /// device by FinishCalibration.
        /// </summary>
        private CalibrationObject Calibration;

        /// <summary>
        /// Set before StartCalibration is awaited, so a second Start skips it. It is reset on a
        /// failed start or after a successful write, while Cancel leaves it set.
        /// </summary>
        bool CalibrationStarted = false;

        /// <summary>
        /// Used only to place the stability window: 15 - 4 gives the 11 samples counted back from
        /// the end.
        /// </summary>
        private const int kGATHERING_LENGTH = 15;
        private const int kSENSOR_ORD_BARO = 1;
        private const int kSENSOR_ORD_TEMP = 2;
        private const int kSENSOR_ORD_WATER_PRES = 3;
        private const int kSENSOR_ORD_COND_FACTORY = 4;
        /// <summary>
        /// Shares ordinal 4 with the factory value, but the solution value is taken from the user's
        /// reference and not from the sample.
        /// </summary>
        private const int kSENSOR_ORD_COND_SOLUTION = 4;
        private const int kSENSOR_ORD_DIFF_PRES = 5;
        private const int kSENSOR_ORD_DEPTH = 6;
        /// <summary>
        /// A run with more than 35 samples that never settles is judged Stale instead of Gathering.
        /// </summary>
        private const int kSTALE_COUNT = 35;
        private const double kSTABLE_DELTA = 10;

        /// <summary>
        /// These defaults are overwritten in the constructor, either by a device property value or
        /// by the same number.
        /// </summary>
        private float conductivityAllowedDelta = 3;
        private float temperatureAllowedDelta = 1;
        private int stableSampleCount = 10;
        private float conductivityValidDelta = 40;




        public ConductivityCalibration(Device telnotroDevice, LorraVex.Logs.ILogger logger)
        {
            this.TelnotroDevice = telnotroDevice;
            this._logger = logger;

            // Each limit uses a device property when present and otherwise a built-in default.
            if (TelnotroDevice.GetProperty("ConductivityAllowedDelta") != null)
                conductivityAllowedDelta = TelnotroDevice.GetProperty("ConductivityAllowedDelta").GetPropertyValue().AsFloat;
            else
                conductivityAllowedDelta = 3f;

            if (TelnotroDevice.GetProperty("TemperatureAllowedDelta") != null)
                temperatureAllowedDelta = TelnotroDevice.GetProperty("TemperatureAllowedDelta").GetPropertyValue().AsFloat;
            else
                temperatureAllowedDelta = 1f;

            if (TelnotroDevice.GetProperty("CalibrationStableSampleCount") != null)
            {
                stableSampleCount = TelnotroDevice.GetProperty("CalibrationStableSampleCount").GetPropertyValue().AsInteger32;
                // The sample count is raised to at least 10, because the stability window always
                // takes 10 samples.
                stableSampleCount = stableSampleCount < 10 ? 10 : stableSampleCount;
            }
            else
                stableSampleCount = 10;


            if (TelnotroDevice.GetProperty("ConductivityValidDelta") != null)
                conductivityValidDelta = TelnotroDevice.GetProperty("ConductivityValidDelta").GetPropertyValue().AsFloat;
            else
                conductivityValidDelta = 40f;



            CurrentRunState = RunState.Idle;
            CurrentCalibrationState = CalibrationState.Empty;
            CurrentReading = new ConductivityCalibrationReading();
            Readings = new List<IConductivityCalibrationReading>();
            Calibration = new CalibrationObject();

            // UpdateReadings is handed to the operation as its per-sample callback.
            ConductivityCalOperation = new ConductivityCalibrationOperation(telnotroDevice, UpdateReadings, logger);

            // With no samples yet, this first message reports Idle, Empty and an Idle reading
            // status.
            PublishMessage();
        }

        public Task Cancel()
        {
            return Task.Run(async () =>
            {
                // CancelReading stops the listener and publishes once. Clearing the samples
                // afterwards and publishing again drops the reading status back to Idle.
                await CancelReading();

                Readings.Clear();
                PublishMessage();
            });
        }

        /// <summary>
        /// Stores the reference conductivity first, so each new sample copies it into its reading.
        /// </summary>
        public Task Start(double refConductvity )
        {
            CurrentReading.ConductivitySolution = refConductvity;
            return Start();
        }
        public Task Start()
         {
            return Task.Run(async () =>
            {

                if (!CalibrationStarted)
                {
                    CalibrationStarted = true;
                    bool result = await ConductivityCalOperation.StartCalibration();
                    // On failure the flag is reset so a later Start retries, and the run state is
                    // left as it was.
                    if (!result)
                    {
                        CalibrationStarted = false;
                        PublishMessage();
                        return;
                    }
                }

                // ResetCurrentCalPoint clears the point whose type equals the current state to
                // zeros and Pending. Clearing the samples then makes the status judge only samples
                // gathered from here on.
                CurrentRunState = RunState.Started;
                ResetCurrentCalPoint();
                Readings.Clear();
                ConductivityCalOperation.StartListener();

                PublishMessage();
            });
        }

        public Task Stop()
        {
            // Stops listening before saving so the saved status matches the last sample seen.
            return Task.Run(async () =>
            {
                await ConductivityCalOperation.StopListener();

                CurrentRunState = RunState.Idle;
                SaveCurrentCalPoint();

                PublishMessage();
            });
        }

        public Task CancelReading()
        {
            return Task.Run(async () =>
            {
                await ConductivityCalOperation.StopListener();

                CurrentRunState = RunState.Idle;

                PublishMessage();
            });
        }

        private void SaveCurrentCalPoint()
        {
            // Gathering, Idle and BadData return without touching the point, so it keeps whatever
            // it held, which is Pending after a Start.
            ReadingStatus rs = CurrentReadingStatus();
            CalibrationPointStatus cps = CalibrationPointStatus.Valid;

            if (rs == ReadingStatus.Stable)
                cps = CalibrationPointStatus.Valid;
            else if (rs == ReadingStatus.Stale)
                cps = CalibrationPointStatus.BadData;
            else
                return;

            // The state is cast to a point type, so a state selects the point of equal value.
            Calibration.UpdateCalibrationPoint(CurrentReading.TempC, CurrentReading.ConductivityFactoryCal, CurrentReading.ConductivitySolution, cps, (CalibrationPointType)CurrentCalibrationState);
            // Slope and offset are recomputed from the point set after each saved point.
            Calibration.UpdateSlopeOffset();
        }

        private void ResetCurrentCalPoint()
        {
            Calibration.UpdateCalibrationPoint(0, 0, 0, CalibrationPointStatus.Pending, (CalibrationPointType)CurrentCalibrationState);
        }

        public Task Next()
        {
            return Task.Run(async () =>
            {
                CalibrationStateStep(true);
            });
        }

        public Task Back()
        {
            return Task.Run(() =>
            {
                // Exceptions from a backward step are logged, and the task completes normally.
                try
                {
                    CalibrationStateStep(false);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.ToString());

                }
            });
        }

        void CalibrationStateStep(Boolean isForward)
        {
            switch (CurrentCalibrationState)
            {
                case CalibrationState.Error:
                // Back from review or error returns to Point4, the last point of the walk.
                case CalibrationState.ReviewAndSave:
                    if (isForward)
                    {
                        FinishCalibration();

                    }
                    else
                    {
                        CurrentCalibrationState = CalibrationState.Point4;
                        PublishMessage();
                    }

                    break;

                // After a successful write the state no longer moves in either direction.
                case CalibrationState.CalDone:
                    break;

                case CalibrationState.Offset:
                    // From Offset the state changes only when the offset check passes; either way
                    // the message is republished.
                    if (Calibration.IsOffsetValid())
                        CurrentCalibrationState = isForward ? CalibrationState.Point1 : CalibrationState.Empty;
                    PublishMessage();
                    break;

                // Back from Point1 goes to Empty rather than to Offset.
                case CalibrationState.Point1:
                    if (isForward)
                    {
                        // A pending Point1 is marked Skipped on any forward step, while Point2 to
                        // Point4 are skipped only when Calibration.IsValid() already holds.
                        if (Calibration.IsPointPending(CalibrationPointType.Point1))
                            Calibration.SkipPoint(CalibrationPointType.Point1);
                        CurrentCalibrationState = CalibrationState.Point2;
                    }
                    else
                        CurrentCalibrationState = CalibrationState.Empty;
                    PublishMessage();
                    break;

                case CalibrationState.Point2:
                    if (isForward)
                    {
                        if (Calibration.IsValid() && Calibration.IsPointPending(CalibrationPointType.Point2))
                            Calibration.SkipPoint(CalibrationPointType.Point2);

                        CurrentCalibrationState = CalibrationState.Point3;
                    }
                    else
                        CurrentCalibrationState = CalibrationState.Point1;
                    PublishMessage();
                    break;

                case CalibrationState.Point3:
                    if (isForward)
                    {
                        if (Calibration.IsValid() && Calibration.IsPointPending(CalibrationPointType.Point3))
                            Calibration.SkipPoint(CalibrationPointType.Point3);

                        CurrentCalibrationState = CalibrationState.Point4;
                    }
                    else
                        CurrentCalibrationState = CalibrationState.Point2;
                    PublishMessage();
                    break;

                case CalibrationState.Point4:
                    if (isForward)
                    {
                        if (Calibration.IsValid() && Calibration.IsPointPending(CalibrationPointType.Point4))
                            Calibration.SkipPoint(CalibrationPointType.Point4);


                        // Without IsValid the state stays at Point4 and only the message is
                        // republished.
                        if (Calibration.IsValid())
                            CurrentCalibrationState = CalibrationState.ReviewAndSave;

                    }
                    else
                        CurrentCalibrationState = CalibrationState.Point3;
                    PublishMessage();
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Unlike the pH flow, only SetCalibration is sent here; success sets CalDone and clears
        /// CalibrationStarted, failure sets Error.
        /// </summary>
        async Task FinishCalibration()
        {
            // The calibration is stamped with the current UTC time before it is written.
            Calibration.UpdateDate(DateTime.Now.ToUniversalTime());
            bool result = await ConductivityCalOperation.SetCalibration(Calibration);
            // On failure the state becomes Error. From there Next retries the write and Back
            // returns to Point4.
            if (!result)
            {
                CurrentCalibrationState = CalibrationState.Error;
                PublishMessage();
                return;
            }

            // Clearing the flag means the next Start tells the device again that a calibration
            // began.
            CalibrationStarted = false;
            CurrentCalibrationState = CalibrationState.CalDone;


            PublishMessage();
        }

        void UpdateReadings(object obj, Dictionary<int, double> reading)
        {
            try
            {
                // A null sample is ignored and nothing is published.
                if (reading != null)
                {
                    // Keys are sensor ordinals. A missing temperature or factory conductivity key
                    // throws, the exception is logged below, and that sample is dropped.
                    double tmpC = reading[kSENSOR_ORD_TEMP];
                    double condFC = reading[kSENSOR_ORD_COND_FACTORY];
                    // The solution value comes from the current reading, carrying the Start
                    // reference forward to each new sample.
                    double condSln = CurrentReading.ConductivitySolution;

                    var cReading = new ConductivityCalibrationReading(tmpC, condFC, condSln);
                    // The newest sample replaces CurrentReading, so status checks and saved points
                    // use its values.
                    CurrentReading = cReading;
                    Readings.Add(cReading);

                    PublishMessage();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("ConductivityCalibration.AddReadings : Exception Caught on " + ex.Message);
            }
        }

        void PublishMessage()
        {
            // The reading status is recomputed on every publish, so each message reflects the
            // samples at that moment, along with their count.
            var message = new ConductivityCalibrationDataMessage(CurrentRunState, CurrentCalibrationState, CurrentReadingStatus(), CurrentReading, Calibration, Readings.Count);
            Messenger.Current.Publish(message);
        }

        ReadingStatus CurrentReadingStatus()
        {
            // The number of samples needed before judging is the configured stable sample count,
            // at least 10.
            if (Readings.Count >= stableSampleCount)
            {
                // Stability is tested first, and the stale rule applies only when it fails, so a
                // run that settles after 35 samples still reports Stable.
                if (IsReadingsStable())
                {
                    // The valid delta is a percentage, so 40 becomes 0.4.
                    if (LoggerUtilitiesConductivity.IsCalibrationReadingValid(CurrentReading.ConductivityFactoryCal, CurrentReading.ConductivitySolution, conductivityValidDelta/100d))
                        return ReadingStatus.Stable;
                    else
                        return ReadingStatus.BadData;
                }
                else
                {
                    // Example: with the default count of 10 and 20 unsettled samples, the status
                    // is Gathering. From 36 unsettled samples it is Stale, or BadData if the
                    // validity check on the newest factory and reference values fails.
                    if (IsReadingsStale())
                    {
                        if (LoggerUtilitiesConductivity.IsCalibrationReadingValid(CurrentReading.ConductivityFactoryCal, CurrentReading.ConductivitySolution, conductivityValidDelta / 100d))
                            return ReadingStatus.Stale;
                        else
                            return ReadingStatus.BadData;
                    }
                    else
                        return ReadingStatus.Gathering;
                }
            }
            else
            {
                // Below the required count, any sample gives Gathering and none gives Idle.
                if (Readings.Count > 0)
                    return ReadingStatus.Gathering;
                else
                    return ReadingStatus.Idle;
            }
        }

        bool IsReadingsStable()
        {

            // With fewer than 11 samples the window starts at 0; with 20 samples it starts at 9
            // and takes indexes 9 to 18.
            int offset = Readings.Count < 11 ? 0 : Readings.Count - (kGATHERING_LENGTH - 4);
            // At exactly 10 samples the window covers all of them. From 11 samples on it stops one
            // short of the newest, so 11 samples use indexes 0 to 9.
            var subReadings = Readings.GetRange(offset, 10);
            // The window is judged against the conductivity and temperature deltas read in the
            // constructor.
            return LoggerUtilitiesConductivity.IsCalibrationReadingsStable(subReadings, conductivityAllowedDelta, temperatureAllowedDelta);
        }

        bool IsReadingsStale()
        {
            return Readings.Count > kSTALE_COUNT;
        }

        /// <summary>
        /// Adds a point whose type equals the current state value.
        /// </summary>
        public void AddNewCalibrationPoint()
        {
            Calibration.AddNewCalibrationPoint((CalibrationPointType)CurrentCalibrationState);
            PublishMessage();
        }

        public void RemoveCalibrationPoint(CalibrationPointType calibrationPointType)
        {
            Calibration.RemoveCalibrationPoint(calibrationPointType);
            // After removal the state moves to the last remaining point; with no points left
            // the state returns to Empty.
            var lastPoint = Calibration.CalPoints.LastOrDefault();
            // The point type is cast back to a state, so the state lands on the point of equal
            // value.
            CurrentCalibrationState = lastPoint != null ? (CalibrationState)lastPoint.Type : CalibrationState.Empty;
            PublishMessage();
        }

        /// <summary>
        /// Lets the caller save without stepping through; the state moves to ReviewAndSave only
        /// when at least two points are usable, but the write is attempted either way.
        /// </summary>
        public Task SaveCalibration()
        {
            if (Calibration.IsValid())
                CurrentCalibrationState = CalibrationState.ReviewAndSave;

            // The returned task is FinishCalibration's own, so callers can await the write and
            // then read its outcome from the published state.
            return FinishCalibration();
        }
    }
}
