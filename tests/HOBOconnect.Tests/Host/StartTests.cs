using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using NordeTor.UI.Resources;
using Xunit;

namespace HOBOconnect.Tests.Host
{
    public class StartTests
    {
        /// <summary>
        /// The host program starts the app as Android does (MainActivity's OnCreate, OnStart and OnResume on
        /// the main thread, then the main Looper runs) in a process of its own, with its settings in a folder
        /// of their own: the first screen it prints is the devices tab, and quit ends it.
        /// </summary>
        [Fact]
        public async Task TheAppOpensOnItsDevicesTab()
        {
            var data = Directory.CreateTempSubdirectory("host-start-");
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll"));
            start.Environment["XDG_DATA_HOME"] = data.FullName;
            using var host = Process.Start(start);
            try
            {
                string title = null, line;
                while ((line = await host.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(60))) != null && !line.StartsWith("tabs: "))
                    title = line;
                await host.StandardInput.WriteLineAsync("quit");

                Assert.Equal($"=== {AppResources.MenuName_Decvices} ===", title);
                Assert.StartsWith($"tabs: 1 *{AppResources.MenuName_Decvices}  ", line);
                Assert.Contains($"  2 {AppResources.MenuName_HOBOFileViewer}  3 {AppResources.TitleDashboard}  ", line);
                Assert.EndsWith($"  4 {AppResources.MenuName_Settings}", line);
                Assert.True(host.WaitForExit(30000));
            }
            finally
            {
                if (!host.HasExited)
                    host.Kill();
                data.Delete(true);
            }
        }
    }
}
