/*
 * Checks the Android Bluetooth glue and the file utility service against the SDK's shared types.
 * Adapter state changes go from a broadcast intent through the receiver and the mediator into the
 * BLEInfo object and the mediator's event. One test disables the default adapter and enables it
 * again in finally, so later tests find it on. The last test points the utility service at a fresh
 * temporary folder through a minimal settings stub and deletes that folder at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android.Content;
using HOBOconnect.Tests.LorraVex;
using LorraVex;
using LorraVex.Common;
using LorraVex.Droid.BLE;
using LorraVex.Droid.Utilties;
using LorraVex.Platform.Devices.BLE;
using Xunit;

namespace HOBOconnect.Tests.Droid
{
    public class LorraVexDroidTests
    {
        [Fact]
        public void AdapterStateBroadcastsReachTheSdkState()
        {
            var bleInfo = new BLEInfo();
            var mediator = new AndroidBLEMediator(new LorraVexSession.MemoryLogger(), bleInfo);
            // A new mediator starts from On, so the later change to NotAvailable can be seen.
            Assert.Equal(BLEState.On, bleInfo.CurrentState);

            var reported = new List<BLEState>();
            mediator.BluetoothStateChanged += (sender, state) => reported.Add(state);
            var receiver = new AndroidBroadcastReceiver(mediator);

            var turningOff = new Intent(BluetoothAdapter.ActionStateChanged);
            turningOff.PutExtra(BluetoothAdapter.ExtraState, (int)State.TurningOff);
            receiver.OnReceive(Android.App.Application.Context, turningOff);
            // An intent with another action is ignored. Only the turning-off broadcast produces a
            // report, as the one-element list below requires.
            receiver.OnReceive(Android.App.Application.Context, new Intent(Intent.ActionConfigurationChanged));

            Assert.Equal(new[] { BLEState.NotAvailable }, reported);
            Assert.Equal(BLEState.NotAvailable, bleInfo.CurrentState);
        }

        [Fact]
        public void DisabledAdapterIsReportedPoweredOffWhateverTheBroadcastSays()
        {
            var bleInfo = new BLEInfo();
            var mediator = new AndroidBLEMediator(new LorraVexSession.MemoryLogger(), bleInfo);
            BluetoothAdapter.DefaultAdapter.Disable();
            try
            {
                // The mediator is told On, yet the disabled adapter decides the state, so the
                // result is PoweredOff.
                mediator.OnStateChanged(State.On);
                Assert.Equal(BLEState.PoweredOff, bleInfo.CurrentState);
                Assert.False(mediator.IsBluetoothEnabled);
            }
            finally
            {
                BluetoothAdapter.DefaultAdapter.Enable();
            }
        }

        [Fact]
        public async Task UtilityServiceWorksInTheAppFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), "droid-utility-" + Guid.NewGuid().ToString("N"));
            var service = new UtilityServiceImplementation(new AppFolders(root));
            Directory.CreateDirectory(Path.Combine(root, "export", "old"));
            File.WriteAllText(Path.Combine(root, "a.hobo"), "data");

            Assert.Equal(root, await service.GetDefaultPath());
            // The logs path is the root joined to the stub's LogFolderName with a forward slash.
            Assert.Equal(root + "/Logs", service.GetLogsPath());
            Assert.True(service.RenameFile("a.hobo", "b.hobo"));
            Assert.True(File.Exists(Path.Combine(root, "b.hobo")));
            // a.hobo was already renamed, so renaming it again returns false instead of throwing.
            Assert.False(service.RenameFile("a.hobo", "c.hobo"));

            // Given a directory path, DeleteFile removes the directory together with its nested
            // old folder.
            service.DeleteFile(Path.Combine(root, "export"));
            Assert.False(Directory.Exists(Path.Combine(root, "export")));
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Minimal service settings where only RootFolderName varies. The utility service takes its
        /// default path and its logs path from it.
        /// </summary>
        private class AppFolders : INordeTorService
        {
            public AppFolders(string root) { RootFolderName = root; }
            public string ApplicationName => "HOBOconnect";
            public SDKMode RequiredSdkMode => default;
            public string LogFolderName => "Logs";
            public string RootFolderName { get; }
            public string AppVersion => "1.0";
            public int NumberOfMockDevices => 0;
            public IEnumerable<string> GetSupportedDevices() => Array.Empty<string>();
        }
    }
}
