// Stand-in of the Android platform (Mono.Android): java.lang types seen from .NET.
// No Java runs here: an object's Handle stays IntPtr.Zero and an empty handle converts to null.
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
		public Class Class => Class.FromType (GetType ());

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { handle = value; }

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { handle = IntPtr.Zero; }

		/// <summary>The managed peer of a Java handle; an empty handle is null.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type = null)
		{
			if (handle == IntPtr.Zero)
				return null;
			throw new NotSupportedException ("no Java objects exist in this stand-in of Android");
		}
	}

	/// <summary>Marker of Java interfaces bound as .NET interfaces.</summary>
	public interface IObject : IJavaObject { }

	public interface IComparable : IJavaObject {
		int CompareTo (Object o);
	}

	public interface IIterable : IJavaObject {
		Java.Util.IIterator Iterator ();
	}

	public interface IAutoCloseable : IJavaObject {
		void Close ();
	}

	public interface IRunnable : IJavaObject {
		void Run ();
	}

	public interface ICloneable : IJavaObject { }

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
		public string Name => Type?.FullName;
		public static Class FromType (Type type) => new Class (type);
		public override string ToString () => "class " + Name;
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object, IComparable {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual int CompareTo (Object o) => 0;
		public virtual string Name () => null;
		public virtual int Ordinal () => 0;
	}

	/// <summary>A Java string holding a .NET string.</summary>
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence, IComparable {
		readonly string value;
		public String (string value) { this.value = value ?? ""; }
		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public int CompareTo (Object o) => string.CompareOrdinal (value, o?.ToString ());
		public override string ToString () => value;
		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	[Register ("java/lang/Number", DoNotGenerateAcw = true)]
	public abstract partial class Number : Object {
		protected Number () { }
		protected Number (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract double DoubleValue ();
		public virtual int IntValue () => (int) DoubleValue ();
		public virtual long LongValue () => (long) DoubleValue ();
		public virtual float FloatValue () => (float) DoubleValue ();
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Number, IComparable {
		readonly int value;
		public Integer (int value) { this.value = value; }
		public static Integer ValueOf (int i) => new Integer (i);
		public override int IntValue () => value;
		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).IntValue ());
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed partial class Double : Number, IComparable {
		readonly double value;
		public Double (double value) { this.value = value; }
		public static Double ValueOf (double d) => new Double (d);
		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).DoubleValue ());
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed partial class Float : Number, IComparable {
		readonly float value;
		public Float (float value) { this.value = value; }
		public override float FloatValue () => value;
		public override double DoubleValue () => value;
		public int CompareTo (Object o) => value.CompareTo (((Number) o).FloatValue ());
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject {
		IntPtr handle;
		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (IntPtr javaReference, JniHandleOwnership transfer) { handle = javaReference; }
		public IntPtr Handle => handle;
		public void Dispose () { handle = IntPtr.Zero; }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable {
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception {
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
