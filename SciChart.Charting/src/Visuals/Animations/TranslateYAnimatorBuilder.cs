/*
 * Builds a Y translation animation by the given offset, choosing the transformation and its render
 * pass data class from the series' runtime type in the same order as the scale builder. Unlike the
 * X translation builder, there is no catch-all branch, so a series matching none of the tested
 * types leaves _transformation null.
 */
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using Class = Java.Lang.Class;

namespace SciChart.Charting.Visuals.Animations
{
    public class TranslateYAnimatorBuilder : RenderPassDataTransformationBuilder
    {
        public TranslateYAnimatorBuilder(IRenderableSeries renderableSeries, float offset) : base(renderableSeries)
        {
            if(_renderableSeries is FastFixedErrorBarsRenderableSeries)
            {
                // Error bar series reuse TranslateHlTransformation, the same one the
                // HlRenderableSeriesBase branch builds.
                _transformation = new TranslateHlTransformation(Class.FromType(typeof (HlRenderPassData)), offset);
            }
            else if(_renderableSeries is StackedColumnRenderableSeries || _renderableSeries is StackedMountainRenderableSeries)
            {
                _transformation = new TranslateStackedXyTransformation(Class.FromType(typeof (StackedSeriesRenderPassData)), offset);
            }
            else if(_renderableSeries is SplineLineRenderableSeries || _renderableSeries is SplineMountainRenderableSeries)
            {
                _transformation = new SplineXyTranslateYTransformation(Class.FromType(typeof(SplineXyRenderPassData)), offset);
            }
            else if(_renderableSeries is SplineBandRenderableSeries)
            {
                _transformation = new SplineXyyTranslateYTransformation(Class.FromType(typeof(SplineXyyRenderPassData)), offset);
            }
            else if(_renderableSeries is XyyRenderableSeriesBase)
            {
                _transformation = new TranslateXyyTransformation(Class.FromType(typeof(XyyRenderPassData)), offset);
            }
            else if(_renderableSeries is XyzRenderableSeriesBase)
            {
                // Xyz series get TranslateXyTransformation, but bound to the XyzRenderPassData
                // class rather than XyRenderPassData.
                _transformation = new TranslateXyTransformation(Class.FromType(typeof(XyzRenderPassData)), offset);
            }
            else if(_renderableSeries is HlRenderableSeriesBase)
            {
                _transformation = new TranslateHlTransformation(Class.FromType(typeof(HlRenderPassData)), offset);
            }
            else if(_renderableSeries is OhlcRenderableSeriesBase)
            {
                _transformation = new TranslateOhlcTransformation(Class.FromType(typeof(OhlcRenderPassData)), offset);
            }
            else if(_renderableSeries is XyRenderableSeriesBase)
            {
                // This is the last and broadest check. The earlier branches must stay above it for
                // their series to receive their own transformations, if those series derive from
                // XyRenderableSeriesBase.
                _transformation = new TranslateXyTransformation(Class.FromType(typeof(XyRenderPassData)), offset);
            }
        }
    }
}
