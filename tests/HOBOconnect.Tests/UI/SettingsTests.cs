/*
 * Drives the settings page's buttons and switches the way a user would. Each test builds the page
 * bound to its view model, finds a control by its localized text and clicks or toggles it through
 * the Xamarin.Forms controller interfaces. It then polls for the navigation, popup, preference,
 * logger or permission change that should follow. Navigation and popup stacks, Preferences and the
 * cloud client all outlive a single test, so tests pop back to root, remove their popups and
 * restore what they change. A small permission service in the class lets the storage-permission
 * buttons run without the platform.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.Content;
using HOBOconnect.Tests.Droid;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Cloud;
using LorraVex.Logs;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Models;
using NordeTor.UI.Pages;
using NordeTor.UI.Pages.BulkConfiguration;
using NordeTor.UI.Popups;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.LoginService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Services.ReadoutUploadFileService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.BulkConfiguration;
using NordeTor.UI.ViewModels.Settings;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// The settings tab's buttons, each starting its view model's job. The sign-in retry uses the
    /// stand-in cloud server through the cloud client's shared Custom environment, hence the
    /// collection of the other cloud tests.
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.CloudUploadTests")]
    public class SettingsTests
    {
        /// <summary>The settings page shown with its view model, and the pages it opens mapped as the app's bootstrapper maps them.</summary>
        private static (SettingsPage page, SettingsViewModel settings, IServiceContainer platform) ShowSettings(IPermissionService permissions = null, bool developerMode = false)
        {
            // StartSettings returns the app container and a separate platform container, which
            // supplies the platform and share-file services.
            var (container, platform) = ShareLogsTests.StartSettings();
            // Services are registered only when missing, so a second ShowSettings on the same
            // container does not register them twice.
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new UISession.MemoryStorage());
            if (!container.CanGetInstance(typeof(HelpAboutViewModel), string.Empty))
            {
                // PerContainerLifetime gives one shared instance of each of these view models per
                // container.
                container.Register<HelpAboutViewModel>(new PerContainerLifetime());
                container.Register<SupportedDevicesViewModel>(new PerContainerLifetime());
            }
            // These map view model types to pages, as the app's bootstrapper does, so navigating
            // to a view model opens its page. The upload queue popup is mapped by a name string
            // instead of a type.
            container.GetInstance<INavigationService>()
                .ConfigureMapping(typeof(HelpAboutViewModel), typeof(HelpAboutPage))
                .ConfigureMapping(typeof(SupportedDevicesViewModel), typeof(SupportedDevicesPage))
                .ConfigureMapping(typeof(BulkConfigurationSetupViewModel), typeof(BulkConfigurationPage))
                .ConfigureMapping("UploadReadoutFileQueuePopup", typeof(UploadReadoutFileQueuePopup));
            // A null permissions argument falls back to the container's own permission service.
            var settings = new SettingsViewModel(permissions ?? container.GetInstance<IPermissionService>(), platform.GetInstance<IPlatformService>(),
                platform.GetInstance<IShareFileService>(), container.GetInstance<IFileService>()) { IsDeveloperModeEnabled = developerMode };
            var page = new SettingsPage { BindingContext = settings };
            // Raises the page's appearing event, as if the page had been shown.
            page.SendAppearing();
            return (page, settings, platform);
        }

        /// <summary>
        /// Recursive walk over LogicalChildren: each child comes before the matching descendants
        /// below it, and the result is then filtered to T. The starting element itself is not
        /// included.
        /// </summary>
        private static IEnumerable<T> All<T>(Element element) where T : Element
            => element.LogicalChildren.SelectMany(child => All<T>(child).Prepend(child)).OfType<T>();

        /// <summary>
        /// Single throws when no button, or more than one, carries the text.
        /// </summary>
        private static Button ButtonOf(Element page, string text) => All<Button>(page).Single(b => b.Text == text);

        /// <summary>Shown: the element and each layout holding it are visible.</summary>
        private static bool Shown(VisualElement element) => element.IsVisible && (element.Parent is not VisualElement parent || Shown(parent));

        /// <summary>
        /// Polls read every 50 ms, at most 200 times (about 10 s), until done accepts the value. It
        /// returns the last value even when done never held, so the caller's assert fails on that
        /// value.
        /// </summary>
        private static async Task<T> Eventually<T>(Func<T> read, Func<T, bool> done)
        {
            var value = read();
            for (var waited = 0; waited < 200 && !done(value); waited++)
            {
                await Task.Delay(50);
                value = read();
            }
            return value;
        }

        /// <summary>
        /// Top of the main navigation stack, waited for until a page other than the tabbed root has
        /// been pushed.
        /// </summary>
        private static Task<Page> TopPage() => Eventually(() => Application.Current.MainPage.Navigation.NavigationStack.Last(), page => page is not TabbedPage);

        [Fact]
        public async Task About_OpensTheAboutPage()
        {
            var (page, _, _) = ShowSettings();
            ((IButtonController)ButtonOf(page, AppResources.ResourceManager.GetString("ButtonAbout"))).SendClicked();

            var about = Assert.IsType<HelpAboutPage>(await TopPage());
            Assert.IsType<HelpAboutViewModel>(about.BindingContext);
            // Back to root so that the next test's TopPage does not find this page still on top.
            await Application.Current.MainPage.Navigation.PopToRootAsync();
        }

        [Fact]
        public async Task AboutPagesSupportedDevices_OpensTheirList()
        {
            ShowSettings();
            // The about page is built directly; ShowSettings above is only needed for its page
            // mappings.
            var about = new HelpAboutPage { BindingContext = new HelpAboutViewModel() };
            ((IButtonController)ButtonOf(about, AppResources.ResourceManager.GetString("TitleSupportedDevices"))).SendClicked();

            var list = Assert.IsType<SupportedDevicesPage>(await TopPage());
            Assert.IsType<SupportedDevicesViewModel>(list.BindingContext);
            await Application.Current.MainPage.Navigation.PopToRootAsync();
        }

        [Fact]
        public async Task BulkConfiguration_OpensItsPage()
        {
            var (page, _, _) = ShowSettings();
            ((IButtonController)ButtonOf(page, AppResources.TitleBulkConfiguration)).SendClicked();

            Assert.IsType<BulkConfigurationPage>(await TopPage());
            await Application.Current.MainPage.Navigation.PopToRootAsync();
        }

        [Fact]
        public async Task UploadQueue_OpensTheQueuePopupOnTheSettingsUploadStatus()
        {
            var (page, settings, _) = ShowSettings();
            ((IButtonController)ButtonOf(page, AppResources.ResourceManager.GetString("ButtonUploadQueue"))).SendClicked();

            var popup = await Eventually(() => PopupNavigation.Instance.PopupStack.OfType<UploadReadoutFileQueuePopup>().LastOrDefault(), p => p != null);
            // The popup must be bound to the same upload status view model the settings hold, not
            // to a copy.
            Assert.Same(settings.UploadDataStatusViewModel, popup.BindingContext);
            await PopupNavigation.Instance.RemovePageAsync(popup);
        }

        [Fact]
        public void ClearUploadQueue_EmptiesTheQueue()
        {
            var (page, settings, _) = ShowSettings();
            var queue = settings.UploadDataStatusViewModel.ReadoutUploadFileQueue;
            queue.QueuedFiles.Add(new QueuedUploadReadoutFile { FilePath = Path.Combine(LorraVexSession.Folder, "readout.hobo") });

            ((IButtonController)ButtonOf(page, AppResources.ResourceManager.GetString("ButtonClearUploadQueue"))).SendClicked();

            Assert.Empty(queue.QueuedFiles);
        }

        [Fact]
        public async Task GrantPermission_AsksForStorage_AndHidesOnceGranted()
        {
            var permissions = new StoragePermission();
            var (page, _, _) = ShowSettings(permissions);
            // Visibility is polled because the permission status is read asynchronously after the
            // page appears.
            var grant = await Eventually(() => ButtonOf(page, AppResources.ButtonTextGrantPermission), Shown);
            Assert.True(Shown(grant));

            ((IButtonController)grant).SendClicked();

            // The last Shown value comes back, so false means the button hid before the timeout.
            Assert.False(await Eventually(() => Shown(grant), shown => !shown));
            Assert.True(permissions.Granted);
        }

        [Fact]
        public async Task OpenSettings_OpensTheAppsPermissionSettings_WhenARationaleIsDue()
        {
            // With Rationale true, the page shows Open Settings.
            var (page, _, _) = ShowSettings(new StoragePermission { Rationale = true });
            var open = await Eventually(() => ButtonOf(page, AppResources.ButtonOpenSettings), Shown);
            Intent opened = null;
            EventHandler<Intent> record = (sender, intent) => opened = intent;
            // The handler is attached only around the click and detached in finally, so no later
            // test triggers it.
            Context.SystemActivityRequested += record;
            try
            {
                ((IButtonController)open).SendClicked();
            }
            finally
            {
                Context.SystemActivityRequested -= record;
            }

            // If no intent was requested, opened?.Action is null and the assert fails.
            Assert.Equal(Android.Provider.Settings.ActionApplicationDetailsSettings, opened?.Action);
        }

        [Fact]
        public void ResetMyDevices_ForgetsTheKnownDevices()
        {
            // A single known device, so that the reset button starts enabled.
            Preferences.ConnectedDevices = new List<KnownDevice> { new KnownDevice { SerialNumber = "20000001", Name = "MX2301" } };
            var (page, _, _) = ShowSettings();
            var reset = ButtonOf(page, AppResources.ButtonNameReset);
            Assert.True(reset.IsEnabled);

            ((IButtonController)reset).SendClicked();

            Assert.Empty(Preferences.ConnectedDevices);
            // Once the list is empty, the reset button turns itself off.
            Assert.False(reset.IsEnabled);
        }

        [Fact]
        public async Task Statistics_InDeveloperMode_CompilesTheStatsIntoTheLog()
        {
            var (page, _, _) = ShowSettings(developerMode: true);
            // The logger's Lines are read under a lock on the list, the same lock used while
            // polling below.
            var log = (LorraVexSession.MemoryLogger)NorsaFen.Current.GetInstance<ILogger>();
            var statistics = ButtonOf(page, AppResources.LabelStatistics);
            Assert.True(Shown(statistics));

            ((IButtonController)statistics).SendClicked();

            Assert.NotNull(await Eventually(() => { lock (log.Lines) return log.Lines.LastOrDefault(l => l.Contains("StatsManager: session started")); }, line => line != null));
            // Then it tells so; OK closes that.
            var ok = await Eventually(() => PopupNavigation.Instance.PopupStack.OfType<DialogPage>().SelectMany(All<Button>).FirstOrDefault(b => b.Text == AppResources.ButtonOK), b => b != null);
            ((IButtonController)ok).SendClicked();
        }

        [Fact]
        public void VerboseLogging_InDeveloperMode_TurnsTheLoggersVerboseModeOn()
        {
            var (page, _, _) = ShowSettings(developerMode: true);
            // The switch is found through the grid that holds its label, because the switch has no
            // text of its own.
            var verbose = All<Grid>(page).Single(g => g.Children.OfType<Label>().Any(l => l.Text == AppResources.ResourceManager.GetString("LabelVerboseLogging")))
                .Children.OfType<Switch>().Single();
            // Starting from false means a true value afterwards can only come from the switch.
            NorsaFen.Current.Logger.EnableVerboseLogging = false;

            ((IElementController)verbose).SetValueFromRenderer(Switch.IsToggledProperty, true);

            Assert.True(NorsaFen.Current.Logger.EnableVerboseLogging);
            // Sets the stored preference back so that later tests start without verbose logging.
            Preferences.IsVerboseLoggingMode = false;
        }

        [Fact]
        public void DevelopmentCloud_InDeveloperMode_SelectsThatEnvironment()
        {
            // The stored environment is saved here and set back once the switch has been checked.
            var environment = Preferences.CurrentEnvironment;
            Preferences.CurrentEnvironment = (int)CloudEnvironment.Production;
            var (page, _, _) = ShowSettings(developerMode: true);
            var development = All<Grid>(page).Single(g => g.Children.OfType<Label>().Any(l => l.Text == AppResources.ResourceManager.GetString("LabelDevelopmentCloud")))
                .Children.OfType<Switch>().Single();

            ((IElementController)development).SetValueFromRenderer(Switch.IsToggledProperty, true);

            Assert.Equal((int)CloudEnvironment.Development, Preferences.CurrentEnvironment);
            Preferences.CurrentEnvironment = environment;
        }

        /// <summary>
        /// After a sign-in that failed (the credentials stay stored), Retry signs in with them once
        /// the cloud answers, and gives way to Logout.
        /// </summary>
        [Fact]
        public async Task Retry_AfterAFailedSignIn_SignsInWithTheStoredCredentials()
        {
            // Port 0 lets the OS pick a free port; the probe is closed again so the server can
            // bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var app = global::CloudServer.Server.Start(port, Path.Combine(LorraVexSession.Folder, "retry-server"), out var store);
            // Both environment preferences are saved here and restored in finally.
            var (environment, baseUrl) = (Preferences.CurrentEnvironment, Preferences.CurrentEnvironmentBaseUrl);
            try
            {
                lock (store) store.AddUser("cid", "secret");
                ShareLogsTests.StartSettings();
                // Any account left signed in by an earlier test is signed out, so that the page
                // starts from a failed sign-in.
                if (NorsaFen.Current.CloudManager.HOBOlink.Account != null)
                    NorsaFen.Current.CloudManager.HOBOlink.Logout();
                // The app's own way to a cloud server: the stored Custom environment and base URL.
                Preferences.CurrentEnvironment = (int)CloudEnvironment.Custom;
                Preferences.CurrentEnvironmentBaseUrl = $"http://127.0.0.1:{port}/";
                // The client's environment is switched as well as the stored preferences, so both
                // point at the local server.
                NorsaFen.Current.CloudManager.HOBOlink.ChangeEnvironment(CloudEnvironment.Custom, Preferences.CurrentEnvironmentBaseUrl);
                var (page, settings, _) = ShowSettings();
                // The credentials go into the app container's secure storage, which the login
                // service reads on Retry.
                var secure = Bootstrapper.Container.GetInstance<ISecureStorage>();
                await secure.SetAsync("Username", "cid");
                await secure.SetAsync("Password", "secret");
                // The settings tab shown again after the sign-in that failed.
                page.SendDisappearing();
                // Disappearing and then appearing again makes the page reread its sign-in state,
                // which brings up Retry.
                page.SendAppearing();
                var retry = ButtonOf(page, AppResources.ResourceManager.GetString("ButtonRetry"));
                Assert.True(Shown(retry));

                ((IButtonController)retry).SendClicked();

                Assert.False(await Eventually(() => Shown(retry), shown => !shown));
                Assert.Equal("cid", NorsaFen.Current.CloudManager.HOBOlink.Account?.Username);
                Assert.True(Shown(ButtonOf(page, AppResources.TitleLogout)));
                // Signed out as the settings' logout leaves it.
                settings.LoginService.Logout();
                Assert.False(await Eventually(() => Shown(ButtonOf(page, AppResources.TitleLogout)), shown => !shown));
                // These flags and the stored credentials are reset by hand so that later tests
                // start signed out.
                settings.LoginService.HasLoggedIn = false;
                settings.LoginService.CurrentAccountStatus = AccountStatus.Inactive;
                secure.Remove("Username");
                secure.Remove("Password");
            }
            finally
            {
                Preferences.CurrentEnvironment = environment;
                Preferences.CurrentEnvironmentBaseUrl = baseUrl;
                await app.StopAsync();
            }
        }


        /// <summary>Storage access not granted yet; a request grants it.</summary>
        private class StoragePermission : IPermissionService
        {
            /// <summary>
            /// Public fields let each test set the starting state and read the outcome.
            /// </summary>
            public bool Rationale;
            public bool Granted;
            /// <summary>
            /// The reported status follows Granted: Denied until a request succeeds.
            /// </summary>
            public Task<AppPermissionStatus> CurrentPermissionStatus(AppPermission appPermission) => Task.FromResult(Granted ? AppPermissionStatus.Granted : AppPermissionStatus.Denied);
            public Task<bool> ShouldShowRationale(AppPermission appPermission) => Task.FromResult(Rationale);
            /// <summary>
            /// The assignment both grants the permission and yields true as the request's result.
            /// </summary>
            public Task<bool> RequestPermissionAsync(AppPermission appPermission) => Task.FromResult(Granted = true);
            /// <summary>
            /// Requests for several permissions get an empty result.
            /// </summary>
            public Task<Dictionary<AppPermission, AppPermissionStatus>> RequestPermissionsAsync(params AppPermission[] permissions)
                => Task.FromResult(new Dictionary<AppPermission, AppPermissionStatus>());
        }
    }
}
