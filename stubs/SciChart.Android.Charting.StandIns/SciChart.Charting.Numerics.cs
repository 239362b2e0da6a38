// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics {
	[Register ("com/scichart/charting/numerics/IAxisProviderBase", DoNotGenerateAcw = true)]
	public interface IAxisProviderBase : IJavaObject {
		void Update ();
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}
}
