/*
 * Concrete wrapper for Java instances of the abstract helper class; its own ThresholdType makes
 * every instance method call into Java virtually.
 */
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.RangeCalculators
{
	using System;
	
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculationHelper2DBase", DoNotGenerateAcw=true)]
	internal class RangeCalculationHelper2DBaseInvoker : RangeCalculationHelper2DBase {
		protected override global::System.Type ThresholdType { get { return typeof (RangeCalculationHelper2DBaseInvoker); } }

		public RangeCalculationHelper2DBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
