using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using NordeTor.UI.Resources;
using Xunit;

namespace HOBOconnect.Tests.App
{
    /// <summary>
    /// Starts the program as Android does: the host stand-in creates MainActivity, whose OnCreate runs
    /// the app's bootstrapping and loads App. It runs in its own process (the app's container and SDK
    /// session are static) with its own settings folder, and the screen it prints is read back.
    /// </summary>
    public class AppStartTests
    {
        [Fact]
        public void AppOpensOnItsFourTabsWithTheDeviceListInFront()
        {
            var output = RunHost("quit");

            var tabs = $"tabs: 1 *{AppResources.MenuName_Decvices}  2 {AppResources.MenuName_HOBOFileViewer}  3 {AppResources.TitleDashboard}  4 {AppResources.MenuName_Settings}";
            Assert.Contains(tabs, output);
        }

        private static string RunHost(string input)
        {
            var folder = AppContext.BaseDirectory;
            var home = Path.Combine(Path.GetTempPath(), "hoboconnect-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            foreach (var argument in new[] { "exec", "--runtimeconfig", "HOBOconnect.Tests.runtimeconfig.json", "--depsfile", "HOBOconnect.Tests.deps.json", "AndroidHost.dll" })
                start.ArgumentList.Add(argument);
            // The app keeps its settings and files under the user's data folder: a fresh one per run.
            start.Environment["HOME"] = home;
            start.Environment["XDG_DATA_HOME"] = Path.Combine(home, "data");

            try
            {
                using var host = Process.Start(start);
                var error = host.StandardError.ReadToEndAsync();
                var output = host.StandardOutput.ReadToEndAsync();
                host.StandardInput.WriteLine(input);
                host.StandardInput.Close();
                if (!host.WaitForExit(120000))
                {
                    host.Kill(true);
                    Assert.Fail("The app did not quit: " + output.Result);
                }
                Assert.True(host.ExitCode == 0, $"exit {host.ExitCode}: {error.Result}{output.Result}");
                return output.Result;
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }
    }
}
