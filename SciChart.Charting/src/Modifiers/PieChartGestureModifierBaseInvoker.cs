/*
 * Wraps an existing Java PieChartGestureModifierBase object by handle, and reports its own type as
 * ThresholdType so that a GetType() == ThresholdType check holds for it.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers
{
    [Register("com/scichart/charting/modifiers/PieChartGestureModifierBase", DoNotGenerateAcw=true)]
    internal class PieChartGestureModifierBaseInvoker : PieChartGestureModifierBase
    {
        public PieChartGestureModifierBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        protected override Type ThresholdType {
            get { return typeof (PieChartGestureModifierBaseInvoker); }
        }
    }
}
