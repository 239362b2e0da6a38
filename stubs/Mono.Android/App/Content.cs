// Stand-in of the Android platform (Mono.Android): android.content (contexts, intents, broadcasts),
// android.content.res (configuration) and android.content.pm (manifest values).
// Broadcasts are delivered for real, in this process, on the main Looper; system services are the
// stand-ins of this folder.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Content {
	public abstract partial class Context {
		public const string ConnectivityService = "connectivity";
		public const string BluetoothService = "bluetooth";
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)> ();

		public virtual string PackageName => "com.hoboconnect.standin";
		public virtual Context ApplicationContext => Android.App.Application.Context;

		/// <summary>The system service of that name (one per process), or null for a service this stand-in has not.</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				if (services.TryGetValue (name, out var service))
					return service;
				service = name switch {
					ConnectivityService => new Android.Net.ConnectivityManager (),
					BluetoothService => new Android.Bluetooth.BluetoothManager (),
					AlarmService => new Android.App.AlarmManager (),
					NotificationService => new Android.App.NotificationManager (),
					InputMethodService => new Android.Views.InputMethods.InputMethodManager (),
					LocationService => new Android.Locations.LocationManager (),
					_ => null,
				};
				if (service != null)
					services [name] = service;
				return service;
			}
		}

		/// <summary>Delivers later broadcasts whose action the filter names to the receiver.</summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (receivers)
				receivers.Add ((receiver, filter));
			return null;
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.receiver == receiver);
		}

		/// <summary>
		/// Posts the intent to the main thread: an intent naming a receiver class goes to a new instance of it,
		/// any other to each registered receiver whose filter holds the action.
		/// </summary>
		public virtual void SendBroadcast (Intent intent)
		{
			List<BroadcastReceiver> targets;
			if (intent.Component != null)
				targets = new List<BroadcastReceiver> { (BroadcastReceiver) Activator.CreateInstance (intent.Component) };
			else
				lock (receivers)
					targets = receivers.Where (r => r.filter.HasAction (intent.Action)).Select (r => r.receiver).ToList ();
			var handler = new Handler (Looper.MainLooper);
			foreach (var receiver in targets)
				handler.Post (() => receiver.OnReceive (this, intent));
		}

		/// <summary>
		/// Starts an activity of the app (an intent naming its class) through its lifecycle; an intent for a
		/// system screen (such as a settings page) is announced through SystemActivityRequested, as no such screen runs here.
		/// The app's own settings screen (ActionApplicationDetailsSettings) is where a user allows permissions: the
		/// user of this host allows those the app has asked about, and comes back to the app.
		/// </summary>
		public virtual void StartActivity (Intent intent)
		{
			if (intent.Component != null && typeof (Android.App.Activity).IsAssignableFrom (intent.Component)) {
				new Android.App.Instrumentation ().StartActivitySync (intent);
				return;
			}
			SystemActivityRequested?.Invoke (this, intent);
			if (intent.Action == Android.Provider.Settings.ActionApplicationDetailsSettings)
				lock (services)
					foreach (var permission in asked.ToList ())
						Grant (permission);
		}

		public static event EventHandler<Intent> SystemActivityRequested;

		public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager ();

		static HashSet<string> granted;
		static readonly HashSet<string> asked = new HashSet<string> ();

		/// <summary>The permissions the user allowed; the OS keeps them across starts of the app (in the app's data folder).</summary>
		static string GrantedPath => System.IO.Path.Combine (
			Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
			AppDomain.CurrentDomain.FriendlyName, "permissions.txt");

		static HashSet<string> Granted => granted ??= new HashSet<string> (System.IO.File.Exists (GrantedPath) ? System.IO.File.ReadAllLines (GrantedPath) : Array.Empty<string> ());

		/// <summary>Granted once the user allowed it (see Activity.RequestPermissions), else denied.</summary>
		public virtual Android.Content.PM.Permission CheckSelfPermission (string permission)
		{
			lock (services) {
				asked.Add (permission);
				return Granted.Contains (permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
			}
		}

		protected static void Grant (string permission)
		{
			lock (services) {
				if (!Granted.Add (permission))
					return;
				System.IO.Directory.CreateDirectory (System.IO.Path.GetDirectoryName (GrantedPath));
				System.IO.File.WriteAllLines (GrantedPath, Granted);
			}
		}

		public virtual Android.Graphics.Drawables.Drawable GetDrawable (int id) => new Android.Graphics.Drawables.Drawable ();
	}

	/// <summary>A context that hands every call to another one.</summary>
	public partial class ContextWrapper : Context {
		public ContextWrapper (Context @base) { BaseContext = @base; }
		public Context BaseContext { get; private set; }
		protected void AttachBaseContext (Context @base) { BaseContext = @base; }
		public override Android.Content.Res.Resources Resources => BaseContext?.Resources ?? base.Resources;
	}

	/// <summary>A message naming an action (or a component) with extra values.</summary>
	public partial class Intent : Java.Lang.Object {
		public const string ActionConfigurationChanged = "android.intent.action.CONFIGURATION_CHANGED";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }

		public string Action { get; set; }
		public Type Component { get; private set; }
		public Bundle Extras { get; private set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString ();

		public Intent SetAction (string action) { Action = action; return this; }

		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);

		Intent Put (string name, object value)
		{
			(Extras ??= new Bundle ()).Put (name, value);
			return this;
		}

		public string GetStringExtra (string name) => Extras?.Get (name) as string;
		public int GetIntExtra (string name, int defaultValue) => Extras?.Get (name) is int i ? i : defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => Extras?.Get (name) is bool b ? b : defaultValue;
	}

	/// <summary>The actions a receiver wants.</summary>
	public partial class IntentFilter : Java.Lang.Object {
		readonly List<string> actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { AddAction (action); }
		public void AddAction (string action) { if (!actions.Contains (action)) actions.Add (action); }
		public bool HasAction (string action) => actions.Contains (action);
		public int CountActions () => actions.Count;
	}

	/// <summary>Code that runs when a broadcast it registered for is sent.</summary>
	public abstract partial class BroadcastReceiver : Java.Lang.Object {
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
	}

	/// <summary>Which button of a dialog was pressed.</summary>
	public partial class DialogClickEventArgs : EventArgs {
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	/// <summary>Manifest entry of a receiver: read by the Android build, unused here.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class BroadcastReceiverAttribute : Attribute {
		public bool Enabled { get; set; }
		public bool Exported { get; set; }
		public string Label { get; set; }
		public string Name { get; set; }
	}
}

