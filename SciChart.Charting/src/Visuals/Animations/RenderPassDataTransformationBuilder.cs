/*
 * Base for animators that apply a render pass data transformation. Each subclass constructor picks
 * _transformation for its series type, and Build sends it with the shared settings to
 * AnimationsHelper.CreateAnimator.
 */
using SciChart.Charting.Visuals.RenderableSeries;

namespace SciChart.Charting.Visuals.Animations
{
    public abstract class RenderPassDataTransformationBuilder : AnimatorBuilderBase
    {
        /// <summary>
        /// These defaults feed the shorter constructors of the scale and wave builders.
        /// </summary>
        protected static readonly double DefaultZeroLine = 0.0d;
        protected static readonly float DefaultDurationOfStepData = 0.5f;
        protected IRenderPassDataTransformation _transformation;

        protected RenderPassDataTransformationBuilder(IRenderableSeries renderableSeries) : base(renderableSeries)
        {
        }

        public override Android.Animation.Animator Build()
        {
            return AnimationsHelper.CreateAnimator(_renderableSeries, _transformation, Duration, StartDelay, Interpolator, Evaluator, Values);
        }
    }
}
