// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest {
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/DefaultBandSeriesInfoProvider", DoNotGenerateAcw = true)]
	public class DefaultBandSeriesInfoProvider : Java.Lang.Object {
		protected DefaultBandSeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/DefaultXySeriesInfoProvider", DoNotGenerateAcw = true)]
	public class DefaultXySeriesInfoProvider : Java.Lang.Object {
		protected DefaultXySeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/HitProviderBase", DoNotGenerateAcw = true)]
	public abstract class HitProviderBase : Java.Lang.Object {
		protected HitProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void Update2D (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo);
		public abstract void UpdateVertical (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo);
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo", DoNotGenerateAcw = true)]
	public class HitTestInfo : Java.Lang.Object {
		protected HitTestInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider", DoNotGenerateAcw = true)]
	public interface IHitProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IHitTestInfoUpdatable", DoNotGenerateAcw = true)]
	public interface IHitTestInfoUpdatable : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider", DoNotGenerateAcw = true)]
	public interface INearestPointProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider", DoNotGenerateAcw = true)]
	public interface IPieChartHitProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider", DoNotGenerateAcw = true)]
	public interface IPieSeriesInfoProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider", DoNotGenerateAcw = true)]
	public interface ISeriesInfoProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo", DoNotGenerateAcw = true)]
	public class PieHitTestInfo : Java.Lang.Object {
		protected PieHitTestInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
