// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Common {
	[Register ("com/scichart/core/common/Size", DoNotGenerateAcw = true)]
	public class Size : Java.Lang.Object {
		protected Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/core/common/Func1", DoNotGenerateAcw = true)]
	public interface IFunc1 : IJavaObject { }
}
