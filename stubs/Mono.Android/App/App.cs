// Stand-in of the Android platform (Mono.Android): android.app (application, activity and its lifecycle,
// alarms, notifications) and the Android.Runtime hook for unhandled exceptions.
// The host that plays Android starts an activity through Instrumentation, which runs its lifecycle as the
// OS would; alarms fire for real on the main Looper; posted notifications are kept in a list.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App {
	/// <summary>The app's process-wide context.</summary>
	public partial class Application : ContextWrapper {
		static readonly Application application = new Application ();

		public Application () : base (null) { }

		/// <summary>The application context.</summary>
		public static Android.Content.Context Context => application;
	}

	/// <summary>Manifest entry of an activity: read by the Android build; MainLauncher tells the host which one to start.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	/// <summary>One screen of the app with the lifecycle that the OS (here: Instrumentation) runs.</summary>
	public partial class Activity : Android.Views.ContextThemeWrapper {
		public Activity () : base (Application.Context, 0) { }

		public Intent Intent { get; set; }
		public Android.Views.Window Window { get; } = new Android.Views.Window ();
		public Android.Views.View CurrentFocus => Window.CurrentFocus;
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { IsDestroyed = true; }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnUserInteraction () { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) { }

		/// <summary>
		/// Asks the user for the permissions. The user of this host allows them: on the main thread the
		/// permissions become granted and OnRequestPermissionsResult reports it.
		/// </summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			new Handler (Looper.MainLooper).Post (() => {
				var results = new Android.Content.PM.Permission [permissions.Length];
				for (int i = 0; i < permissions.Length; i++) {
					Grant (permissions [i]);
					results [i] = Android.Content.PM.Permission.Granted;
				}
				OnRequestPermissionsResult (requestCode, permissions, results);
			});
		}

		/// <summary>True when the app should explain why it asks: after the user turned the permission down.</summary>
		public bool ShouldShowRequestPermissionRationale (string permission) => false;

		public void RunOnUiThread (Action action)
		{
			if (Looper.MainLooper.IsCurrentThread)
				action ();
			else
				new Handler (Looper.MainLooper).Post (action);
		}

		public virtual void Finish () { IsFinishing = true; Finished?.Invoke (this, EventArgs.Empty); }

		/// <summary>Tears this activity down and starts a new instance of it with its saved state, on the main thread.</summary>
		public virtual void Recreate () => new Handler (Looper.MainLooper).Post (() => Instrumentation.Recreate (this));

		/// <summary>Raised when the activity finishes (the host ends when its last activity does).</summary>
		public static event EventHandler Finished;

		/// <summary>Raised when an activity has been started and resumed, so the host knows the one in front.</summary>
		public static event EventHandler Resumed;

		internal void RunCreate (Bundle state) => OnCreate (state);
		internal void RunStart () => OnStart ();
		internal void RunResume () { OnResume (); Resumed?.Invoke (this, EventArgs.Empty); }
		internal void RunPause () => OnPause ();
		internal void RunStop () => OnStop ();
		internal void RunDestroy () => OnDestroy ();
		internal void RunSaveInstanceState (Bundle state) => OnSaveInstanceState (state);
	}

	/// <summary>Drives activities through their lifecycle as the OS does.</summary>
	public partial class Instrumentation : Java.Lang.Object {
		/// <summary>Creates the activity the intent names and runs OnCreate(null), OnStart and OnResume.</summary>
		public Activity StartActivitySync (Intent intent) => Start (intent, null);

		public void CallActivityOnCreate (Activity activity, Bundle icicle) => activity.RunCreate (icicle);
		public void CallActivityOnStart (Activity activity) => activity.RunStart ();
		public void CallActivityOnResume (Activity activity) => activity.RunResume ();
		public void CallActivityOnPause (Activity activity) => activity.RunPause ();
		public void CallActivityOnStop (Activity activity) => activity.RunStop ();
		public void CallActivityOnDestroy (Activity activity) => activity.RunDestroy ();
		public void CallActivityOnUserInteraction (Activity activity) => activity.OnUserInteraction ();

		static Activity Start (Intent intent, Bundle state)
		{
			var activity = (Activity) Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			activity.RunCreate (state);
			activity.RunStart ();
			activity.RunResume ();
			return activity;
		}

		internal static void Recreate (Activity activity)
		{
			var state = new Bundle ();
			activity.RunSaveInstanceState (state);
			activity.RunPause ();
			activity.RunStop ();
			activity.RunDestroy ();
			Start (activity.Intent ?? new Intent (activity, activity.GetType ()), state);
		}
	}

	public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

	[Flags]
	public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864 }

	/// <summary>An intent to send later on the app's behalf; equal request code and action mean the same one.</summary>
	public sealed partial class PendingIntent : Java.Lang.Object {
		PendingIntent (Context context, int requestCode, Intent intent, bool broadcast) { Context = context; RequestCode = requestCode; Intent = intent; IsBroadcast = broadcast; }
		internal Context Context { get; }
		internal int RequestCode { get; }
		internal Intent Intent { get; }
		internal bool IsBroadcast { get; }

		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, requestCode, intent, true);
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, requestCode, intent, false);

		internal bool SameAs (PendingIntent other) => other.RequestCode == RequestCode && other.IsBroadcast == IsBroadcast && other.Intent?.Action == Intent?.Action && other.Intent?.Component == Intent?.Component;

		/// <summary>Sends the broadcast; an activity intent has no screen to open here.</summary>
		public void Send ()
		{
			if (IsBroadcast)
				Context.SendBroadcast (Intent);
		}
	}

	/// <summary>Sends pending intents at wall-clock times (milliseconds since 1970, UTC), on the main Looper.</summary>
	public partial class AlarmManager : Java.Lang.Object {
		readonly List<(PendingIntent operation, Handler handler)> alarms = new List<(PendingIntent, Handler)> ();

		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule (triggerAtMillis, 0, operation);

		public void SetRepeating (AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => Schedule (triggerAtMillis, intervalMillis, operation);

		public void Cancel (PendingIntent operation)
		{
			lock (alarms) {
				foreach (var alarm in alarms.FindAll (a => a.operation.SameAs (operation)))
					alarm.handler.RemoveCallbacksAndMessages (null);
				alarms.RemoveAll (a => a.operation.SameAs (operation));
			}
		}

		void Schedule (long triggerAtMillis, long intervalMillis, PendingIntent operation)
		{
			Cancel (operation);
			var handler = new Handler (Looper.MainLooper);
			lock (alarms)
				alarms.Add ((operation, handler));
			long delay = triggerAtMillis - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
			void Fire ()
			{
				operation.Send ();
				if (intervalMillis > 0)
					handler.PostDelayed (Fire, intervalMillis);
				else
					lock (alarms)
						alarms.RemoveAll (a => a.handler == handler);
			}
			handler.PostDelayed (Fire, Math.Max (0, delay));
		}
	}

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	public partial class Notification : Java.Lang.Object {
		public string ChannelId { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public PendingIntent ContentIntent { get; set; }
	}

	public partial class NotificationChannel : Java.Lang.Object {
		public NotificationChannel (string id, Java.Lang.ICharSequence name, NotificationImportance importance) { Id = id; Name = name?.ToString (); Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public string Description { get; set; }
	}

	/// <summary>The status bar: it keeps the notifications posted, by id, and the channels.</summary>
	public partial class NotificationManager : Java.Lang.Object {
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();
		readonly SortedDictionary<int, Notification> posted = new SortedDictionary<int, Notification> ();

		public void CreateNotificationChannel (NotificationChannel channel) { lock (channels) channels [channel.Id] = channel; }

		public void Notify (int id, Notification notification)
		{
			lock (posted)
				posted [id] = notification;
			Posted?.Invoke (this, notification);
		}

		public void Cancel (int id) { lock (posted) posted.Remove (id); }

		public IReadOnlyList<Notification> GetActiveNotifications () { lock (posted) return new List<Notification> (posted.Values); }

		/// <summary>Raised for each notification posted, so the host can show it.</summary>
		public static event EventHandler<Notification> Posted;
	}
}

namespace Android.Runtime {
	/// <summary>The runtime's hook for exceptions that escape managed code run from the main loop.</summary>
	public static partial class AndroidEnvironment {
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		/// <summary>Tells the subscribers; true when one of them marked the exception handled.</summary>
		internal static bool Raise (Exception exception)
		{
			var args = new RaiseThrowableEventArgs (exception);
			UnhandledExceptionRaiser?.Invoke (null, args);
			return args.Handled;
		}
	}

	public partial class RaiseThrowableEventArgs : EventArgs {
		public RaiseThrowableEventArgs (Exception exception) { Exception = exception; }
		public Exception Exception { get; }
		public bool Handled { get; set; }
	}
}
