/*
 * Title bar whose parts bind to its own bindable properties, with the control itself as the
 * binding source rather than the BindingContext, so a page sets Text, the icon glyph, its
 * visibility and its command directly on the control. Colours, font size and the icon font come
 * from dynamic resources, so a theme swap restyles the bar without rebuilding it.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Title bar of popups and pages: a centred title with an optional icon button on the right
    /// that runs RightButtonCommand.
    /// </summary>
    public class TelnotroTitle : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TelnotroTitle), string.Empty);
        public static readonly BindableProperty IsRightButtonVisibleProperty = BindableProperty.Create(nameof(IsRightButtonVisible), typeof(bool), typeof(TelnotroTitle), false);
        public static readonly BindableProperty RightButtonCommandProperty = BindableProperty.Create(nameof(RightButtonCommand), typeof(ICommand), typeof(TelnotroTitle), null);
        public static readonly BindableProperty RightButtonImageProperty = BindableProperty.Create(nameof(RightButtonImage), typeof(string), typeof(TelnotroTitle), string.Empty);

        public TelnotroTitle()
        {
            // Centred across the full grid width, so the right button overlaps the title rather
            // than pushing it left.
            var title = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            title.SetDynamicResource(Label.TextColorProperty, "ColorTitleText");
            title.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");

            // The button is a Label whose text is drawn in the icon font of the "Onset" resource,
            // so RightButtonImage must hold a glyph string, not an image file name.
            var rightButton = new Label { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(0, 0, 10, 0) };
            rightButton.SetDynamicResource(Label.FontFamilyProperty, "Onset");
            rightButton.SetDynamicResource(Label.TextColorProperty, "IconColor");
            rightButton.SetBinding(Label.TextProperty, new Binding(nameof(RightButtonImage), source: this));
            // Hidden by default, because IsRightButtonVisible defaults to false.
            rightButton.SetBinding(IsVisibleProperty, new Binding(nameof(IsRightButtonVisible), source: this));
            var tap = new TapGestureRecognizer();
            // While RightButtonCommand is null, a tap runs nothing.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(RightButtonCommand), source: this));
            rightButton.GestureRecognizers.Add(tap);

            // No rows or columns are defined, so both children share the single cell and overlap.
            // The grid's Padding plus the button's Margin keep the icon 20 units from the right
            // edge.
            var grid = new Grid { Padding = new Thickness(10, 0) };
            grid.Children.Add(title);
            grid.Children.Add(rightButton);
            Content = grid;
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool IsRightButtonVisible { get => (bool)GetValue(IsRightButtonVisibleProperty); set => SetValue(IsRightButtonVisibleProperty, value); }
        public ICommand RightButtonCommand { get => (ICommand)GetValue(RightButtonCommandProperty); set => SetValue(RightButtonCommandProperty, value); }
        public string RightButtonImage { get => (string)GetValue(RightButtonImageProperty); set => SetValue(RightButtonImageProperty, value); }
    }
}
