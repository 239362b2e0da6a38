// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals {
	[Register ("com/scichart/charting/visuals/IAxesChangeListener", DoNotGenerateAcw = true)]
	public interface IAxesChangeListener : IJavaObject {
		void OnXAxesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args);
		void OnXAxesDrasticallyChanged ();
		void OnYAxesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args);
		void OnYAxesDrasticallyChanged ();
	}

	[Register ("com/scichart/charting/visuals/IChartModifierSurface", DoNotGenerateAcw = true)]
	public interface IChartModifierSurface : IJavaObject { }

	[Register ("com/scichart/charting/visuals/IChartResizeListener", DoNotGenerateAcw = true)]
	public interface IChartResizeListener : IJavaObject { }

	[Register ("com/scichart/charting/visuals/IRenderableSeriesArea", DoNotGenerateAcw = true)]
	public interface IRenderableSeriesArea : IJavaObject { }

	[Register ("com/scichart/charting/visuals/IRenderableSeriesChangeListener", DoNotGenerateAcw = true)]
	public interface IRenderableSeriesChangeListener : IJavaObject { }

	[Register ("com/scichart/charting/visuals/ISciChartController", DoNotGenerateAcw = true)]
	public interface ISciChartController : IJavaObject { }

	/// <summary>
	/// The library's surface interface exposes its x and y axis collections, renderable series and
	/// chart modifiers, but this stub declares none of them, so code built against it can only hold
	/// the surface or pass it on.
	/// </summary>
	[Register ("com/scichart/charting/visuals/ISciChartSurface", DoNotGenerateAcw = true)]
	public interface ISciChartSurface : IJavaObject { }

	[Register ("com/scichart/charting/visuals/ISciChartSurfaceBase", DoNotGenerateAcw = true)]
	public interface ISciChartSurfaceBase : IJavaObject { }

	[Register ("com/scichart/charting/visuals/ISciChartSurfaceProvider", DoNotGenerateAcw = true)]
	public interface ISciChartSurfaceProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/ISciChartSurfaceRenderedListener", DoNotGenerateAcw = true)]
	public interface ISciChartSurfaceRenderedListener : IJavaObject {
		void OnRendered (global::SciChart.Charting.Visuals.ISciChartSurfaceBase surface, global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, int renderLayer);
	}

	[Register ("com/scichart/charting/visuals/ISciPieChartSurface", DoNotGenerateAcw = true)]
	public interface ISciPieChartSurface : IJavaObject { }

	[Register ("com/scichart/charting/visuals/ISciPieChartSurfaceRenderedListener", DoNotGenerateAcw = true)]
	public interface ISciPieChartSurfaceRenderedListener : IJavaObject {
		void OnSciChartRendered (PieChartRenderedMessage message);
	}

	[Register ("com/scichart/charting/visuals/InvalidateSciPieChartSurfaceLayoutListener", DoNotGenerateAcw = true)]
	public class InvalidateSciPieChartSurfaceLayoutListener : Java.Lang.Object {
		protected InvalidateSciPieChartSurfaceLayoutListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/PieChartLayoutState", DoNotGenerateAcw = true)]
	public class PieChartLayoutState : Java.Lang.Object {
		protected PieChartLayoutState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/PieChartRenderedMessage", DoNotGenerateAcw = true)]
	public class PieChartRenderedMessage : Java.Lang.Object {
		protected PieChartRenderedMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

}
