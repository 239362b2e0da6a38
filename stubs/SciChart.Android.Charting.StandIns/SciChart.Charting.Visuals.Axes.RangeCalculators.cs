// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.RangeCalculators {
	[Register ("com/scichart/charting/visuals/axes/rangeCalculators/IRangeCalculationHelper", DoNotGenerateAcw = true)]
	public interface IRangeCalculationHelper : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/rangeCalculators/IRangeCalculationHelperBase", DoNotGenerateAcw = true)]
	public interface IRangeCalculationHelperBase : IJavaObject { }
}
