/*
 * Builds a scale animation whose transformation is chosen from the series' runtime type. Each
 * transformation is paired with the Java class of the render pass data it works on and with a zero
 * line value. The one-argument constructor uses a zero line of 0.0.
 */
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using Class = Java.Lang.Class;
using IDisposable = SciChart.Core.Framework.IDisposable;
using ISuspendable = SciChart.Core.Framework.ISuspendable;

namespace SciChart.Charting.Visuals.Animations
{
    public class ScaleAnimatorBuilder : RenderPassDataTransformationBuilder
    {
        public ScaleAnimatorBuilder(IRenderableSeries renderableSeries) : this(renderableSeries, DefaultZeroLine)
        {
        }

        public ScaleAnimatorBuilder(IRenderableSeries renderableSeries, double zeroLine) : base(renderableSeries)
        {
            // The chain stops at the first match. If a series also derives from a base class
            // tested later, such as XyRenderableSeriesBase, it still gets the specialised
            // transformation, so keep specific types above base types when adding cases.
            if(_renderableSeries is FastFixedErrorBarsRenderableSeries)
            {
                // Error bars get the same HL transformation as the HlRenderableSeriesBase case
                // below, but they are matched before the stacked, spline and Xyy checks.
                _transformation = new ScaleHlTransformation(Class.FromType(typeof(HlRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is StackedColumnRenderableSeries || _renderableSeries is StackedMountainRenderableSeries)
            {
                _transformation = new ScaleStackedXyTransformation(Class.FromType(typeof(StackedSeriesRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is SplineLineRenderableSeries || _renderableSeries is SplineMountainRenderableSeries)
            {
                _transformation = new SplineScaleXyTransformation(Class.FromType(typeof(SplineXyRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is SplineBandRenderableSeries)
            {
                _transformation = new SplineScaleXyyTransformation(Class.FromType(typeof (SplineXyyRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is XyyRenderableSeriesBase)
            {
                _transformation = new ScaleXyyTransformation(Class.FromType(typeof(XyyRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is XyzRenderableSeriesBase)
            {
                _transformation = new ScaleXyzTransformation(Class.FromType(typeof(XyzRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is HlRenderableSeriesBase)
            {
                _transformation = new ScaleHlTransformation(Class.FromType(typeof(HlRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is OhlcRenderableSeriesBase)
            {
                _transformation = new ScaleOhlcTransformation(Class.FromType(typeof(OhlcRenderPassData)), zeroLine);
            }
            else if(_renderableSeries is XyRenderableSeriesBase)
            {
                // XyRenderableSeriesBase is tested last. A series matching none of the types
                // leaves _transformation null, and Build passes that null on.
                _transformation = new ScaleXyTransformation(Class.FromType(typeof (XyRenderPassData)), zeroLine);
            }
        }
    }
}
