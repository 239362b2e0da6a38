/*
 * Concrete subclass that lets the runtime wrap a Java RenderPassStateCore object with no more
 * specific managed binding, since the abstract base cannot be instantiated; its ThresholdType
 * makes inherited calls dispatch virtually in Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Rendering {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/rendering/RenderPassStateCore", DoNotGenerateAcw=true)]
	internal class RenderPassStateCoreInvoker : RenderPassStateCore {
		protected override global::System.Type ThresholdType {
			get { return typeof (RenderPassStateCoreInvoker); }
		}

		public RenderPassStateCoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
