/*
 * Builds the view for one water density option: a label and a radio button bound to the row's
 * binding context, followed by a thin separator, with a tap handler covering the whole item. The
 * radio button's checked state binds two-way to IsCheckVisible, so changing it writes back to the
 * bound object.
 */
using NordeTor.UI.Controls.Components;
using Xamarin.Forms;

namespace NordeTor.UI.Popups {
    /// <summary>
    /// Water Paramters selection option popup
    /// </summary>
    public partial class WaterParametersPopup {
        private View CreateWaterDensityItem() {
            var label = new Label();
            label.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");
            label.SetBinding(Label.TextProperty, "Option");
            label.SetDynamicResource(Label.TextColorProperty, "ColorValueText");

            var radioButton = new TelnotroRadioButton {
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 26
            };
            // AutomationId reuses the Option text, so each row is identified by its option value.
            radioButton.SetBinding(Element.AutomationIdProperty, "Option");
            radioButton.SetDynamicResource(TelnotroRadioButton.CheckedColorProperty, "SwitchCheckedColor");
            radioButton.SetBinding(TelnotroRadioButton.IsCheckedProperty, "IsCheckVisible", BindingMode.TwoWay);
            radioButton.SetDynamicResource(TelnotroRadioButton.UnCheckedColorProperty, "SwitchUnCheckedColor");

            var row = new StackLayout {
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            row.Children.Add(label);
            row.Children.Add(radioButton);

            var separator = new BoxView { HeightRequest = 0.5 };
            // Checks the popup's own resources first, then the application's; if neither has the
            // style, the BoxView keeps its default look.
            if (Resources.TryGetValue("SeperatorStyle", out var separatorStyle)
                || (Application.Current != null && Application.Current.Resources.TryGetValue("SeperatorStyle", out separatorStyle))) {
                separator.Style = (Style)separatorStyle;
            }

            var item = new StackLayout { Spacing = 0 };
            var tapGesture = new TapGestureRecognizer();
            // Tapping anywhere on the item, not only the radio button, raises
            // OnWaterDensitiesTapped.
            tapGesture.Tapped += OnWaterDensitiesTapped;
            item.GestureRecognizers.Add(tapGesture);
            item.Children.Add(row);
            item.Children.Add(separator);
            return item;
        }
    }
}
