// Stand-in of the Android platform (Mono.Android): java.util and java.text types that the binding code names.
// No Java runs here: these carry no Java object (Handle is IntPtr.Zero).
using System;
using Android.Runtime;

namespace Java.Util {

	/// <summary>A java.util.ArrayList peer: the list lives in Java, so with no Java here its calls change nothing and return defaults.</summary>
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class ArrayList : Java.Lang.Object {
		public ArrayList () { }
		protected ArrayList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void Add (int location, Java.Lang.Object @object) { }
		public virtual bool Add (Java.Lang.Object @object) => false;
		public virtual bool AddAll (int location, System.Collections.ICollection collection) => false;
		public virtual bool AddAll (System.Collections.ICollection collection) => false;
		public virtual Java.Lang.Object Set (int location, Java.Lang.Object @object) => null;
		public virtual void Clear () { }
		public virtual bool Contains (Java.Lang.Object @object) => false;
		public virtual bool Remove (Java.Lang.Object @object) => false;
		public virtual Java.Lang.Object Remove (int location) => null;
		public virtual int IndexOf (Java.Lang.Object @object) => -1;
		public virtual Java.Lang.Object Get (int location) => null;
		public virtual int Size () => 0;
	}

	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object, Java.Lang.IComparable {
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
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
