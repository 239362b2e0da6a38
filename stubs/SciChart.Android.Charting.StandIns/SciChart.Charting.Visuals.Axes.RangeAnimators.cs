// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.RangeAnimators {
	[Register ("com/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator", DoNotGenerateAcw = true)]
	public interface IVisibleRangeAnimator : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/rangeAnimators/VisibleRangeAnimator", DoNotGenerateAcw = true)]
	public class VisibleRangeAnimator : Java.Lang.Object {
		protected VisibleRangeAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
