/*
 * Tests the settings screen's logging switch and its share-logs command against the Android
 * platform services. StartSettings resets the Sdk and starts the UI session. It fills a separate
 * container from the Android bootstrapper's private registration method and adds file and location
 * services only where none is registered yet. It then makes the navigation main page the
 * application's main page and pops it to its root, so every test starts from the same screen. Both
 * tests poll with short delays up to a bounded count rather than awaiting the UI work directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using HOBOconnect.Droid.Helpers;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using HOBOconnect.Tests.UI;
using LightInject;
using LorraVex;
using LorraVex.Cloud.Services;
using LorraVex.Utilities;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups;
using NordeTor.UI.Resources;
using Rg.Plugins.Popup.Services;
using NordeTor.UI.Services.EmailService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Settings;
using Xamarin.Forms;
using Xunit;

namespace HOBOconnect.Tests.Droid
{
    public class ShareLogsTests
    {
        /// <summary>The app's container with what the settings view model needs, and the platform services as the Android bootstrapper registers them.</summary>
        internal static (IServiceContainer container, IServiceContainer platform) StartSettings()
        {
            // Reset comes before Start so the session is built from clean SDK state, not from what
            // an earlier test left.
            Sdk.Reset();
            var container = UISession.Start();
            var platform = new ServiceContainer();
            // Reflection reaches the non-public static method, which fills its own container. Only
            // the email service is copied from there into the app's container; the share-file
            // service is read from the platform container directly.
            typeof(AndroidBootstrapper).GetMethod("RegisterPlatformServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { platform });
            container.RegisterInstance(platform.GetInstance<IEmailService>());
            // The host's files and location, as the other UI tests stand them in.
            if (!container.CanGetInstance(typeof(IFileService), string.Empty))
                container.Register<IFileService>(factory => new TempFileService(), new PerContainerLifetime());
            if (!container.CanGetInstance(typeof(ILocationService), string.Empty))
                container.Register<ILocationService>(factory => null);
            // The app's main page, over which the progress dialog opens.
            var navigation = container.GetInstance<INavigationService>();
            if (navigation.GetMainPage() == null)
                navigation.InitializeNavigation(new[] { new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) } });
            // The settings open their pages there, from its root, whatever earlier tests left.
            Application.Current.MainPage = navigation.GetMainPage();
            // Wait blocks until the pop has finished, so the test starts on the root page.
            Application.Current.MainPage.Navigation.PopToRootAsync().Wait();
            return (container, platform);
        }

        /// <summary>
        /// Turning the app logs switch off asks first; answering No keeps logging on and the
        /// switch on.
        /// </summary>
        [Fact]
        public async Task TurningAppLogsOff_AsksAndNoKeepsThemOn()
        {
            var (container, platform) = StartSettings();
            // Logging starts enabled, so moving the switch to off is a real change that brings up
            // the confirmation.
            NordeTor.UI.Utilities.Preferences.EnableLogging = true;
            var page = new SettingsPage
            {
                BindingContext = new SettingsViewModel(container.GetInstance<IPermissionService>(), container.GetInstance<IPlatformService>(),
                    platform.GetInstance<IShareFileService>(), container.GetInstance<IFileService>()),
            };
            // The switch is the one in the grid whose label shows the logging text. It is then set
            // from the renderer side, as a user toggle would be.
            var logs = page.Content.LogicalChildren.Single().LogicalChildren.OfType<Grid>()
                .Single(g => g.Children.OfType<Label>().Any(l => l.Text == AppResources.LabelEnableLogging)).Children.OfType<Switch>().Single();
            ((IElementController)logs).SetValueFromRenderer(Switch.IsToggledProperty, false);

            DialogPage dialog = null;
            // Polls the popup stack up to 100 times at 50 ms intervals, about five seconds, for
            // the newest dialog page.
            for (var waited = 0; waited < 100 && (dialog = PopupNavigation.Instance.PopupStack.OfType<DialogPage>().LastOrDefault()) == null; waited++)
                await Task.Delay(50);
            Assert.NotNull(dialog);
            var no = dialog.FindByName<StackLayout>("duelOptionStack").Children.OfType<Button>().Single(b => b.Text == AppResources.ButtonNo);
            ((IButtonController)no).SendClicked();
            // Answering No should turn the switch back on. The loop waits up to about five seconds
            // for that.
            for (var waited = 0; waited < 100 && !logs.IsToggled; waited++)
                await Task.Delay(50);

            Assert.True(logs.IsToggled);
            Assert.True(NordeTor.UI.Utilities.Preferences.EnableLogging);
        }

        /// <summary>
        /// Settings' share-logs command zips the logs folder and hands the archive to the mail
        /// composer (a recording xdg-email on PATH) through the email service that the Android
        /// bootstrapper registers.
        /// </summary>
        [Fact]
        public async Task ShareLogsMailsTheZippedLogsToSupport()
        {
            var (container, platform) = StartSettings();
            Directory.CreateDirectory(Path.Combine(LorraVexSession.Folder, "logs"));
            File.WriteAllText(Path.Combine(LorraVexSession.Folder, "logs", "app.log"), "a log line");

            var bin = Directory.CreateTempSubdirectory("xdg-email-");
            var record = Path.Combine(bin.FullName, "args");
            var composer = Path.Combine(bin.FullName, "xdg-email");
            // A recording shell script named xdg-email writes each argument on its own line into
            // the record file. Its folder is put first on PATH below, so this script is found
            // before any other.
            File.WriteAllText(composer, $"#!/bin/sh\nprintf '%s\\n' \"$@\" > '{record}'\n");
            // The script needs the execute bit to run as a program.
            File.SetUnixFileMode(composer, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin.FullName + Path.PathSeparator + path);
            try
            {
                var settings = new SettingsViewModel(container.GetInstance<IPermissionService>(), container.GetInstance<IPlatformService>(),
                    platform.GetInstance<IShareFileService>(), container.GetInstance<IFileService>());
                settings.ShareWithTelnotro.Execute(null);
                // Waits up to about 20 seconds until the record file exists and the share-enabled
                // flag is true. Only then are the arguments read.
                for (var waited = 0; waited < 200 && !(File.Exists(record) && settings.ShouldEnableShareWithTelnotro); waited++)
                    await Task.Delay(100);

                var args = File.ReadAllLines(record);
                // The first two lines are the subject option and its value. The last three are the
                // attach option, the zip path in the session folder and the recipient.
                Assert.Equal(new[] { "--subject", "Telnotro log files" }, args[0..2]);
                Assert.Equal(new[] { "--attach", Path.Combine(LorraVexSession.Folder, "HOBOconnectLogs.zip"), "support@vendor.example" }, args[^3..]);
                // args[^2] is the attachment path, so the zip must exist on disk.
                Assert.True(File.Exists(args[^2]));
            }
            finally
            {
                // PATH is restored and the script folder deleted even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                bin.Delete(true);
            }
        }
    }
}
