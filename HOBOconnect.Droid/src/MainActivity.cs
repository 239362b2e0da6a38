/*
 * Hosts the Xamarin.Forms app on Android. OnCreate picks a light or dark theme from the stored
 * preference, which is seeded from the system night mode on first launch. It then initializes the
 * libraries in a fixed order, builds the dependency container once per process and loads the
 * shared App. Messenger subscriptions let theme changes recreate the activity and let shared code
 * toggle keep-screen-on, while OnDestroy removes them and flushes the log. Process-wide hooks log
 * unhandled exceptions, and each touch restarts the idle observer taken from the container.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Widget;
using NordeTor.UI.Droid.BroadcastReceivers;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Utilities;

using HOBOconnect.Droid.Helpers;

using LorraVex;
using Plugin.CurrentActivity;
using Plugin.Permissions;

using Rg.Plugins.Popup;

using Syncfusion.Licensing;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using LightInject;
using NordeTor.BL.Messages;
using FFImageLoading.Forms.Platform;
using Sharpnado.Presentation.Forms.Droid;
using NordeTor.BL.Helpers;
using Preferences = NordeTor.UI.Utilities.Preferences;

namespace HOBOconnect.Droid
{
    /// <summary>
    /// The splash theme shows until OnCreate calls SetTheme, and the listed configuration changes
    /// reach the activity without recreating it, so rotation does not rerun OnCreate.
    /// </summary>
    [Activity(Label = "HOBOconnect", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round",
    LaunchMode = LaunchMode.SingleInstance, Theme = "@style/Theme.Splash"
        , MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]

    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Static, so it outlives any single activity instance in the process.
        /// </summary>
        private static bool _isBootstrapperInitialized;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme must be resolved and applied before base.OnCreate, because Android reads
            // the theme when the window and its views are built.
            SetAppThemeAsPerOsThemeConfiguration();
            if (Preferences.CurrentTheme == NordeTor.BL.Messages.Theme.Dark)
            {
                SetTheme(Resource.Style.MainTheme_Base);
            }
            else
            {
                SetTheme(Resource.Style.MainTheme_Light);
            }
            SyncfusionLicenseProvider.RegisterLicense("SYNCFUSION_LICENSE_KEY");
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            NorsaFen.UseMockBleImplementation = Preferences.UseMockImplementation;

            IntentFilter screenOrientationChangeFilter = new IntentFilter();
            screenOrientationChangeFilter.AddAction(Android.Content.Intent.ActionConfigurationChanged);

            this.RegisterReceiver(new OrientationBroadcastReceiver(), screenOrientationChangeFilter);

            // Xamarin.Forms only honours these flags when they are set before Forms.Init.
            Xamarin.Forms.Forms.SetFlags("CarouselView_Experimental", "IndicatorView_Experimental");
            base.OnCreate(savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // The static flag survives Recreate within the same process, for example after a theme
            // change. Skipping the bootstrapper then avoids building the container twice, while a
            // new process still builds it.
            if (!_isBootstrapperInitialized)
            {
                // Builds the container that the keyboard service call and OnUserInteraction read
                // from, so this must run before either.
                AndroidBootstrapper.Init();
                _isBootstrapperInitialized = true;
            }

            CachedImageRenderer.Init(true);

            //init popup
            Rg.Plugins.Popup.Popup.Init(this, savedInstanceState);

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            var activity = CrossCurrentActivity.Current.Activity;

            RegisterUnhandledExceptions();
            //Hide keyboard
            Bootstrapper.Container.GetInstance<IKeyboardService>().HideKeyboard();

            // Runs only after Forms, the container and the plugins are initialized, because App
            // may depend on any of them.
            LoadApplication(new App());

            SharpnadoInitializer.Initialize(loggerEnable: false, handleNativeErrors: false);

            // A ThemeChangedMessage leads to Recreate, which runs OnDestroy and then this OnCreate
            // again, so the subscriptions are removed and added once per instance.
            GalraLio.AppMessenger.Subscribe<ThemeChangedMessage>(ThemeChangedHandler);
            GalraLio.AppMessenger.Subscribe<KeepScreenOnMessage>(ToggleScreenOnFlagForWindow);

        }
        /// <summary>
        /// While KeepScreenOn is set, the display stays awake as long as this window is visible;
        /// clearing it restores normal timeout.
        /// </summary>
        private void ToggleScreenOnFlagForWindow(KeepScreenOnMessage obj)
        {
            if (obj.IsEnable)
            {
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            }
            else
            {
                Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
            }
        }
        private void ThemeChangedHandler(ThemeChangedMessage obj)
        {
            Recreate();
        }
        /// <summary>
        /// Only acts on first launch, leaving a theme the user chose later untouched. UiMode packs
        /// type and night bits, so a value of 0x21 (normal type with NightYes) has the NightYes bit
        /// and selects Dark.
        /// </summary>
        private void SetAppThemeAsPerOsThemeConfiguration()
        {
            if (Preferences.IsFirstLaunch)
            {
                var isSystemUsingDarkTheme = Resources.Configuration.UiMode.HasFlag(Android.Content.Res.UiMode.NightYes);
                if (isSystemUsingDarkTheme)
                {
                    Preferences.CurrentTheme = NordeTor.BL.Messages.Theme.Dark;
                }
                else
                {
                    Preferences.CurrentTheme = NordeTor.BL.Messages.Theme.Light;
                }
            }
        }
        /// <summary>
        /// The Permissions plugin completes its pending requests from this callback, so it must see
        /// every result before the base call.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Calls when user touch the screen or perform 
        /// any action in the application by touch.
        /// </summary>
        public override void OnUserInteraction()
        {
            base.OnUserInteraction();

            // The null-conditional skips the restart when the container returns no observer.
            var applicationIdleObserverService = Bootstrapper.Container.GetInstance<IApplicationIdleObserverService>();
            applicationIdleObserverService?.Restart();
        }

        /// <summary>
        /// These three hooks cover managed exceptions in any thread, faulted tasks whose exceptions
        /// were never observed, and exceptions crossing from Java into managed code.
        /// </summary>
        private void RegisterUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentUnhandledExceptionRaiser;
        }

        private void AndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs args)
        {
            ApplicationLogger._LogInfo(this, $"AndroidEnvironment Unhandled Exception => {args.Exception.Message} {args.Exception.ToString()}"
                                        , nameof(AndroidEnvironmentUnhandledExceptionRaiser));
            ApplicationLogger._LogError(this, args.Exception.Message, args.Exception.ToString(), nameof(AndroidEnvironmentUnhandledExceptionRaiser));
            // Leaving Handled false lets the exception keep propagating as it would without this
            // hook, so the log is flushed first.
            args.Handled = false;
            NorsaFen.Current.CloseAndFlushLog();
        }

        /// <summary>
        /// Only logs: the exception is written as an info entry with message and full text, then as
        /// an error entry; the log is not flushed here.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {

            ApplicationLogger._LogInfo(this, $"TaskScheduler Unhandled Exception => {args.Exception.Message} {args.Exception.ToString()}"
                                        , nameof(TaskScheduler_UnobservedTaskException));
            ApplicationLogger._LogError(this, args.Exception.Message, args.Exception.ToString(), nameof(TaskScheduler_UnobservedTaskException));
        }

        private void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject may be a non-Exception object, in which case nothing is logged.
            var exception = args?.ExceptionObject as Exception;
            if (exception == null)
            {
                return;
            }
            ApplicationLogger._LogInfo(this, $"Application Unhandled Exception => {exception.Message} {exception.ToString()}"
                                        , nameof(CurrentDomainUnhandledException));
            ApplicationLogger._LogError(this, exception.Message, exception.ToString(), nameof(CurrentDomainUnhandledException));
            NorsaFen.Current.CloseAndFlushLog();
        }

        protected override void OnDestroy()
        {
            // Uses the same method groups as the Subscribe calls so this instance's handlers are
            // removed before a recreated activity subscribes again.
            GalraLio.AppMessenger.Unsubscribe<ThemeChangedMessage>(ThemeChangedHandler);
            GalraLio.AppMessenger.Unsubscribe<KeepScreenOnMessage>(ToggleScreenOnFlagForWindow);

            ApplicationLogger._LogInfo(this, "Application Destroyed", nameof(OnDestroy));
            NorsaFen.Current.CloseAndFlushLog();
            base.OnDestroy();
        }

    }
}
