/*
 * Drives a pH calibration session on a device through PHCalibrationOperation: it starts and ends
 * the device-side calibration, collects live temperature and mV samples from the operation's
 * listener, judges their stability, and steps through the Offset, Point1, Point2 and ReviewAndSave
 * states. Each change is published as a PHCalibrationDataMessage snapshot through
 * Messenger.Current. The expected order is Start to listen on the current point, Stop to save it,
 * then Next or Back to move, with Next on ReviewAndSave writing the result to the device.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using LorraVex.Firmware.Operations;
using LorraVex.Devices;
using LorraVex.Common;


namespace LorraVex.Devices.Calibration.pH
{
    public class PHCalibration : ICalibration
    {
        // VARIABLES
        readonly LorraVex.Logs.ILogger _logger;

        private Device TelnotroDevice;
        private PHCalibrationOperation pHCalOperation;
        private RunState CurrentRunState;
        private CalibrationState CurrentCalibrationState;
        private PHCalibrationReading CurrentReading;
        /// <summary>
        /// Holds every sample since the last Start or Cancel, and its count decides the reading
        /// status.
        /// </summary>
        private List<IPHCalibrationReading> Readings;
        private CalibrationObject Calibration;

        /// <summary>
        /// True from a successful device StartCalibration until a successful finish, so later Start
        /// calls only restart listening instead of opening a new device session.
        /// </summary>
        bool CalibrationStarted = false;

        /// <summary>
        /// Stability is judged only once kGATHERING_LENGTH samples exist; after more than
        /// kSTALE_COUNT samples an unstable reading is reported as Stale.
        /// </summary>
        private const int kGATHERING_LENGTH = 15;
        private const int kSENSOR_ORD_TEMP = 1;
        private const int kSENSOR_ORD_MV = 2;
        private const int kSTALE_COUNT = 35;
        private const double kSTABLE_DELTA = 10;

        public PHCalibration(Device telnotroDevice, LorraVex.Logs.ILogger logger)
        {
            this.TelnotroDevice = telnotroDevice;
            this._logger = logger;

            CurrentRunState = RunState.Idle;
            CurrentCalibrationState = CalibrationState.Empty;
            CurrentReading = new PHCalibrationReading();
            Readings = new List<IPHCalibrationReading>();
            Calibration = new CalibrationObject();

            // AddReading is the callback that receives each sensor sample while the listener runs.
            pHCalOperation = new PHCalibrationOperation(telnotroDevice, AddReading, logger);

            PublishMessage();
        }

        public Task Cancel()
        {
            return Task.Run(async () =>
            {
                // The listener is stopped before the samples are cleared, so no new reading lands
                // after the clear.
                await CancelReading();

                Readings.Clear();

                if (CalibrationStarted)
                    await pHCalOperation.CancelCalibration();

                PublishMessage();
            });
        }

        public Task Start()
        {
            return Task.Run(async () =>
            {

                // The flag is set before the await so the device session is requested only once,
                // and it is cleared again if the device refuses.
                if (!CalibrationStarted)
                {
                    CalibrationStarted = true;
                    bool result = await pHCalOperation.StartCalibration();
                    if (!result)
                    {
                        CalibrationStarted = false;
                        PublishMessage();
                        return;
                    }
                }

                CurrentRunState = RunState.Started;
                // Marks the current state's point Pending with zeroed values and drops old
                // samples, so the reading status restarts at Idle.
                ResetCurrentCalPoint();
                Readings.Clear();
                pHCalOperation.StartListener();

                PublishMessage();
            });
        }

        public Task Stop()
        {
            return Task.Run(async () =>
            {
                await pHCalOperation.StopListener();

                CurrentRunState = RunState.Idle;
                SaveCurrentCalPoint();

                PublishMessage();
            });
        }

        public Task CancelReading()
        {
            return Task.Run(async () =>
            {
                await pHCalOperation.StopListener();

                CurrentRunState = RunState.Idle;

                PublishMessage();
            });
        }

        private async void SaveCurrentCalPoint()
        {
            // Only Stable readings are saved, as Valid, and Stale ones as BadData; an Idle,
            // Gathering or BadData status leaves the point unchanged.
            ReadingStatus rs = CurrentReadingStatus();
            CalibrationPointStatus cps = CalibrationPointStatus.Valid;

            if (rs == ReadingStatus.Stable)
                cps = CalibrationPointStatus.Valid;
            else if (rs == ReadingStatus.Stale)
                cps = CalibrationPointStatus.BadData;
            else
                return;

            // The calibration state is cast to a point type by its numeric value, so the two enums
            // must line up for Offset, Point1 and Point2.
            Calibration.UpdateCalibrationPoint(CurrentReading.TempC, CurrentReading.Mv, CurrentReading.BufferPH, cps, (CalibrationPointType)CurrentCalibrationState);
            Calibration.UpdateSlopeOffset();
        }

        private async void ResetCurrentCalPoint()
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
            // Offset advances to Point1 only once its offset point is valid; Point1 forward skips
            // a still-pending Point1; Point2 forward reaches ReviewAndSave only when the
            // calibration reports valid; on ReviewAndSave or Error, forward finishes the
            // calibration and backward returns to Point2.
            switch (CurrentCalibrationState)
            {
                case CalibrationState.Error:
                case CalibrationState.ReviewAndSave:
                        if(isForward)
                {
                    FinishCalibration();

                }
                else
                {
                    CurrentCalibrationState = CalibrationState.Point2;
                    PublishMessage();
                }
            
                    break;

                case CalibrationState.CalDone:
                    break;

                case CalibrationState.Offset:
                    if (Calibration.IsOffsetValid())
                        CurrentCalibrationState = isForward ? CalibrationState.Point1 : CalibrationState.Empty;
                    PublishMessage();
                    break;

                case CalibrationState.Point1:
                    if (isForward)
                    {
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
                        // Point2 is skipped only if the calibration already reports valid; if it
                        // is still not valid afterwards, the state stays Point2 and is published
                        // again.
                        if (Calibration.IsValid() && Calibration.IsPointPending(CalibrationPointType.Point2))
                            Calibration.SkipPoint(CalibrationPointType.Point2);

                        if (Calibration.IsValid())
                            CurrentCalibrationState = CalibrationState.ReviewAndSave;
                        
                    }
                    else
                        CurrentCalibrationState = CalibrationState.Point1;
                    PublishMessage();
                    break;
                default:
                    break;
            }

        }

        async void FinishCalibration()
        {

            Calibration.UpdateDate(DateTime.Now.ToUniversalTime());


            // A failure from either the write or the stop moves to Error, and from there Next
            // retries the finish while Back returns to Point2.
            bool result = await pHCalOperation.SetCalibration(Calibration);
            if(!result)
            {
                CurrentCalibrationState = CalibrationState.Error;
                PublishMessage();
                return;
            }


            result =  await pHCalOperation.StopCalibration();
            
            if (!result)
            {
                CurrentCalibrationState = CalibrationState.Error;
                PublishMessage();
                return;
            }

            CalibrationStarted = false;
            CurrentCalibrationState = CalibrationState.CalDone;
    

            PublishMessage();
       }

        void AddReading(object obj, Dictionary<int, double> reading)
        {
            try
            {
                // A sample missing either key throws, and the sample is logged and dropped without
                // anything being published.
                double tmpC = reading[kSENSOR_ORD_TEMP];
                double mv = reading[kSENSOR_ORD_MV];
                double pH = LoggerUtilities.bufferpH(mv, tmpC);

                var cReading = new PHCalibrationReading(tmpC, mv, pH);
                CurrentReading = cReading;
                Readings.Add(cReading);

                PublishMessage();
            }
            catch (Exception ex)
            {
                _logger.Error("PHCalibration.AddReadings : Exception Caught on " + ex.Message);
            }
        }

        void PublishMessage()
        {
            var message = new PHCalibrationDataMessage(CurrentRunState, CurrentCalibrationState, CurrentReadingStatus(), CurrentReading, Calibration);
            Messenger.Current.Publish(message);
        }

        ReadingStatus CurrentReadingStatus()
        {
            // Stability is checked before staleness, and either result becomes BadData if the
            // latest mV fails the check for the current state.
            if (Readings.Count >= kGATHERING_LENGTH)
            {
                if (IsReadingsStable())
                {
                    if (LoggerUtilities.IsCalibrationReadingValid(CurrentReading.Mv, CurrentCalibrationState))
                        return ReadingStatus.Stable;
                    else
                        return ReadingStatus.BadData;
                }
                else
                {
                    if (IsReadingsStale())
                    {
                        if (LoggerUtilities.IsCalibrationReadingValid(CurrentReading.Mv, CurrentCalibrationState))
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
                if (Readings.Count > 0)
                    return ReadingStatus.Gathering;
                else
                    return ReadingStatus.Idle;
            }
        }

        bool IsReadingsStable()
        {
            // Takes the ten samples that start eleven from the end, leaving out the newest; with
            // 15 samples that is indices 4 to 13, and the count check in CurrentReadingStatus
            // keeps the start index from going negative.
            var subReadings = Readings.GetRange(Readings.Count - (kGATHERING_LENGTH - 4), 10);
            return LoggerUtilities.IsCalibrationReadingsStable(subReadings);
        }

        bool IsReadingsStale()
        {
            // With kSTALE_COUNT at 35, this means 36 or more samples.
            return Readings.Count > kSTALE_COUNT;
        }
    }
}
