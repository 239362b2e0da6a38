using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.Popups.BulkConfiguration;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels.BulkConfiguration;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("NorsaFen")]
    public class BulkConfigurationChoicesTests
    {
        /// <summary>
        /// Two loggers never connected are grouped; the configuration popup's rows and name set a
        /// 5-minute interval and a name. Each logger of the group is launched with them, and the
        /// connected logger outside the group keeps its own interval.
        /// </summary>
        [Fact]
        public async Task GroupConfigurationChosenInThePopup_IsWhatEachLoggerOfTheGroupGets()
        {
            Sdk.Reset();
            var container = UISession.Start();
            var deviceService = container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            if (!container.CanGetInstance(typeof(IFileService), string.Empty))
                container.Register<IFileService>(factory => new TempFileService(), new PerContainerLifetime());
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new UISession.MemoryStorage());
            if (!container.CanGetInstance(typeof(ILocationService), string.Empty))
                container.Register<ILocationService>(factory => null);
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mocks = new[] { 20123581, 20123582, 20123583 }.Select(serial => new MockNativeBleDevice(serial, 0x2301, 0x00, 80)).ToList();
            foreach (var mock in mocks)
                await NorsaFen.Current.GetInstance<AdvertisementDispatcher>().RegisterNewAdvertisement(mock, mock.DeviceAddress, string.Empty, mock.AdvertisementData, DeviceConnectionType.BLE, -60);
            await Sdk.Until(() => mocks.All(m => NorsaFen.Current.DeviceManager.FindBySerialNumber(m.SerialNumber.ToString()) != null));
            var loggers = mocks.Select(m => (Device)NorsaFen.Current.DeviceManager.FindBySerialNumber(m.SerialNumber.ToString())).ToList();
            var outside = loggers[2];
            await outside.Connect("", CancellationToken.None);
            await Sdk.Until(() => deviceService.ConnectedDevice == outside);
            var outsideInterval = outside.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32;

            var service = container.GetInstance<IBulkConfigurationService>();
            var setup = new BulkConfigurationSetupViewModel(service);
            var group = setup.CreateGroup("Cold rooms");
            foreach (var logger in loggers.Take(2))
                group.Configurations.Add(new Configuration { ConfigurationName = logger.DeviceName, Device = logger });
            var summary = new DeviceSummary { DeviceName = loggers[0].DeviceName, ModelNumber = loggers[0].ModelNumber };
            var edit = new EditConfigurationViewModel();
            var popup = new EditConfiguration(new { DeviceSummary = summary, Group = group }) { BindingContext = edit };
            var interval = All(popup).OfType<LoggingIntervalViewCell>().Single();
            ((MultipleLoggingIntervalConfigViewCellViewModel)interval.BindingContext).Interval = TimeSpan.FromMinutes(5);
            edit.Configuration.ConfigurationName = "Cold room";
            edit.Apply();
            await outside.Disconnect();
            Assert.Equal(outsideInterval, outside.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);

            var done = new TaskCompletionSource<bool>();
            service.ExecutionCompleted += (s, e) => done.TrySetResult(true);
            Assert.Equal(2, setup.QueueConfigurations());
            await done.Task.WaitAsync(TimeSpan.FromSeconds(60));

            foreach (var mock in mocks)
            {
                var reread = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
                await reread.Connect("", CancellationToken.None);
                try
                {
                    bool inGroup = mock != mocks[2];
                    Assert.Equal(inGroup ? 300 : outsideInterval, reread.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);
                    Assert.Equal(inGroup, reread.GetProperty("Description")?.GetPropertyValue()?.AsString == "Cold room");
                    Assert.Equal(inGroup, reread.IsLogging);
                }
                finally
                {
                    await reread.Disconnect();
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.SelectMany(All));
    }
}
