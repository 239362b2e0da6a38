// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.TickProviders {
	[Register ("com/scichart/charting/numerics/tickProviders/DeltaTickProvider", DoNotGenerateAcw = true)]
	public abstract class DeltaTickProvider : global::SciChart.Charting.Numerics.TickProviders.TickProvider {
		protected DeltaTickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/numerics/tickProviders/ITickProvider", DoNotGenerateAcw = true)]
	public interface ITickProvider : IJavaObject { }
}
