/*
 * Stacks two Slider controls vertically and keeps them in step with the bindable range. Every
 * property change runs UpdateSliders, which copies the limits and clamped values onto the sliders.
 * The sliders' ValueChanged handlers write user moves back to LowValue and HighValue. The
 * _updating flag breaks the loop between these two directions.
 */
using System;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Range between Min and Max with a low and a high thumb (two way LowValue and HighValue). A
    /// thumb whose limit is switched off is hidden; the low thumb never passes the high one.
    /// </summary>
    public class TelnotroRangeSlider : ContentView
    {
        public static readonly BindableProperty MinProperty = BindableProperty.Create(nameof(Min), typeof(double), typeof(TelnotroRangeSlider), 0d, propertyChanged: OnRangeChanged);
        public static readonly BindableProperty MaxProperty = BindableProperty.Create(nameof(Max), typeof(double), typeof(TelnotroRangeSlider), 100d, propertyChanged: OnRangeChanged);
        public static readonly BindableProperty LowValueProperty = BindableProperty.Create(nameof(LowValue), typeof(double), typeof(TelnotroRangeSlider), 0d, BindingMode.TwoWay, propertyChanged: OnRangeChanged);
        public static readonly BindableProperty HighValueProperty = BindableProperty.Create(nameof(HighValue), typeof(double), typeof(TelnotroRangeSlider), 100d, BindingMode.TwoWay, propertyChanged: OnRangeChanged);
        public static readonly BindableProperty IsLowEnabledProperty = BindableProperty.Create(nameof(IsLowEnabled), typeof(bool), typeof(TelnotroRangeSlider), true, propertyChanged: OnRangeChanged);
        public static readonly BindableProperty IsHighEnabledProperty = BindableProperty.Create(nameof(IsHighEnabled), typeof(bool), typeof(TelnotroRangeSlider), true, propertyChanged: OnRangeChanged);

        private readonly Slider _low = new Slider();
        private readonly Slider _high = new Slider();
        /// <summary>
        /// True only while UpdateSliders writes to the sliders, so value changes raised by those
        /// writes are not taken as user moves.
        /// </summary>
        private bool _updating;

        public TelnotroRangeSlider()
        {
            // Example: dragging the low thumb to 70 while HighValue is 50 stores LowValue 50, and
            // the change callback then moves the thumb back to 50.
            _low.ValueChanged += (s, e) => { if (!_updating) LowValue = Math.Min(e.NewValue, HighValue); };
            _high.ValueChanged += (s, e) => { if (!_updating) HighValue = Math.Max(e.NewValue, LowValue); };
            var layout = new StackLayout { Spacing = 0 };
            layout.Children.Add(_low);
            layout.Children.Add(_high);
            Content = layout;
            UpdateSliders();
        }

        public double Min { get => (double)GetValue(MinProperty); set => SetValue(MinProperty, value); }
        public double Max { get => (double)GetValue(MaxProperty); set => SetValue(MaxProperty, value); }
        public double LowValue { get => (double)GetValue(LowValueProperty); set => SetValue(LowValueProperty, value); }
        public double HighValue { get => (double)GetValue(HighValueProperty); set => SetValue(HighValueProperty, value); }
        public bool IsLowEnabled { get => (bool)GetValue(IsLowEnabledProperty); set => SetValue(IsLowEnabledProperty, value); }
        public bool IsHighEnabled { get => (bool)GetValue(IsHighEnabledProperty); set => SetValue(IsHighEnabledProperty, value); }

        private static void OnRangeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TelnotroRangeSlider)bindable).UpdateSliders();
        }

        /// <summary>Infinite or inverted limits leave the sliders as they are.</summary>
        private void UpdateSliders()
        {
            // Equal limits also return here, so Min and Max must differ before the sliders change
            // at all.
            if (double.IsInfinity(Min) || double.IsInfinity(Max) || Min >= Max)
                return;
            _updating = true;
            foreach (var slider in new[] { _low, _high })
            {
                // Maximum first when the range grows, so Minimum never exceeds it.
                if (Max > slider.Maximum) { slider.Maximum = Max; slider.Minimum = Min; }
                else { slider.Minimum = Min; slider.Maximum = Max; }
            }
            // Clamping keeps a bound value outside Min and Max off the slider; the stored LowValue
            // and HighValue are left unchanged.
            _low.Value = Clamp(LowValue);
            _high.Value = Clamp(HighValue);
            // Hiding a thumb keeps its stored value.
            _low.IsVisible = IsLowEnabled;
            _high.IsVisible = IsHighEnabled;
            _updating = false;
        }

        /// <summary>
        /// NaN maps to Min; with Min 0 and Max 100, 150 becomes 100 and -5 becomes 0.
        /// </summary>
        private double Clamp(double value) => double.IsNaN(value) ? Min : Math.Max(Min, Math.Min(Max, value));
    }
}
