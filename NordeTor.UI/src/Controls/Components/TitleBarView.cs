/*
 * Title bar laid out as a horizontal row: a fixed back glyph, then a centred stack holding the
 * bold title and a description line beneath it. Each part binds to the control's own bindable
 * properties with the control as the source. Colours and the icon font come from dynamic theme
 * resources.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Title bar with a line of description under the title and an optional back button on the
    /// left that runs LeftButtonCommand.
    /// </summary>
    public class TitleBarView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TitleBarView), string.Empty);
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(TitleBarView), string.Empty);
        public static readonly BindableProperty IsLeftButtonVisibleProperty = BindableProperty.Create(nameof(IsLeftButtonVisible), typeof(bool), typeof(TitleBarView), false);
        public static readonly BindableProperty LeftButtonCommandProperty = BindableProperty.Create(nameof(LeftButtonCommand), typeof(ICommand), typeof(TitleBarView), null);

        public TitleBarView()
        {
            // The text is a glyph of the icon font set below, not readable text; the Margin adds
            // 10 units on both sides.
            var back = new Label { Text = "\uE901", VerticalOptions = LayoutOptions.Center, Margin = new Thickness(10, 0) };
            back.SetDynamicResource(Label.FontFamilyProperty, "Onset");
            back.SetDynamicResource(Label.TextColorProperty, "IconColor");
            // IsLeftButtonVisible defaults to false, so the back glyph stays hidden until a page
            // turns it on; a hidden child takes no space in the row.
            back.SetBinding(IsVisibleProperty, new Binding(nameof(IsLeftButtonVisible), source: this));
            var tap = new TapGestureRecognizer();
            // A tap runs LeftButtonCommand with a null parameter, and nothing happens while the
            // command is null.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(LeftButtonCommand), source: this));
            back.GestureRecognizers.Add(tap);

            var title = new Label { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            title.SetDynamicResource(Label.TextColorProperty, "ColorTitleText");
            // Description defaults to empty, so this line shows no text unless a page sets it.
            var description = new Label { HorizontalTextAlignment = TextAlignment.Center };
            description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
            description.SetDynamicResource(Label.TextColorProperty, "OptionDescriptionColor");
            // CenterAndExpand makes the stack take the row's remaining width. The title therefore
            // centres in the space to the right of the back glyph, or across the full width when
            // the glyph is hidden.
            var texts = new StackLayout { Spacing = 0, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.Center };
            texts.Children.Add(title);
            texts.Children.Add(description);

            var layout = new StackLayout { Orientation = StackOrientation.Horizontal };
            layout.Children.Add(back);
            layout.Children.Add(texts);
            Content = layout;
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Description { get => (string)GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }
        public bool IsLeftButtonVisible { get => (bool)GetValue(IsLeftButtonVisibleProperty); set => SetValue(IsLeftButtonVisibleProperty, value); }
        public ICommand LeftButtonCommand { get => (ICommand)GetValue(LeftButtonCommandProperty); set => SetValue(LeftButtonCommandProperty, value); }
    }
}
