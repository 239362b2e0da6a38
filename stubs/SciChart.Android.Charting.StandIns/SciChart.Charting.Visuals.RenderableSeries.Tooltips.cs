// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Tooltips {
	[Register ("com/scichart/charting/visuals/renderableSeries/tooltips/IPieSeriesTooltip", DoNotGenerateAcw = true)]
	public interface IPieSeriesTooltip : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip", DoNotGenerateAcw = true)]
	public interface ISeriesTooltip : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltipCore", DoNotGenerateAcw = true)]
	public interface ISeriesTooltipCore : IJavaObject { }

	[Register ("com/scichart/charting/visuals/TooltipBase", DoNotGenerateAcw = true)]
	public abstract class TooltipBase : global::Android.Widget.TextView {
		protected TooltipBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
