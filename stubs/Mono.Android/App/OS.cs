// Stand-in of the Android platform (Mono.Android): android.os for the app's own parts.
// The main thread's message queue is real: Handler.Post puts work on a Looper, and the host that plays
// Android pumps the main Looper (Looper.PrepareMainLooper, then Looper.Loop until Quit).
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS {
	/// <summary>One thread's queue of messages, run in the order they fall due.</summary>
	public sealed partial class Looper : Java.Lang.Object {
		static readonly Looper main = new Looper ();
		[ThreadStatic] static Looper current;

		readonly object gate = new object ();
		readonly List<(DateTime due, long seq, Action action, object token)> queue = new List<(DateTime, long, Action, object)> ();
		long sequence;
		bool quitting;

		Looper () { }

		/// <summary>The looper of the app's main (UI) thread.</summary>
		public static Looper MainLooper => main;

		public Thread Thread { get; private set; }

		public bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

		/// <summary>The looper of the calling thread, or null if it has none.</summary>
		public static Looper MyLooper () => current;

		/// <summary>
		/// Makes the calling thread the main thread. As on a phone, its synchronization context posts the
		/// continuations of awaits started on it back to this Looper.
		/// </summary>
		public static void PrepareMainLooper ()
		{
			main.Thread = System.Threading.Thread.CurrentThread;
			main.quitting = false;
			current = main;
			SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext (main));
		}

		/// <summary>Runs the calling thread's queue until Quit is called.</summary>
		public static void Loop ()
		{
			var looper = current ?? throw new InvalidOperationException ("No Looper; Looper.PrepareMainLooper() wasn't called on this thread.");
			while (looper.RunNext (Timeout.Infinite)) { }
		}

		/// <summary>Ends Loop once the messages already due have run.</summary>
		public void Quit ()
		{
			lock (gate) {
				quitting = true;
				Monitor.PulseAll (gate);
			}
		}

		/// <summary>
		/// Waits up to timeoutMs (Timeout.Infinite: no limit) for the next message that falls due and runs it on
		/// the calling thread. False once Quit was called, or when nothing fell due in time.
		/// </summary>
		public bool RunNext (int timeoutMs)
		{
			Action action;
			var limit = timeoutMs == Timeout.Infinite ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds (timeoutMs);
			lock (gate) {
				while (true) {
					if (quitting)
						return false;
					var now = DateTime.UtcNow;
					if (queue.Count > 0 && queue [0].due <= now) {
						action = queue [0].action;
						queue.RemoveAt (0);
						break;
					}
					if (now >= limit)
						return false;
					var until = queue.Count > 0 && queue [0].due < limit ? queue [0].due : limit;
					var wait = until == DateTime.MaxValue ? Timeout.Infinite : (int) Math.Max (1, Math.Min (int.MaxValue, (until - now).TotalMilliseconds));
					Monitor.Wait (gate, wait);
				}
			}
			try {
				action ();
			} catch (Exception e) {
				if (!Android.Runtime.AndroidEnvironment.Raise (e))
					throw;
			}
			return true;
		}

		internal void Enqueue (Action action, long delayMillis, object token)
		{
			lock (gate) {
				var item = (DateTime.UtcNow.AddMilliseconds (Math.Max (0, delayMillis)), sequence++, action, token);
				int i = queue.Count;
				while (i > 0 && (queue [i - 1].due > item.Item1))
					i--;
				queue.Insert (i, item);
				Monitor.PulseAll (gate);
			}
		}

		internal void Remove (object token)
		{
			lock (gate)
				queue.RemoveAll (m => token == null || ReferenceEquals (m.token, token));
		}
	}

	/// <summary>The main thread's synchronization context: work posted to it runs on the Looper's thread.</summary>
	sealed class LooperSynchronizationContext : SynchronizationContext {
		readonly Looper looper;

		public LooperSynchronizationContext (Looper looper) { this.looper = looper; }

		public override SynchronizationContext CreateCopy () => this;

		public override void Post (SendOrPostCallback d, object state) => looper.Enqueue (() => d (state), 0, this);
	}

	/// <summary>Posts work to a Looper's queue.</summary>
	public partial class Handler : Java.Lang.Object {
		public Handler () : this (Looper.MyLooper () ?? Looper.MainLooper) { }
		public Handler (Looper looper) { Looper = looper ?? throw new ArgumentNullException (nameof (looper)); }

		public Looper Looper { get; }

		public bool Post (Action action) => PostDelayed (action, 0);

		public bool PostDelayed (Action action, long delayMillis)
		{
			Looper.Enqueue (action, delayMillis, this);
			return true;
		}

		/// <summary>Drops the messages of this handler that have not run yet.</summary>
		public void RemoveCallbacksAndMessages (Java.Lang.Object token) => Looper.Remove (this);
	}

	/// <summary>Saved state handed to an activity: named values.</summary>
	public sealed partial class Bundle : Java.Lang.Object {
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public Bundle () { }
		public bool ContainsKey (string key) => values.ContainsKey (key);
		public bool IsEmpty => values.Count == 0;
		public void PutString (string key, string value) => values [key] = value;
		public void PutInt (string key, int value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var v) ? v as string : null;
		public int GetInt (string key, int defaultValue = 0) => values.TryGetValue (key, out var v) && v is int i ? i : defaultValue;
		internal object Get (string key) => values.TryGetValue (key, out var v) ? v : null;
		internal void Put (string key, object value) => values [key] = value;
	}

	public enum BuildVersionCodes {
		Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33
	}

	public static partial class Build {
		public static string Manufacturer => "stand-in";
		public static string Model => Environment.MachineName;

		public static partial class VERSION {
			/// <summary>The Android level this stand-in plays.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
			public static string Release => "13";
		}
	}

	/// <summary>A UUID that can cross process borders.</summary>
	public sealed partial class ParcelUuid : Java.Lang.Object {
		public ParcelUuid (Java.Util.UUID uuid) { Uuid = uuid; }
		public Java.Util.UUID Uuid { get; }
		public static ParcelUuid FromString (string uuid) => new ParcelUuid (Java.Util.UUID.FromString (uuid));
		public override string ToString () => Uuid.ToString ();
	}
}

namespace Java.Util {
	/// <summary>A 128-bit UUID, written in the lower-case 8-4-4-4-12 form.</summary>
	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed partial class UUID : Java.Lang.Object {
		readonly Guid value;
		public UUID (Guid value) { this.value = value; }
		public static UUID FromString (string name) => new UUID (Guid.Parse (name));
		public override string ToString () => value.ToString ("D");
		public override bool Equals (object obj) => obj is UUID other && other.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}
}
