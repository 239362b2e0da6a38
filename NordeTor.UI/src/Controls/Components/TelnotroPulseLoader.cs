/*
 * Draws a round BoxView with centre text in one grid cell and a message label below it. While
 * IsAnimating is true, a named animation runs on the circle. Size changes go through
 * UpdateCircleSize, which also keeps the box round. IsAnimating changes start or stop the pulse.
 * The circle's resting look, opacity 0.5 and scale 1, is set in the constructor and restored when
 * the pulse stops.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Scanning indicator: a circle that pulses while IsAnimating is true, with a message below it.
    /// </summary>
    public class TelnotroPulseLoader : ContentView
    {
        public static readonly BindableProperty IsAnimatingProperty = BindableProperty.Create(nameof(IsAnimating), typeof(bool), typeof(TelnotroPulseLoader), false, propertyChanged: OnIsAnimatingChanged);
        public static readonly BindableProperty LoadingMessageProperty = BindableProperty.Create(nameof(LoadingMessage), typeof(string), typeof(TelnotroPulseLoader), string.Empty);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TelnotroPulseLoader), string.Empty);
        /// <summary>
        /// Both size properties default to 200, so an unset loader draws a 200 by 200 circle.
        /// </summary>
        public static readonly BindableProperty LoadingCircleHeightRequestProperty = BindableProperty.Create(nameof(LoadingCircleHeightRequest), typeof(double), typeof(TelnotroPulseLoader), 200d, propertyChanged: OnCircleSizeChanged);
        public static readonly BindableProperty LoadingCircleWidthRequestProperty = BindableProperty.Create(nameof(LoadingCircleWidthRequest), typeof(double), typeof(TelnotroPulseLoader), 200d, propertyChanged: OnCircleSizeChanged);

        /// <summary>
        /// The same name ties the Commit that starts the pulse to the AbortAnimation that stops it.
        /// </summary>
        private const string PulseAnimation = "Pulse";
        private readonly BoxView _circle;

        public TelnotroPulseLoader()
        {
            _circle = new BoxView { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Opacity = 0.5 };
            _circle.SetDynamicResource(BoxView.ColorProperty, "PrimaryLight");
            var centreText = new Label { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            centreText.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            var circleGrid = new Grid();
            circleGrid.Children.Add(_circle);
            // The circle and the centre text share the grid's single cell, so the text sits on top
            // of the circle.
            circleGrid.Children.Add(centreText);

            var message = new Label { HorizontalTextAlignment = TextAlignment.Center };
            message.SetBinding(Label.TextProperty, new Binding(nameof(LoadingMessage), source: this));
            message.SetDynamicResource(Label.TextColorProperty, "ColorInfo");

            var layout = new StackLayout { Spacing = 10 };
            layout.Children.Add(circleGrid);
            layout.Children.Add(message);
            Content = layout;
            // Default values raise no change callback, so the size is applied once here.
            UpdateCircleSize();
        }

        public bool IsAnimating { get => (bool)GetValue(IsAnimatingProperty); set => SetValue(IsAnimatingProperty, value); }
        public string LoadingMessage { get => (string)GetValue(LoadingMessageProperty); set => SetValue(LoadingMessageProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public double LoadingCircleHeightRequest { get => (double)GetValue(LoadingCircleHeightRequestProperty); set => SetValue(LoadingCircleHeightRequestProperty, value); }
        public double LoadingCircleWidthRequest { get => (double)GetValue(LoadingCircleWidthRequestProperty); set => SetValue(LoadingCircleWidthRequestProperty, value); }

        private static void OnCircleSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TelnotroPulseLoader)bindable).UpdateCircleSize();
        }

        private void UpdateCircleSize()
        {
            _circle.WidthRequest = LoadingCircleWidthRequest;
            _circle.HeightRequest = LoadingCircleHeightRequest;
            // Half the shorter side gives a circle when the box is square and rounded ends
            // otherwise: 200 by 200 gives a radius of 100, and 200 by 120 gives 60.
            _circle.CornerRadius = System.Math.Min(LoadingCircleWidthRequest, LoadingCircleHeightRequest) / 2;
        }

        /// <summary>Starts the pulse (grow and fade, repeated) or stops it and resets the circle.</summary>
        private static void OnIsAnimatingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var loader = (TelnotroPulseLoader)bindable;
            // The callback runs only when the value actually changes, so setting true twice does
            // not commit a second pulse.
            if ((bool)newValue)
            {
                var pulse = new Animation
                {
                    { 0, 1, new Animation(v => loader._circle.Scale = v, 0.6, 1) },
                    { 0, 1, new Animation(v => loader._circle.Opacity = v, 0.8, 0.2) },
                };
                // Each 1500 ms cycle scales the circle from 0.6 to 1 while its opacity falls from
                // 0.8 to 0.2. The repeat callback reads IsAnimating after each cycle, so the loop
                // ends once the property turns false.
                pulse.Commit(loader, PulseAnimation, length: 1500, repeat: () => loader.IsAnimating);
            }
            else
            {
                loader.AbortAnimation(PulseAnimation);
                // Resetting to the constructor's values leaves the circle looking as it did before
                // the pulse, not frozen partway through a cycle.
                loader._circle.Scale = 1;
                loader._circle.Opacity = 0.5;
            }
        }
    }
}
