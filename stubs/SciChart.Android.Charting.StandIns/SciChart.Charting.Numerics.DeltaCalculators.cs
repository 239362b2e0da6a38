// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.DeltaCalculators {
	[Register ("com/scichart/charting/numerics/deltaCalculators/DateDeltaCalculator", DoNotGenerateAcw = true)]
	public class DateDeltaCalculator : Java.Lang.Object {
		protected DateDeltaCalculator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/numerics/deltaCalculators/LogarithmicDeltaCalculator", DoNotGenerateAcw = true)]
	public class LogarithmicDeltaCalculator : Java.Lang.Object {
		protected LogarithmicDeltaCalculator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/numerics/deltaCalculators/NumericDeltaCalculator", DoNotGenerateAcw = true)]
	public class NumericDeltaCalculator : Java.Lang.Object {
		protected NumericDeltaCalculator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
