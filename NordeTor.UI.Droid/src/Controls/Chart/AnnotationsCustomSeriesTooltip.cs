/*
 * Chart tooltip for a touched series that collapses itself on every update by setting its width
 * and height to zero, so the chart can still create it but nothing shows.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Utilities;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;

namespace NordeTor.UI.Droid.Controls.Chart
{
    internal class AnnotationsCustomSeriesTooltip : XySeriesTooltip
    {
        public AnnotationsCustomSeriesTooltip(Context context, XySeriesInfo seriesInfo) : base(context, seriesInfo)
        {
        }

        protected override void InternalUpdate(XySeriesInfo seriesInfo)
        {
            // Zero size is set without calling the base update, so no series text is laid out.
            SetWidth(0);
            SetHeight(0);
        }
    }
}
