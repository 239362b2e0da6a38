/*
 * Builds an X translation animation by the given offset. Spline line and mountain series, and
 * spline band series, get spline-specific transformations. Every other series falls back to
 * TranslateXTransformation over XSeriesRenderPassData, so _transformation is always set.
 */
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using Class = Java.Lang.Class;

namespace SciChart.Charting.Visuals.Animations
{
    public class TranslateXAnimatorBuilder : RenderPassDataTransformationBuilder
    {
        public TranslateXAnimatorBuilder(IRenderableSeries renderableSeries, float offset) : base(renderableSeries)
        {
            if(_renderableSeries is SplineLineRenderableSeries || _renderableSeries is SplineMountainRenderableSeries)
            {
                _transformation = new SplineXyTranslateXTransformation(Class.FromType(typeof(SplineXyRenderPassData)), offset);
            }
            else if(_renderableSeries is SplineBandRenderableSeries)
            {
                _transformation = new SplineXyyTranslateXTransformation(Class.FromType(typeof(SplineXyyRenderPassData)), offset);
            }
            else
            {
                _transformation = new TranslateXTransformation(Class.FromType(typeof(XSeriesRenderPassData)), offset);
            }
        }
    }
}
