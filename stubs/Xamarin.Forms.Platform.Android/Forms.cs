// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init hands Xamarin.Forms
// the services of this host: RuntimePlatform "Android", one main-thread queue (the Android.OS main Looper)
// for BeginInvokeOnMainThread, timers and animation frames, numbers for named font sizes, the device's screen,
// the system styles, and the renderers and effects that the app's assemblies export.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms {
	/// <summary>Names the renderer of a Forms element type; Forms.Init registers every one the app's assemblies hold.</summary>
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute {
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
		public ExportRendererAttribute (Type handler, Type target, Type[] supportedVisuals) : base (handler, target, supportedVisuals) { }
	}

	public static class Forms {
		static string[] flags = Array.Empty<string> ();

		public static bool IsInitialized { get; private set; }

		/// <summary>The activity Forms was started with.</summary>
		public static Context Context { get; private set; }

		/// <summary>
		/// Flags (such as experimental features) that Init hands to Device. They take effect only before the
		/// first Init; a recreated activity that sets them again changes nothing.
		/// </summary>
		public static void SetFlags (params string[] flags)
		{
			if (IsInitialized)
				return;
			Forms.flags = flags ?? Array.Empty<string> ();
		}

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity ?? throw new ArgumentNullException (nameof (activity));
			if (IsInitialized)
				return;
			Device.SetFlags (flags);
			Device.PlatformServices = new AndroidPlatformServices (activity);
			Device.Info = new AndroidDeviceInfo (activity);
			Device.SetIdiom (TargetIdiom.Phone);
			Device.SetFlowDirection (FlowDirection.LeftToRight);
			DependencyService.Register<ISystemResourcesProvider, ResourcesProvider> ();
			Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android {
	/// <summary>What Xamarin.Forms asks of the platform, answered by this host.</summary>
	class AndroidPlatformServices : IPlatformServices {
		static readonly HttpClient http = new HttpClient ();
		readonly Context context;
		readonly Handler main = new Handler (Looper.MainLooper);

		public AndroidPlatformServices (Context context) { this.context = context; }

		public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

		public string RuntimePlatform => Device.Android;

		public OSAppTheme RequestedTheme => context.Resources.Configuration.UiMode.HasFlag (global::Android.Content.Res.UiMode.NightYes) ? OSAppTheme.Dark : OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => main.Post (action);

		/// <summary>Runs callback on the main thread every interval for as long as it returns true.</summary>
		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			long ms = (long) interval.TotalMilliseconds;
			void Tick ()
			{
				if (callback ())
					main.PostDelayed (Tick, ms);
			}
			main.PostDelayed (Tick, ms);
		}

		public Ticker CreateTicker () => new MainLooperTicker ();

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).ToArray ();

		public string GetHash (string input) => Hex (SHA256.HashData (Encoding.UTF8.GetBytes (input)));

		public string GetMD5Hash (string input) => Hex (MD5.HashData (Encoding.UTF8.GetBytes (input)));

		static string Hex (byte[] bytes) => Convert.ToHexString (bytes).ToLowerInvariant ();

		/// <summary>Font sizes in scaled pixels; a text input's default is larger than a label's.</summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 12;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Subtitle: return 16;
			case NamedSize.Title: return 24;
			default:
				return typeof (InputView).IsAssignableFrom (targetElementType) || typeof (SearchBar).IsAssignableFrom (targetElementType) ? 18 : 14;
			}
		}

		/// <summary>The platform has no named colours of its own here.</summary>
		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			var response = await http.GetAsync (uri, cancellationToken).ConfigureAwait (false);
			response.EnsureSuccessStatusCode ();
			return await response.Content.ReadAsStreamAsync (cancellationToken).ConfigureAwait (false);
		}

		public IIsolatedStorageFile GetUserStoreForApplication () => new FolderStore (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), context.PackageName, "IsolatedStorage"));

		/// <summary>Asks Android to view the address (a browser there; here Context.SystemActivityRequested tells of it).</summary>
		public void OpenUriAction (Uri uri)
		{
			var intent = new Intent (Intent.ActionView, global::Android.Net.Uri.Parse (uri.AbsoluteUri));
			context.StartActivity (intent);
		}

		public void QuitApplication () => (Forms.Context as global::Android.App.Activity)?.Finish ();

		/// <summary>Text measures about 0.6 em per character and one line per 1.2 em; other views 40 x 40.</summary>
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
		{
			string text = view switch { Label l => l.Text, Button b => b.Text, Entry e => e.Text ?? e.Placeholder, _ => null };
			if (text == null)
				return new SizeRequest (new Size (40, 40));
			double em = GetNamedSize (NamedSize.Default, view.GetType (), false);
			double width = Math.Min (text.Length * em * 0.6, double.IsInfinity (widthConstraint) ? double.MaxValue : widthConstraint);
			int lines = width <= 0 ? 1 : (int) Math.Ceiling (text.Length * em * 0.6 / width);
			return new SizeRequest (new Size (width, Math.Max (1, lines) * em * 1.2));
		}
	}

	/// <summary>Animation frames every 16 ms on the main Looper while Xamarin.Forms wants them.</summary>
	class MainLooperTicker : Ticker {
		readonly Handler main = new Handler (Looper.MainLooper);
		readonly System.Diagnostics.Stopwatch clock = new System.Diagnostics.Stopwatch ();
		bool enabled;

		protected override void EnableTimer ()
		{
			if (enabled)
				return;
			enabled = true;
			clock.Restart ();
			main.PostDelayed (Frame, 16);
		}

		protected override void DisableTimer () => enabled = false;

		void Frame ()
		{
			if (!enabled)
				return;
			SendSignals (clock.ElapsedMilliseconds);
			main.PostDelayed (Frame, 16);
		}
	}

	/// <summary>The screen of the activity: its display metrics, in portrait.</summary>
	class AndroidDeviceInfo : DeviceInfo {
		readonly global::Android.Util.DisplayMetrics metrics;
		public AndroidDeviceInfo (Context context)
		{
			metrics = context.Resources.DisplayMetrics;
			CurrentOrientation = DeviceOrientation.Portrait;
		}
		public override Size PixelScreenSize => new Size (metrics.WidthPixels, metrics.HeightPixels);
		public override Size ScaledScreenSize => new Size (metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
		public override double ScalingFactor => metrics.Density;
	}

	/// <summary>The styles that Device.Styles names, on this platform's font sizes.</summary>
	class ResourcesProvider : ISystemResourcesProvider {
		public IResourceDictionary GetSystemResources ()
		{
			var services = Device.PlatformServices;
			Style TextStyle (NamedSize size) => new Style (typeof (Label)) {
				Setters = { new Setter { Property = Label.FontSizeProperty, Value = services.GetNamedSize (size, typeof (Label), false) } }
			};
			return new ResourceDictionary {
				[Device.Styles.TitleStyleKey] = TextStyle (NamedSize.Title),
				[Device.Styles.SubtitleStyleKey] = TextStyle (NamedSize.Subtitle),
				[Device.Styles.BodyStyleKey] = TextStyle (NamedSize.Body),
				[Device.Styles.CaptionStyleKey] = TextStyle (NamedSize.Caption),
				[Device.Styles.ListItemTextStyleKey] = TextStyle (NamedSize.Medium),
				[Device.Styles.ListItemDetailTextStyleKey] = TextStyle (NamedSize.Small),
			};
		}
	}

	/// <summary>The app's isolated storage: a folder of this machine.</summary>
	class FolderStore : IIsolatedStorageFile {
		readonly string root;
		public FolderStore (string root) { this.root = root; Directory.CreateDirectory (root); }
		string Full (string path) => Path.Combine (root, path);
		public Task CreateDirectoryAsync (string path) { Directory.CreateDirectory (Full (path)); return Task.CompletedTask; }
		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));
		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => Task.FromResult<Stream> (File.Open (Full (path), mode, access));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (File.Open (Full (path), mode, access, share));
	}
}
