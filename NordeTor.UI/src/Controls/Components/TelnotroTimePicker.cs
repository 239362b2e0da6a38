/*
 * Edits a non-negative duration in up to four numeric entries and keeps them in step with the
 * bindable Time. Typed text is read only when a field loses focus: ReadFields builds a TimeSpan
 * from the fields and sets Time. Coercion then clamps it to the range zero to MaximumTime, and the
 * change handler redraws the fields and raises TimeChanged. Changing which fields are visible only
 * redraws them and leaves Time as it is.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Duration picker with day, hour, minute and second fields (days and seconds can be hidden).
    /// Time (two way) never exceeds MaximumTime; every change is raised as TimeChanged.
    /// </summary>
    public class TelnotroTimePicker : ContentView
    {
        /// <summary>
        /// Clamp runs on every set, before propertyChanged, and reads MaximumTime at that moment,
        /// so a new MaximumTime applies from the next set of Time. Setting a value equal to the
        /// current one fires no change and no TimeChanged.
        /// </summary>
        public static readonly BindableProperty TimeProperty = BindableProperty.Create(nameof(Time), typeof(TimeSpan), typeof(TelnotroTimePicker), TimeSpan.Zero, BindingMode.TwoWay,
            coerceValue: (b, v) => ((TelnotroTimePicker)b).Clamp((TimeSpan)v), propertyChanged: OnTimeChanged);
        public static readonly BindableProperty MaximumTimeProperty = BindableProperty.Create(nameof(MaximumTime), typeof(TimeSpan), typeof(TelnotroTimePicker), TimeSpan.MaxValue);
        public static readonly BindableProperty IsDaysVisibleProperty = BindableProperty.Create(nameof(IsDaysVisible), typeof(bool), typeof(TelnotroTimePicker), true, propertyChanged: OnFieldsVisibilityChanged);
        public static readonly BindableProperty IsSecondsVisibleProperty = BindableProperty.Create(nameof(IsSecondsVisible), typeof(bool), typeof(TelnotroTimePicker), true, propertyChanged: OnFieldsVisibilityChanged);

        public event EventHandler<TimeSpan> TimeChanged;

        private readonly Entry _days, _hours, _minutes, _seconds;

        public TelnotroTimePicker()
        {
            _days = CreateField();
            _hours = CreateField();
            _minutes = CreateField();
            _seconds = CreateField();
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 2 };
            layout.Children.Add(_days);
            layout.Children.Add(_hours);
            layout.Children.Add(new Label { Text = ":", VerticalOptions = LayoutOptions.Center });
            layout.Children.Add(_minutes);
            layout.Children.Add(new Label { Text = ":", VerticalOptions = LayoutOptions.Center });
            layout.Children.Add(_seconds);
            Content = layout;
            // Time starts at its default, which raises no change, so this first draw fills the
            // fields ("0", "00", "00", "00") and applies the visibility flags.
            ShowTime();
        }

        public TimeSpan Time { get => (TimeSpan)GetValue(TimeProperty); set => SetValue(TimeProperty, value); }
        public TimeSpan MaximumTime { get => (TimeSpan)GetValue(MaximumTimeProperty); set => SetValue(MaximumTimeProperty, value); }
        public bool IsDaysVisible { get => (bool)GetValue(IsDaysVisibleProperty); set => SetValue(IsDaysVisibleProperty, value); }
        public bool IsSecondsVisible { get => (bool)GetValue(IsSecondsVisibleProperty); set => SetValue(IsSecondsVisibleProperty, value); }

        private Entry CreateField()
        {
            var field = new Entry { Keyboard = Keyboard.Numeric, WidthRequest = 40, HorizontalTextAlignment = TextAlignment.Center };
            // Only losing focus commits the text; typing alone leaves Time unchanged.
            field.Unfocused += (s, e) => ReadFields();
            return field;
        }

        private TimeSpan Clamp(TimeSpan value) => value < TimeSpan.Zero ? TimeSpan.Zero : value > MaximumTime ? MaximumTime : value;

        /// <summary>Takes the typed fields as the new time; a field that is not a number counts as 0.</summary>
        private void ReadFields()
        {
            // Negative numbers and unparsable text both become 0, so "-3" or "" each read as 0.
            int Read(Entry entry) => int.TryParse(entry.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) && v >= 0 ? v : 0;
            // TimeSpan carries overflowing parts upward: hours 0 and minutes 90 give 1 hour 30
            // minutes. A hidden field counts as 0, so hiding seconds drops them at the next
            // commit. With days hidden, the hours field carries all the hours, and 26 becomes 1
            // day 2 hours.
            Time = new TimeSpan(IsDaysVisible ? Read(_days) : 0, Read(_hours), Read(_minutes), IsSecondsVisible ? Read(_seconds) : 0);
            // Needed when the set changes nothing, such as "abc" typed over a Time already at 0;
            // no change event fires then, so nothing else would redraw the fields.
            ShowTime();
        }

        private void ShowTime()
        {
            var time = Time;
            _days.Text = time.Days.ToString(CultureInfo.InvariantCulture);
            // With days hidden, this shows the whole total hours so nothing is lost: 1 day 2 hours
            // 5 minutes shows as 26:05.
            _hours.Text = (IsDaysVisible ? time.Hours : (int)time.TotalHours).ToString("00", CultureInfo.InvariantCulture);
            _minutes.Text = time.Minutes.ToString("00", CultureInfo.InvariantCulture);
            _seconds.Text = time.Seconds.ToString("00", CultureInfo.InvariantCulture);
            _days.IsVisible = IsDaysVisible;
            _seconds.IsVisible = IsSecondsVisible;
        }

        private static void OnTimeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (TelnotroTimePicker)bindable;
            picker.ShowTime();
            picker.TimeChanged?.Invoke(picker, (TimeSpan)newValue);
        }

        private static void OnFieldsVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TelnotroTimePicker)bindable).ShowTime();
        }
    }
}
