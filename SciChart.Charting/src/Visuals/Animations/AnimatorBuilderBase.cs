/*
 * Holds the timing and value settings shared by the series animators, and starts an animation with
 * series updates held back until the animator begins; subclasses supply Build.
 */
using System;
using Android.Animation;
using Android.Views.Animations;
using SciChart.Charting.Visuals.RenderableSeries;
using Animator = Android.Animation.Animator;
using IDisposable = SciChart.Core.Framework.IDisposable;
using ISuspendable = SciChart.Core.Framework.ISuspendable;

namespace SciChart.Charting.Visuals.Animations
{
    public abstract class AnimatorBuilderBase
    {
        protected readonly IRenderableSeries _renderableSeries;

        protected AnimatorBuilderBase(IRenderableSeries renderableSeries)
        {
            _renderableSeries = renderableSeries;
        }

        /// <summary>
        /// By default, values animate from 0 to 1 with no start delay.
        /// </summary>
        public float[] Values { get; set; } = { 0, 1 };
        public long Duration { get; set; } = 1000;
        public long StartDelay { get; set; }
        public ITimeInterpolator Interpolator = new LinearInterpolator();
        public ITypeEvaluator Evaluator = new FloatEvaluator();

        public abstract Animator Build();

        public void Start()
        {
            // The series must implement ISuspendable or this cast throws; updates stay suspended
            // until AnimationStart disposes the suspender.
            var suspender = ((ISuspendable)_renderableSeries).SuspendUpdates();
            var animator = Build();
            animator.AnimationStart += (sender, args) => { ((IDisposable)suspender).Dispose(); };
            animator.Cancel();
            animator.Start();
        }
    }
}
