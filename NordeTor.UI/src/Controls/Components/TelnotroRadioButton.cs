/*
 * Draws a check mark from a Frame ring that holds a BoxView dot. UpdateLook rebuilds both from the
 * bindable properties and runs on every property change. A tap on the view flips IsChecked, which
 * triggers the same callback. Because the property is two way, a bound source receives the new
 * value.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Round check mark drawn with a frame: a tap flips IsChecked (bindable, two way); the ring
    /// takes CheckedColor or UnCheckedColor, and the inner dot shows while checked.
    /// </summary>
    public class TelnotroRadioButton : ContentView
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(TelnotroRadioButton), false, BindingMode.TwoWay, propertyChanged: OnLookChanged);
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(TelnotroRadioButton), Color.Accent, propertyChanged: OnLookChanged);
        public static readonly BindableProperty UnCheckedColorProperty = BindableProperty.Create(nameof(UnCheckedColor), typeof(Color), typeof(TelnotroRadioButton), Color.Gray, propertyChanged: OnLookChanged);
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(int), typeof(TelnotroRadioButton), 4, propertyChanged: OnLookChanged);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(double), typeof(TelnotroRadioButton), 2d, propertyChanged: OnLookChanged);

        private readonly Frame _ring;
        private readonly BoxView _dot;

        public TelnotroRadioButton()
        {
            _dot = new BoxView { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            _ring = new Frame { HasShadow = false, Padding = 0, Content = _dot, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            var tap = new TapGestureRecognizer();
            // The recognizer sits on the whole view, so a tap anywhere inside it counts, and each
            // tap flips the state.
            tap.Tapped += (s, e) => IsChecked = !IsChecked;
            GestureRecognizers.Add(tap);
            Content = _ring;
            // Default values raise no change callback, so the first look is applied here.
            UpdateLook();
        }

        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public Color CheckedColor { get => (Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public Color UnCheckedColor { get => (Color)GetValue(UnCheckedColorProperty); set => SetValue(UnCheckedColorProperty, value); }
        public int Size { get => (int)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
        public double StrokeWidth { get => (double)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }

        private static void OnLookChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TelnotroRadioButton)bindable).UpdateLook();
        }

        /// <summary>The ring is Size * 6 wide; the dot fills it but for the stroke and a gap.</summary>
        private void UpdateLook()
        {
            // Example with the defaults Size 4 and StrokeWidth 2: outer is 24 and inner is 24 - 8
            // = 16, giving a ring radius of 12 and a dot radius of 8.
            var outer = Size * 6d;
            var inner = outer - 4 * StrokeWidth;
            _ring.WidthRequest = _ring.HeightRequest = outer;
            _ring.CornerRadius = (float)(outer / 2);
            // UnCheckedColor is used only for the ring; the dot always uses CheckedColor and is
            // hidden when the button is unchecked.
            _ring.BorderColor = IsChecked ? CheckedColor : UnCheckedColor;
            // A transparent background leaves only the border visible around the dot.
            _ring.BackgroundColor = Color.Transparent;
            _dot.WidthRequest = _dot.HeightRequest = inner;
            _dot.CornerRadius = inner / 2;
            _dot.Color = CheckedColor;
            _dot.IsVisible = IsChecked;
        }
    }
}
