using System;
using System.Linq;
using System.Threading;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.Sensors;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    public class WrapAndLateStartReadoutTests
    {
        /// <summary>
        /// A logger set to wrap when its memory fills and to start on a date a few seconds
        /// ahead is read out after a few records: the read-out opens, and its first point is at
        /// the start date, not at the time it was configured.
        /// </summary>
        [Fact]
        public void WrappingLogger_StartedOnADate_ReadsOutFromItsStartTime()
        {
            var device = SdkJobsTests.Connected(new MockNativeBleDevice(20122301, 0x2301, 0x00, 80));
            var startAt = DateTime.Now.AddSeconds(6);
            startAt = startAt.AddTicks(-(startAt.Ticks % TimeSpan.TicksPerSecond));
            try
            {
                device.SetProperty("LoggingInterval", new PropertyValue(TAG_TYPEID.TYPEIDInt32, 1));
                device.SetProperty("StopType.MemoryOption", new PropertyValue((byte)1));
                device.SetProperty("StartType", new PropertyValue((byte)Definitions.StartOptions.OnDate));
                device.SetProperty("StartType.DateTime", new PropertyValue(startAt.ToUniversalTime()));
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, device.ConfigureDevice().Result.ConfigureState);
                Thread.Sleep(Math.Max(0, (int)(startAt - DateTime.Now).TotalMilliseconds) + 2500);
                Assert.True(device.OffloadDeviceMemory(CancellationToken.None).Result);
            }
            finally
            {
                device.Disconnect().Wait();
            }

            var file = new HOBOBufferParser().Parse(device.DeviceMemory.GetHeaderAndDeviceData()).Result;

            Assert.True(file.Device.GetProperty("Wrap").GetPropertyValue().AsBoolean);
            var temperature = file.ChannelDataList.First(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData();
            Assert.InRange(temperature.Count, 2, 4);
            Assert.InRange((temperature[0].time - startAt).TotalSeconds, -1, 1);
            Assert.Equal(1, (temperature[1].time - temperature[0].time).TotalSeconds);
        }
    }
}
