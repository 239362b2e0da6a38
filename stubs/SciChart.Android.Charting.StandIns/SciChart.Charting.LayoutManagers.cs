// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.LayoutManagers {
	[Register ("com/scichart/charting/layoutManagers/ILayoutManager", DoNotGenerateAcw = true)]
	public interface ILayoutManager : IJavaObject { }

	[Register ("com/scichart/charting/layoutManagers/ILayoutManagerListener", DoNotGenerateAcw = true)]
	public interface ILayoutManagerListener : IJavaObject { }

	[Register ("com/scichart/charting/layoutManagers/ILayoutable", DoNotGenerateAcw = true)]
	public interface ILayoutable : IJavaObject { }
}
