// Stand-in for Syncfusion's XForms progress bar (not served): a linear bar on the Forms
// ProgressBar. Progress runs from 0 to 100; an indeterminate bar shows no fill.
using Xamarin.Forms;

namespace Syncfusion.XForms.ProgressBar
{
    public class SfLinearProgressBar : ContentView
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(SfLinearProgressBar), 0d,
            propertyChanged: (b, o, n) => ((SfLinearProgressBar)b).Update());

        public static readonly BindableProperty IsIndeterminateProperty = BindableProperty.Create(nameof(IsIndeterminate), typeof(bool), typeof(SfLinearProgressBar), false,
            propertyChanged: (b, o, n) => ((SfLinearProgressBar)b).Update());

        public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create(nameof(ProgressColor), typeof(Color), typeof(SfLinearProgressBar), Color.Default,
            propertyChanged: (b, o, n) => ((SfLinearProgressBar)b)._bar.ProgressColor = (Color)n);

        public static readonly BindableProperty TrackColorProperty = BindableProperty.Create(nameof(TrackColor), typeof(Color), typeof(SfLinearProgressBar), Color.Default,
            propertyChanged: (b, o, n) => ((SfLinearProgressBar)b)._bar.BackgroundColor = (Color)n);

        public static readonly BindableProperty TrackHeightProperty = BindableProperty.Create(nameof(TrackHeight), typeof(double), typeof(SfLinearProgressBar), 5d,
            propertyChanged: (b, o, n) => ((SfLinearProgressBar)b)._bar.HeightRequest = (double)n);

        /// <summary>
        /// Both durations are only stored: Update sets the bar at once and an indeterminate bar
        /// stays still, where Syncfusion's bar animates over these milliseconds.
        /// </summary>
        public static readonly BindableProperty AnimationDurationProperty = BindableProperty.Create(nameof(AnimationDuration), typeof(double), typeof(SfLinearProgressBar), 1500d);

        public static readonly BindableProperty IndeterminateAnimationDurationProperty = BindableProperty.Create(nameof(IndeterminateAnimationDuration), typeof(double), typeof(SfLinearProgressBar), 3000d);

        private readonly Xamarin.Forms.ProgressBar _bar = new Xamarin.Forms.ProgressBar { HeightRequest = 5 };

        public SfLinearProgressBar()
        {
            Content = _bar;
        }

        /// <summary>Percent done, 0 to 100.</summary>
        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        public bool IsIndeterminate
        {
            get => (bool)GetValue(IsIndeterminateProperty);
            set => SetValue(IsIndeterminateProperty, value);
        }

        public Color ProgressColor
        {
            get => (Color)GetValue(ProgressColorProperty);
            set => SetValue(ProgressColorProperty, value);
        }

        public Color TrackColor
        {
            get => (Color)GetValue(TrackColorProperty);
            set => SetValue(TrackColorProperty, value);
        }

        public double TrackHeight
        {
            get => (double)GetValue(TrackHeightProperty);
            set => SetValue(TrackHeightProperty, value);
        }

        /// <summary>Milliseconds a change of Progress takes to show.</summary>
        public double AnimationDuration
        {
            get => (double)GetValue(AnimationDurationProperty);
            set => SetValue(AnimationDurationProperty, value);
        }

        public double IndeterminateAnimationDuration
        {
            get => (double)GetValue(IndeterminateAnimationDurationProperty);
            set => SetValue(IndeterminateAnimationDurationProperty, value);
        }

        private void Update()
        {
            // Progress is clamped to a fixed 0 to 100 and scaled to the Forms bar's 0 to 1, so 40
            // gives 0.4 and 150 gives 1; Syncfusion's bar takes its range from Minimum and
            // Maximum.
            var value = IsIndeterminate ? 0 : System.Math.Max(0, System.Math.Min(100, Progress)) / 100;
            _bar.Progress = value;
        }
    }
}
