/*
 * Concrete wrapper that lets the runtime wrap a Java object whose managed type is the abstract
 * SeriesTooltipCore, built only from an existing JNI handle.
 */
using System;
using Java.Interop;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;

namespace SciChart.Charting.Visuals.RenderableSeries.Tooltips
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/tooltips/SeriesTooltipCore", DoNotGenerateAcw=true)]
	internal class SeriesTooltipCoreInvoker : SeriesTooltipCore {

		public SeriesTooltipCoreInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning its own type makes GetType() equal ThresholdType, so inherited virtual
		/// wrappers use Java's virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesTooltipCoreInvoker); }
		}
	}
}
