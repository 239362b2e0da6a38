// Stand-in of the Android platform (Mono.Android): the Java objects of the binding code (the charting
// library's), whose Java side is not here. So that what the app's code sets on them reads back, each object
// that the binding creates gets a handle; a setter (setX, one argument) keeps its argument under X, and the
// getter (getX, isX) gives it back; a getter of an object that nothing set (a chart surface's axes, series,
// annotations, modifiers) gives a new empty one, kept from then on, as the library makes them with their
// owner. Strings get handles too. Any other Java method does nothing and returns the default value.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime {
	static class JavaObjects {
		class Entry {
			public IJavaObject Peer;
			public string Text;
			public readonly Dictionary<string, JValue> Fields = new Dictionary<string, JValue> ();
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry> ();
		static readonly List<(string name, string signature)> methods = new List<(string, string)> { (null, null) };
		static long last;

		/// <summary>The id of a method, by its name and signature.</summary>
		public static IntPtr MethodId (string name, string signature)
		{
			lock (gate) {
				int id = methods.IndexOf ((name, signature));
				if (id < 0) {
					id = methods.Count;
					methods.Add ((name, signature));
				}
				return (IntPtr) id;
			}
		}

		/// <summary>A new Java object (a string when text is given).</summary>
		public static IntPtr New (string text = null)
		{
			lock (gate) {
				var handle = (IntPtr) (++last);
				entries [handle] = new Entry { Text = text };
				return handle;
			}
		}

		/// <summary>Makes peer the managed object of the Java object behind handle.</summary>
		public static void Bind (IntPtr handle, IJavaObject peer)
		{
			lock (gate)
				if (entries.TryGetValue (handle, out var entry) && entry.Peer == null)
					entry.Peer = peer;
		}

		public static string Text (IntPtr handle)
		{
			lock (gate)
				return entries.TryGetValue (handle, out var entry) ? entry.Text : null;
		}

		/// <summary>The managed object of a handle: its peer, else a new one of type (when type can be made).</summary>
		public static IJavaObject Peer (IntPtr handle, Type type)
		{
			Entry entry;
			lock (gate)
				if (!entries.TryGetValue (handle, out entry))
					return null;
			if (entry.Peer != null)
				return entry.Peer;
			if (entry.Text != null)
				return new Java.Lang.String (entry.Text);
			if (type == null || type.IsAbstract || type.IsInterface)
				return null;
			return (IJavaObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		/// <summary>A call of method on the object: a setter keeps its argument, a getter gives back what was kept.</summary>
		public static JValue Call (IntPtr handle, IntPtr method, JValue? argument)
		{
			lock (gate) {
				if (!entries.TryGetValue (handle, out var entry) || (int) method <= 0 || (int) method >= methods.Count)
					return default;
				var (name, signature) = methods [(int) method];
				if (name.StartsWith ("set", StringComparison.Ordinal) && argument.HasValue && signature.EndsWith (")V", StringComparison.Ordinal)) {
					entry.Fields [Property (name.Substring (3))] = argument.Value;
					return default;
				}
				int prefix = name.StartsWith ("get", StringComparison.Ordinal) ? 3 : name.StartsWith ("is", StringComparison.Ordinal) ? 2 : 0;
				if (prefix == 0 || !signature.StartsWith ("()", StringComparison.Ordinal))
					return default;
				string property = Property (name.Substring (prefix));
				if (!entry.Fields.TryGetValue (property, out var value) && signature.EndsWith (";", StringComparison.Ordinal))
					entry.Fields [property] = value = new JValue (New ());
				return value;
			}
		}

		/// <summary>The name of a property as its getter and setter share it (setIsVisible and isVisible: Visible).</summary>
		static string Property (string name) =>
			name.StartsWith ("Is", StringComparison.Ordinal) && name.Length > 2 && char.IsUpper (name [2]) ? name.Substring (2) : name;
	}
}