namespace Android.Provider {
	/// <summary>Actions of the system settings screens.</summary>
	public static partial class Settings {
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionManageAppAllFilesAccessPermission = "android.settings.MANAGE_APP_ALL_FILES_ACCESS_PERMISSION";
	}
}

namespace Android.Locations {
	/// <summary>The phone's location switch; it is on.</summary>
	public partial class LocationManager : Java.Lang.Object {
		public bool IsLocationEnabled { get; set; } = true;
	}
}

namespace Android.Content.Res {
	[Flags]
	public enum UiMode {
		TypeUndefined = 0, TypeNormal = 1, TypeDesk = 2, TypeCar = 3, TypeTelevision = 4, TypeAppliance = 5, TypeWatch = 6, TypeVrHeadset = 7, TypeMask = 15,
		NightUndefined = 0, NightNo = 16, NightYes = 32, NightMask = 48
	}

	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	/// <summary>The device configuration: a phone in portrait in day (light) mode.</summary>
	public partial class Configuration : Java.Lang.Object {
		public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
		public Orientation Orientation { get; set; } = Orientation.Portrait;
	}

	public partial class Resources {
		static readonly Configuration configuration = new Configuration ();
		public virtual Configuration Configuration => configuration;
		/// <summary>The id of a platform view that this stand-in lays out (android:id/search_plate); other names answer 0 (not found).</summary>
		public virtual int GetIdentifier (string name, string defType, string defPackage) => name == "android:id/search_plate" ? Android.Resource.Id.SearchPlate : 0;

		/// <summary>A resource id that the app's resources do not hold.</summary>
		public class NotFoundException : System.Exception {
			public NotFoundException (string message) : base (message) { }
		}
	}

	/// <summary>Colours for view states; here one colour for every state.</summary>
	public partial class ColorStateList : Java.Lang.Object {
		public ColorStateList (int color) { DefaultColor = color; }
		public int DefaultColor { get; }
		public static ColorStateList ValueOf (Android.Graphics.Color color) => new ColorStateList (color.ToArgb ());
	}
}

namespace Android.Content.PM {
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192 }

	public enum Permission { Denied = -1, Granted = 0 }

	public partial class PackageInfo : Java.Lang.Object {
		public string PackageName { get; internal set; }
		public string VersionName { get; internal set; }
		public long LongVersionCode { get; internal set; }
	}

	/// <summary>The installed app's package: its version is the one its AndroidManifest.xml, shipped beside the app, names.</summary>
	public partial class PackageManager : Java.Lang.Object {
		public PackageInfo GetPackageInfo (string packageName, int flags)
		{
			var manifest = System.Xml.Linq.XElement.Load (System.IO.Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml"));
			System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";
			return new PackageInfo {
				PackageName = packageName,
				VersionName = (string) manifest.Attribute (android + "versionName"),
				LongVersionCode = (long) manifest.Attribute (android + "versionCode"),
			};
		}

		/// <summary>The intent that starts the activity the manifest marks as the launcher.</summary>
		public Intent GetLaunchIntentForPackage (string packageName)
		{
			var launcher = AppDomain.CurrentDomain.GetAssemblies ().Where (a => a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android")).SelectMany (a => a.GetTypes ())
				.FirstOrDefault (t => t.GetCustomAttributes (typeof (Android.App.ActivityAttribute), false).Cast<Android.App.ActivityAttribute> ().Any (a => a.MainLauncher));
			return launcher == null ? null : new Intent (Android.App.Application.Context, launcher) { Action = Intent.ActionMain };
		}
	}

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}
