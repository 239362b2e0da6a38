/*
 * Provides a whole-number stepper built from two buttons and an Entry, plus the event arguments it
 * raises. Every change goes through the StepperValue property, whether it comes from the buttons,
 * typed text or a binding. Its coerce step clamps the value to the limits. Its change callback
 * rewrites the entry text and raises StepperValueChanged. The entry is read back only when it
 * loses focus.
 */
using System;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>Old and new value of a TelnotroStepper change.</summary>
    public class StepperControlEventArgs : EventArgs
    {
        public StepperControlEventArgs(double oldValue, double newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; }
        public double NewValue { get; }
    }

    /// <summary>
    /// Number entry with minus and plus buttons. StepperValue (two way) stays between
    /// MinimumStepperValue and MaximumStepperValue; typed text outside that range or not a whole
    /// number is put back. Every change is raised as StepperValueChanged.
    /// </summary>
    public class TelnotroStepper : ContentView
    {
        /// <summary>
        /// Coercion runs before the value is stored and reads the limits at that moment. At the
        /// maximum, a plus press yields MaximumStepperValue again, so nothing changes and neither
        /// the callback nor the event follows.
        /// </summary>
        public static readonly BindableProperty StepperValueProperty = BindableProperty.Create(nameof(StepperValue), typeof(double), typeof(TelnotroStepper), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => ((TelnotroStepper)b).Clamp((double)v), propertyChanged: OnStepperValueChanged);
        public static readonly BindableProperty MinimumStepperValueProperty = BindableProperty.Create(nameof(MinimumStepperValue), typeof(double), typeof(TelnotroStepper), 0d);
        /// <summary>
        /// The upper default is double.MaxValue, so a stepper with no limits set is bounded only by
        /// the lower limit of 0.
        /// </summary>
        public static readonly BindableProperty MaximumStepperValueProperty = BindableProperty.Create(nameof(MaximumStepperValue), typeof(double), typeof(TelnotroStepper), double.MaxValue);

        public event EventHandler<StepperControlEventArgs> StepperValueChanged;

        private readonly Entry _entry;

        public TelnotroStepper()
        {
            var minus = new Button { Text = "-", WidthRequest = 40 };
            minus.Clicked += (s, e) => StepperValue -= 1;
            var plus = new Button { Text = "+", WidthRequest = 40 };
            plus.Clicked += (s, e) => StepperValue += 1;
            // The entry starts at "0" to match the default value, because the default raises no
            // change callback.
            _entry = new Entry { Keyboard = Keyboard.Numeric, HorizontalTextAlignment = TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, Text = "0" };
            _entry.Unfocused += (s, e) =>
            {
                // Text that fails to parse or has a fraction, such as 3.5, is ignored. A whole
                // number outside the range is clamped, so typing 150 with a maximum of 100 stores
                // 100.
                if (double.TryParse(_entry.Text, out var typed) && typed == Math.Floor(typed))
                    StepperValue = typed;
                // The text is always rewritten, so rejected or clamped input is replaced by the
                // current value.
                _entry.Text = StepperValue.ToString("0");
            };
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 5 };
            layout.Children.Add(minus);
            layout.Children.Add(_entry);
            layout.Children.Add(plus);
            Content = layout;
        }

        public double StepperValue { get => (double)GetValue(StepperValueProperty); set => SetValue(StepperValueProperty, value); }
        public double MinimumStepperValue { get => (double)GetValue(MinimumStepperValueProperty); set => SetValue(MinimumStepperValueProperty, value); }
        public double MaximumStepperValue { get => (double)GetValue(MaximumStepperValueProperty); set => SetValue(MaximumStepperValueProperty, value); }

        private double Clamp(double value) => Math.Max(MinimumStepperValue, Math.Min(MaximumStepperValue, value));

        private static void OnStepperValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var stepper = (TelnotroStepper)bindable;
            // The "0" format shows the value rounded to a whole number.
            stepper._entry.Text = ((double)newValue).ToString("0");
            // Both values are the coerced ones, so the event reports what was actually stored.
            stepper.StepperValueChanged?.Invoke(stepper, new StepperControlEventArgs((double)oldValue, (double)newValue));
        }
    }
}
