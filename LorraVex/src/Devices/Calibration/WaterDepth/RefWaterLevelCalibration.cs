/*
 * Runs the water-level reference calibration as a single step. Start hands the stored device to a
 * ReferenceWaterLevelOperation built with the given logger and runs it on the thread pool. Back,
 * Cancel, CancelReading, Next and Stop all throw NotSupportedException, so Start is the only
 * usable action.
 */
using LorraVex.HOBO;
using LorraVex.Logs;
using System;
using System.Threading.Tasks;

namespace LorraVex.Devices.Calibration.WaterDepth
{
    public class RefWaterLevelCalibration : ICalibration
    {
        private readonly ReferenceWaterLevelOperation refWaterLevelOperation;
        private readonly Device telnotroDevice;

        public RefWaterLevelCalibration(Device telnotroDevice, ILogger logger)
        {
            refWaterLevelOperation = new ReferenceWaterLevelOperation(logger);
            this.telnotroDevice = telnotroDevice;
        }

        public Task Back()
        {
            throw new NotSupportedException();
        }

        public Task Cancel()
        {
            throw new NotSupportedException();
        }

        public Task CancelReading()
        {
            throw new NotSupportedException();
        }

        public Task Next()
        {
            throw new NotSupportedException();
        }

        public Task Start()
        {
            // The returned task finishes when SetReferenceWaterLevel does, but its result message
            // is dropped, so the outcome is seen only through the messages that operation
            // publishes.
            return Task.Run(async () =>
            {
                await refWaterLevelOperation.SetReferenceWaterLevel(telnotroDevice);
            });
        }

        public Task Stop()
        {
            throw new NotSupportedException();
        }
    }
}
