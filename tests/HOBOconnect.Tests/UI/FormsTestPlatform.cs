/*
 * Stands in for a real Xamarin.Forms platform so pages and view models can run in unit tests.
 * Start installs the platform services, device info and a system resources provider once per
 * process, then creates the Application with the app's styles and dark theme. The services run
 * main-thread work at once on the caller, report an Android platform, give fixed sizes and colours
 * and do nothing for timers, so UI code runs synchronously and deterministically.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Messages;
using NordeTor.UI.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// Test-only Forms platform: main-thread work runs at once on the calling thread, and an
    /// Application holds the app's style and theme dictionaries, as App.xaml merges them.
    /// </summary>
    public static class FormsTestPlatform
    {
        /// <summary>
        /// Start is guarded by this lock and flag, so concurrent or repeated calls set the platform
        /// up only once.
        /// </summary>
        private static readonly object Gate = new object();
        private static bool _started;

        public static void Start()
        {
            lock (Gate)
            {
                // Later calls return at once and keep the first Application and its resources.
                if (_started)
                    return;
                Device.PlatformServices = new PlatformServices();
                Device.Info = new TestDeviceInfo();
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
                var app = new Application();
                // The Application becomes current before the styles and theme are loaded into it.
                Application.Current = app;
                app.Resources.MergedDictionaries.Add(new Styles());
                ThemeManager.LoadTheme(Theme.Dark);
                _started = true;
            }
        }

        private class SystemResources : ISystemResourcesProvider
        {
            /// <summary>
            /// Every request returns a new empty dictionary, so no system styles are present.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        private class TestDeviceInfo : DeviceInfo
        {
            /// <summary>
            /// The pixel size divided by the scaling factor of 3 gives the scaled size: 1080 / 3 =
            /// 360 and 1920 / 3 = 640.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        private class PlatformServices : IPlatformServices
        {
            /// <summary>
            /// With no invoke ever required, BeginInvokeOnMainThread runs the action inline before
            /// returning.
            /// </summary>
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Dark;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => new TestTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// The hash is the string's own hash code formatted as eight hex digits; the MD5
            /// request returns the same value.
            /// </summary>
            public string GetHash(string input) => input.GetHashCode().ToString("x8");
            public string GetMD5Hash(string input) => GetHash(input);
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            /// <summary>
            /// Every native measurement reports 100 by 40, whatever the constraints.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());
            /// <summary>
            /// Isolated storage is not available; any call to it throws.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) { }
            public void QuitApplication() { }
            /// <summary>
            /// Timers are never started, so their callbacks never run.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback) { }
        }

        /// <summary>
        /// The ticker's enable and disable are empty, so animations driven by it get no ticks.
        /// </summary>
        private class TestTicker : Ticker
        {
            protected override void DisableTimer() { }
            protected override void EnableTimer() { }
        }
    }
}
