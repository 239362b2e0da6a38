/*
 * Chart touch modifier that detects a press held for one second and can show the touched time and
 * value in a toast. Touch down records the position and restarts a timer, and touch up stops it.
 * The timer callback hands off to OnLongPressOccured only while the finger is still down.
 */
using LorraVex.HOBO;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Modifiers;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;
using SciChart.Core.Utility.Touch;
using Android.Views;
using Java.Lang;
using System;
using Color = Android.Graphics.Color;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals;
using System.Timers;

namespace NordeTor.UI.Droid.Controls.Chart
{
    public partial class LongPressDataPointViewerModifier : TouchModifierBase
    {
        private readonly string _annotationAxisId;
        private readonly string _xAxisId;
        private readonly SciChartSurface _chartSurface;

        private bool _hasTouchDownFinished, _hasTocuDownStared;
        private Timer _timer;
        private float _currentXPosition;
        private float _currentYPosition;

        /// <summary>
        /// This one second is the hold time. Because the timer repeats by default, it is also the
        /// gap between further callbacks while the press lasts.
        /// </summary>
        private const int _longPressOccuranceDurationInMs = 1000;

        public LongPressDataPointViewerModifier(string annotationAxisId, string xAxisId, SciChartSurface chartSurface)
        {
            _annotationAxisId = annotationAxisId;
            _xAxisId = xAxisId;
            _chartSurface = chartSurface;

            _timer = new Timer();
            _timer.Interval = _longPressOccuranceDurationInMs;
            _timer.Elapsed += OnTimeInterval;
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, so view work is marshalled to the main
        /// thread, as in AddMarkerToCoordinates.
        /// </summary>
        private void OnTimeInterval(object sender, ElapsedEventArgs e)
        {
            if (_hasTouchDownFinished)
            {
                return;
            }

            OnLongPressOccured();
        }

        protected override bool OnTouchDown(ModifierTouchEventArgs args)
        {
            _hasTouchDownFinished = false;
            _hasTocuDownStared = true;

            // Stop then Start restarts the countdown, so each new press gets the full second.
            _timer.Stop();
            _timer.Start();

            _currentXPosition = args.E.GetX();
            _currentYPosition = args.E.GetY();

            // Marks the touch as consumed by this modifier.
            args.IsHandled = true;

            return base.OnTouchDown(args);
        }

        protected override bool OnTouchUp(ModifierTouchEventArgs args)
        {
            _hasTouchDownFinished = true;

            _timer.Stop();

            return base.OnTouchUp(args);
        }

        private void AddMarkerToCoordinates(DateTime xValue, double yValue, float xPosition = 0, float yPosition = 0)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                // Shows a long toast with a black background, offset by the given position. The
                // time uses a 24-hour clock, and Y keeps at most two decimals, so 3.14159 shows as
                // 3.14 and 0.5 as .5.
                var toast = Android.Widget.Toast.MakeText(Context, string.Empty, Android.Widget.ToastLength.Long);
                toast.View.Background.SetColorFilter(Color.Black, Android.Graphics.PorterDuff.Mode.Src);
                toast.SetGravity(Gravity.GetAbsoluteGravity(GravityFlags.Top, GravityFlags.CenterHorizontal), (int)xPosition, (int)yPosition);
                toast.SetText("X: " + xValue.ToString("MM/dd/yyyy HH:mm:ss") + "\nY: " + yValue.ToString("#.##"));
                toast.Show();
            });
        }

        /// <summary>
        /// The Unix epoch in UTC.
        /// </summary>
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
