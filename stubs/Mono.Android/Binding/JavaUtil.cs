// Stand-in of the Android platform (Mono.Android): java.util and java.text types that the binding code names.
// No Java runs here: these carry no Java object (Handle is IntPtr.Zero); a list's peer keeps its items.
using System;
using Android.Runtime;

namespace Java.Util {

	/// <summary>A java.util.ArrayList peer: the list lives in Java, which is not here, so its peer keeps the items.</summary>
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class ArrayList : Java.Lang.Object {
		/// <summary>
		/// Items live only in this managed list, unlike Mono.Android, whose ArrayList forwards each
		/// call to the Java list behind its handle.
		/// </summary>
		readonly System.Collections.Generic.List<Java.Lang.Object> items = new System.Collections.Generic.List<Java.Lang.Object> ();
		public ArrayList () { }
		protected ArrayList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void Add (int location, Java.Lang.Object @object) => items.Insert (location, @object);
		public virtual bool Add (Java.Lang.Object @object) { items.Add (@object); return true; }
		public virtual bool AddAll (int location, System.Collections.ICollection collection) { items.InsertRange (location, System.Linq.Enumerable.Cast<Java.Lang.Object> (collection)); return collection.Count > 0; }
		public virtual bool AddAll (System.Collections.ICollection collection) => AddAll (items.Count, collection);
		public virtual Java.Lang.Object Set (int location, Java.Lang.Object @object) { var old = items [location]; items [location] = @object; return old; }
		public virtual void Clear () => items.Clear ();
		public virtual bool Contains (Java.Lang.Object @object) => items.Contains (@object);
		public virtual bool Remove (Java.Lang.Object @object) => items.Remove (@object);
		public virtual Java.Lang.Object Remove (int location) { var old = items [location]; items.RemoveAt (location); return old; }
		public virtual int IndexOf (Java.Lang.Object @object) => items.IndexOf (@object);
		public virtual Java.Lang.Object Get (int location) => items [location];
		public virtual int Size () => items.Count;
	}

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object, Java.Lang.IComparable {
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Time is read-only here and kept only in managed memory, unlike Mono.Android, where Time
		/// reads and writes the Java Date through getTime and setTime.
		/// </summary>
		public Date (long milliseconds) { Time = milliseconds; }
		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public long Time { get; }
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed partial class Locale : Java.Lang.Object {
		internal Locale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/util/TimeZone", DoNotGenerateAcw = true)]
	public abstract partial class TimeZone : Java.Lang.Object {
		protected TimeZone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util.Concurrent.Atomic {
	[Register ("java/util/concurrent/atomic/AtomicInteger", DoNotGenerateAcw = true)]
	public partial class AtomicInteger : Java.Lang.Object {
		protected AtomicInteger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util.Concurrent.Locks {
	public interface IReadWriteLock : IJavaObject { }
}

namespace Java.Text {
	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public partial class SimpleDateFormat : Java.Lang.Object {
		protected SimpleDateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
