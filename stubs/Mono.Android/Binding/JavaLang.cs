// Stand-in of the Android platform (Mono.Android): java.lang types seen from .NET.
// No Java runs here: an object has a Handle only when the binding code created it (see JavaObjects), and an
// empty handle converts to null.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang {

	/// <summary>Base of every bound Java type, and of app classes that Android calls back.</summary>
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable {
		IntPtr handle;

		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

		public IntPtr Handle => handle;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>
		/// transfer is ignored here: no JNI reference is kept, copied or released, unlike the real
		/// binding, which follows the ownership passed in.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaObjects.Bind (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Only the stored handle is cleared. No Java object is released, because none exists here.
		/// </summary>
		protected virtual void Dispose (bool disposing) { handle = IntPtr.Zero; }

		/// <summary>The managed peer of a Java handle; an empty handle is null.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type = null)
			=> handle == IntPtr.Zero ? null : JavaObjects.Peer (handle, type);
	}

	/// <summary>Marker of Java interfaces bound as .NET interfaces.</summary>
	public interface IObject : IJavaObject { }

	public interface IComparable : IJavaObject { }

	public interface IIterable : IJavaObject { }

	public interface IAutoCloseable : IJavaObject {
		void Close ();
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char> {
		char CharAt (int index);
		int Length ();
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object {
		public Class (Type type) { Type = type; }
		public Type Type { get; }
		public static Class FromType (Type type) => new Class (type);
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object, IComparable {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>A Java string holding a .NET string.</summary>
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence, IComparable {
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public override string ToString () => value;
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object {
		protected Number () { }
		protected Number (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number, IComparable {
		readonly int value;
		public Integer (int value) { this.value = value; }
		public static Integer ValueOf (int i) => new Integer (i);
		public int IntValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed partial class Double : Number, IComparable {
		readonly double value;
		public Double (double value) { this.value = value; }
		public double DoubleValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject {
		IntPtr handle;
		public Throwable () { }
		/// <summary>
		/// transfer is ignored, and the handle is stored as given.
		/// </summary>
		public Throwable (IntPtr javaReference, JniHandleOwnership transfer) { handle = javaReference; }
		public IntPtr Handle => handle;
		public void Dispose () { handle = IntPtr.Zero; }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable {
		public Exception () { }
		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
