// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.ViewportManagers {
	[Register ("com/scichart/charting/viewportManagers/IViewportManager", DoNotGenerateAcw = true)]
	public interface IViewportManager : IJavaObject { }

	[Register ("com/scichart/charting/viewportManagers/IViewportManagerBase", DoNotGenerateAcw = true)]
	public interface IViewportManagerBase : IJavaObject {
		void InvalidateParentSurface ();
		void OnVisibleRangeChanged (global::SciChart.Charting.Visuals.Axes.IAxisCore axis, global::SciChart.Data.Model.IRange oldRange, global::SciChart.Data.Model.IRange newRange, bool isAnimating);
		void TryPerformAutoRange (global::SciChart.Charting.Visuals.Axes.IAxisCore axis);
		void UpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis);
		void UpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis);
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}
}
