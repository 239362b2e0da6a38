// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Legend {
	[Register ("com/scichart/charting/visuals/legend/ILegendItem", DoNotGenerateAcw = true)]
	public interface ILegendItem : IJavaObject {
		global::Android.Views.View ItemView { get; }
		void BindSource (global::Java.Lang.Object source, global::SciChart.Charting.Visuals.Legend.SciChartLegend legend);
		void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider);
	}

	[Register ("com/scichart/charting/visuals/legend/ILegendItemsFactory", DoNotGenerateAcw = true)]
	public interface ILegendItemsFactory : IJavaObject {
		global::SciChart.Charting.Visuals.Legend.ILegendItem CreateLegendItem (global::Android.Views.ViewGroup parent);
	}

	[Register ("com/scichart/charting/visuals/legend/LegendPointMarker", DoNotGenerateAcw = true)]
	public class LegendPointMarker : Java.Lang.Object {
		protected LegendPointMarker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/legend/PieSegmentsLegendAdapter", DoNotGenerateAcw = true)]
	public class PieSegmentsLegendAdapter : Java.Lang.Object {
		protected PieSegmentsLegendAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/legend/SciChartLegend", DoNotGenerateAcw = true)]
	public class SciChartLegend : Java.Lang.Object {
		protected SciChartLegend (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/legend/SeriesInfoLegendAdapter", DoNotGenerateAcw = true)]
	public class SeriesInfoLegendAdapter : Java.Lang.Object {
		protected SeriesInfoLegendAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
