// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Model {
	[Register ("com/scichart/core/model/FloatValues", DoNotGenerateAcw = true)]
	public class FloatValues : Java.Lang.Object {
		protected FloatValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/core/model/IntegerValues", DoNotGenerateAcw = true)]
	public class IntegerValues : Java.Lang.Object {
		protected IntegerValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/core/model/IValues", DoNotGenerateAcw = true)]
	public interface IValues<T> : IJavaObject { }
}
