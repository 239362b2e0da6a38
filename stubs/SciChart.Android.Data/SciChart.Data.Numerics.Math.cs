// Stand-in of binding types of the charting library's data package (com.scichart.data.*), an assembly that no part holds that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Data.Numerics.Math {
	[Register ("com/scichart/data/numerics/math/IMath", DoNotGenerateAcw = true)]
	public interface IMath : IJavaObject { }
}
