/*
 * Overrides SciChart's default XY series info provider so each tooltip it builds is an
 * AnnotationsCustomSeriesTooltip made from the context and hit-test info.
 */
using Android.Content;
using Java.Lang;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;

namespace NordeTor.UI.Droid.Controls.Chart
{
    internal class AnnotationSeriesInfoProvider : DefaultXySeriesInfoProvider
    {
        protected override ISeriesTooltip GetSeriesTooltipInternal(Context context, XySeriesInfo seriesInfo, Class modifierType)
        {
            return new AnnotationsCustomSeriesTooltip(context, seriesInfo);
        }
    }
}
