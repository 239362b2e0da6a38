// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data {
	/// <summary>
	/// In the library, DonutRenderPassData extends PieDonutRenderPassData. This stub roots it at
	/// Java.Lang.Object, so it has no SegmentsCount here.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/data/DonutRenderPassData", DoNotGenerateAcw = true)]
	public class DonutRenderPassData : Java.Lang.Object {
		protected DonutRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData", DoNotGenerateAcw = true)]
	public interface IPieDonutRenderPassData : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData", DoNotGenerateAcw = true)]
	public interface ISeriesRenderPassData : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassData", DoNotGenerateAcw = true)]
	public abstract class PieDonutRenderPassData : Java.Lang.Object {
		protected PieDonutRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int SegmentsCount ();
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/SeriesRenderPassData", DoNotGenerateAcw = true)]
	public abstract class SeriesRenderPassData : Java.Lang.Object {
		protected SeriesRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/SeriesRenderPassData", ref java_class_handle);
		public abstract int PointsCount ();
		protected abstract void UpdateCoords (int size);
	}

	/// <summary>
	/// In the library, XyRenderPassData extends XSeriesRenderPassData and so is a
	/// SeriesRenderPassData. This stub roots it at Java.Lang.Object, which also cuts
	/// HlRenderPassData, XyzRenderPassData and OhlcRenderPassData off from that base.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/data/XyRenderPassData", DoNotGenerateAcw = true)]
	public class XyRenderPassData : Java.Lang.Object {
		protected XyRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/XyyRenderPassData", DoNotGenerateAcw = true)]
	public class XyyRenderPassData : Java.Lang.Object {
		protected XyyRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/HlRenderPassData", DoNotGenerateAcw = true)]
	public class HlRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.XyRenderPassData {
		protected HlRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/XyzRenderPassData", DoNotGenerateAcw = true)]
	public class XyzRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.XyRenderPassData {
		protected XyzRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/OhlcRenderPassData", DoNotGenerateAcw = true)]
	public class OhlcRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.HlRenderPassData {
		protected OhlcRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/data/XSeriesRenderPassData", DoNotGenerateAcw = true)]
	public abstract class XSeriesRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.SeriesRenderPassData {
		protected XSeriesRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
