/*
 * Builds a wave animation whose transformation is picked from the series' runtime type, in the
 * same order as the scale and Y translation builders. The chosen transformation gets the render
 * pass data class, a zero line and a per-step duration. The one-argument constructor uses
 * DefaultZeroLine of 0.0 and DefaultDurationOfStepData of 0.5.
 */
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using Class = Java.Lang.Class;

namespace SciChart.Charting.Visuals.Animations
{
    public class WaveAnimatorBuilder : RenderPassDataTransformationBuilder
    {
        public WaveAnimatorBuilder(IRenderableSeries renderableSeries) : this(renderableSeries, DefaultZeroLine, DefaultDurationOfStepData)
        {
        }

        /// <summary>
        /// zeroLine and durationOfStepData are passed unchanged to whichever transformation is
        /// chosen; no range is checked here.
        /// </summary>
        public WaveAnimatorBuilder(IRenderableSeries renderableSeries, double zeroLine, float durationOfStepData) : base(renderableSeries)
        {
            if(_renderableSeries is FastFixedErrorBarsRenderableSeries)
            {
                // Error bars share WaveHlTransformation with the HlRenderableSeriesBase branch,
                // but they are matched earlier in the chain.
                _transformation = new WaveHlTransformation(Class.FromType(typeof(HlRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is StackedColumnRenderableSeries || _renderableSeries is StackedMountainRenderableSeries)
            {
                _transformation = new WaveStackedXyTransformation(Class.FromType(typeof (StackedSeriesRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is SplineLineRenderableSeries || _renderableSeries is SplineMountainRenderableSeries)
            {
                _transformation = new SplineWaveXyTransformation(Class.FromType(typeof(SplineXyRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is SplineBandRenderableSeries)
            {
                _transformation = new SplineWaveXyyTransformation(Class.FromType(typeof(SplineXyyRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is XyyRenderableSeriesBase)
            {
                _transformation = new WaveXyyTransformation(Class.FromType(typeof(XyyRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is XyzRenderableSeriesBase)
            {
                // Xyz series use WaveXyTransformation with the XyzRenderPassData class, just as
                // the Y translation builder does with its Xy transformation.
                _transformation = new WaveXyTransformation(Class.FromType(typeof(XyzRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is HlRenderableSeriesBase)
            {
                _transformation = new WaveHlTransformation(Class.FromType(typeof(HlRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is OhlcRenderableSeriesBase)
            {
                _transformation = new WaveOhlcTransformation(Class.FromType(typeof(OhlcRenderPassData)), zeroLine, durationOfStepData);
            }
            else if(_renderableSeries is XyRenderableSeriesBase)
            {
                // If no branch matched, _transformation stays null and Build passes that null to
                // AnimationsHelper.CreateAnimator.
                _transformation = new WaveXyTransformation(Class.FromType(typeof (XyRenderPassData)), zeroLine, durationOfStepData);
            }
        }
    }
}
