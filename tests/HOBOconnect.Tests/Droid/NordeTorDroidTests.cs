/*
 * Exercises the Android file service, the orientation broadcast receiver and the idle observer.
 * The file test calls LorraVexSession.Start first, works in a uniquely named folder passed to the
 * service as a relative name, and deletes that folder at the end. The two messaging tests
 * subscribe a handler to the shared app messenger and unsubscribe it in finally. That way a failed
 * assertion leaves no handler behind to catch messages from other tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using HOBOconnect.Tests.LorraVex;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Droid.BroadcastReceivers;
using NordeTor.UI.Droid.Services;
using Xunit;

namespace HOBOconnect.Tests.Droid
{
    public class NordeTorDroidTests
    {
        [Fact]
        public void FileServiceListsFilesOfOneTypeAndCopiesIntoFolders()
        {
            LorraVexSession.Start();
            var files = new FileService();
            var folder = "droid-files-" + Guid.NewGuid().ToString("N");
            files.CreateFile(new byte[] { 1 }, "first.hobo", folder);
            files.CreateFile(new byte[] { 2 }, "report.pdf", folder);
            files.CreateFile(new byte[] { 3 }, "second.HOBO", folder);

            // The type filter ignores the case of the extension: second.HOBO is listed with
            // first.hobo and report.pdf is left out. The names are sorted so the comparison does
            // not depend on the order in which they are listed.
            var hoboFiles = files.GetAllFiles(folder, IFileService.FileType.HOBO);
            Assert.Equal(new[] { "first.hobo", "second.HOBO" }, hoboFiles.Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new byte[] { 3 }, files.ReadFile(hoboFiles.Single(f => f.EndsWith("second.HOBO"))));
            // Reading a missing file returns null rather than throwing.
            Assert.Null(files.ReadFile(Path.Combine(folder, "missing.hobo")));

            files.CreateFolder(Path.Combine(folder, "queue"));
            files.CopyFile(Path.Combine(folder, "first.hobo"), Path.Combine(folder, "queue"));
            Assert.True(files.FileExist(Path.Combine(folder, "queue", "first.hobo")));
            // Renaming a path that does not exist returns false.
            Assert.False(files.RenameFile(Path.Combine(folder, "none"), Path.Combine(folder, "other")));

            files.DeleteFile(folder);
            Assert.False(files.IsDirectoryExists(folder));
        }

        [Fact]
        public void ConfigurationChangeTellsTheUiTheOrientation()
        {
            var received = new System.Collections.Generic.List<bool>();
            Action<OrientationChangeMessage> handler = m => received.Add(m.IsLandScapeMode);
            GalraLio.AppMessenger.Subscribe(handler);
            try
            {
                var receiver = new OrientationBroadcastReceiver();
                receiver.OnReceive(Android.App.Application.Context, new Intent(Intent.ActionConfigurationChanged));
                // Only the configuration change publishes a message; the Bluetooth state intent
                // sends none. So exactly one value, false, is recorded.
                receiver.OnReceive(Android.App.Application.Context, new Intent("android.bluetooth.adapter.action.STATE_CHANGED"));
            }
            finally
            {
                GalraLio.AppMessenger.Unsubscribe(handler);
            }
            Assert.Equal(new[] { false }, received);
        }

        [Fact]
        public void IdleObserverPublishesOnceTheUserStopsTouching()
        {
            using var idle = new ManualResetEventSlim();
            Action<ApplicationIdleMessage> handler = m => idle.Set();
            GalraLio.AppMessenger.Subscribe(handler);
            try
            {
                // The idle timeout is 150 ms. Restart starts the countdown, and the wait gives the
                // idle message five seconds to arrive before the test fails.
                using var observer = new ApplicationIdleObserverService(TimeSpan.FromMilliseconds(150));
                observer.Restart();
                Assert.True(idle.Wait(TimeSpan.FromSeconds(5)));
            }
            finally
            {
                GalraLio.AppMessenger.Unsubscribe(handler);
            }
        }
    }
}
