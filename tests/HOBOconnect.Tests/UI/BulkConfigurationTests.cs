using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Bulk;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.ViewModels.BulkConfiguration;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    [Collection("NorsaFen")]
    public class BulkConfigurationTests
    {
        /// <summary>
        /// A logger grouped on the bulk configuration screen, with its description changed there,
        /// is configured through the bulk queue: a new link to it afterwards reads the new one.
        /// </summary>
        [Fact]
        public async Task GroupedLogger_IsConfiguredWithTheSettingsChangedOnIt()
        {
            Sdk.Reset();
            var container = UISession.StartWithHostServices();
            container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123480, 0x2301, 0x00, 80);
            var device = (await Sdk.Advertise(mock)).Single();
            await device.Connect("", CancellationToken.None);
            device.SetProperty("Description", new PropertyValue(TAG_TYPEID.TYPEIDString, "North tank"));

            var setup = container.GetInstance<BulkConfigurationSetupViewModel>();
            var group = setup.CreateGroup("Tanks");
            group.Configurations.Add(new Configuration { ConfigurationName = device.DeviceName, Device = device });
            var done = new TaskCompletionSource<bool>();
            var statuses = new List<WorkItemStatus>();
            var service = container.GetInstance<IBulkConfigurationService>();
            service.ExecutionCompleted += (s, e) => done.TrySetResult(true);
            service.StatusChanged += (s, e) => { lock (statuses) statuses.Add(e); };

            Assert.Equal(1, setup.QueueConfigurations());
            await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
            // The configured logger's work item ends as done, not as failed.
            lock (statuses) Assert.Equal(WorkItemStatus.COMPLETED, statuses[statuses.Count - 1]);

            // A new link to the logger reads what the configuration wrote to it.
            var reread = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            await reread.Connect("", CancellationToken.None);
            try
            {
                Assert.Equal("North tank", reread.GetProperty("Description")?.GetPropertyValue()?.AsString);
            }
            finally
            {
                await reread.Disconnect();
            }
        }

        /// <summary>
        /// What a connected logger read and accepted is no change of its own: the settings changed
        /// on it go to the other logger of its model in the group, the ones it read do not.
        /// </summary>
        [Fact]
        public async Task ApplyToSameModel_CopiesTheSettingsChangedOnTheLogger_NotThoseItRead()
        {
            Sdk.Reset();
            UISession.StartWithHostServices().GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var loggers = await Sdk.Advertise(new MockNativeBleDevice(20123478, 0x2301, 0x00, 80), new MockNativeBleDevice(20123479, 0x2301, 0x00, 80));
            await loggers[0].Connect("", CancellationToken.None);
            try
            {
                loggers[0].SetProperty("Description", new PropertyValue(TAG_TYPEID.TYPEIDString, "North tank"));
                var source = new Configuration { ConfigurationName = loggers[0].DeviceName, Device = loggers[0] };
                var other = new Configuration { ConfigurationName = loggers[1].DeviceName, Device = loggers[1] };
                var group = new ConfigurationGroup("Tanks");
                group.Configurations.Add(source);
                group.Configurations.Add(other);
                group.ApplyToSameModel(source);

                var copied = ConfigurationGroup.GetChangedProperties(other);
                Assert.Equal("North tank", copied["Description"].AsString);
                Assert.DoesNotContain("StartTime", copied.Keys);
                Assert.DoesNotContain("StopType.MemoryOption", copied.Keys);
            }
            finally
            {
                await loggers[0].Disconnect();
            }
        }
    }
}
