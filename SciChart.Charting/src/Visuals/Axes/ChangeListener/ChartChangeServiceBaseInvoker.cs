/*
 * Supplies a concrete type for wrapping Java instances of the abstract service class; because
 * ThresholdType names this type, the base methods dispatch virtually through Java for its
 * instances.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/changeListener/ChartChangeServiceBase", DoNotGenerateAcw=true)]
	internal class ChartChangeServiceBaseInvoker : ChartChangeServiceBase {
		public ChartChangeServiceBaseInvoker (nint handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartChangeServiceBaseInvoker); }
		}
	}
}
