// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp {
	[Register ("com/scichart/core/cpp/IntVector", DoNotGenerateAcw = true)]
	public class IntVector : Java.Lang.Object {
		protected IntVector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
