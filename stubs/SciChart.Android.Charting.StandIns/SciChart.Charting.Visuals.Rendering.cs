// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Rendering {
	[Register ("com/scichart/charting/visuals/rendering/IRenderSurfaceChangedListener", DoNotGenerateAcw = true)]
	public interface IRenderSurfaceChangedListener : IJavaObject { }

	[Register ("com/scichart/charting/visuals/rendering/IUpdatable", DoNotGenerateAcw = true)]
	public interface IUpdatable : IJavaObject { }

	[Register ("com/scichart/charting/visuals/rendering/RenderedMessage", DoNotGenerateAcw = true)]
	public class RenderedMessage : Java.Lang.Object {
		protected RenderedMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
