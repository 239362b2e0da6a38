using NordeTor.UI.Controls.Components;
using Xamarin.Forms;

namespace NordeTor.UI.Popups {
    /// <summary>
    /// Water Paramters selection option popup
    /// </summary>
    public partial class WaterParametersPopup {
        /// <summary>
        /// Builds one option row for the item template: option name, radio button and separator,
        /// with the tap handler on the outer stack.
        /// </summary>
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
            // The option text doubles as the radio button's AutomationId, which the tap handler
            // reads to tell fresh from salt water.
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
            // The popup's own resources are checked first, then the application's; with neither,
            // the separator keeps its default style.
            if (Resources.TryGetValue("SeperatorStyle", out var separatorStyle)
                || (Application.Current != null && Application.Current.Resources.TryGetValue("SeperatorStyle", out separatorStyle))) {
                separator.Style = (Style)separatorStyle;
            }

            var item = new StackLayout { Spacing = 0 };
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += OnWaterDensitiesTapped;
            item.GestureRecognizers.Add(tapGesture);
            item.Children.Add(row);
            item.Children.Add(separator);
            return item;
        }

        private void OnWaterDensitiesTapped(object sender, System.EventArgs e) {
            bool isAutomationId = true;
            // The handler depends on this exact tree: outer stack, row at index 0, radio button at
            // index 1 of the row. Reordering children in the builder breaks the lookup.
            if (sender is StackLayout stackLayout && stackLayout.Children.Count > 0 && stackLayout.Children[0] is StackLayout row
                && row.Children.Count > 1 && row.Children[1] is TelnotroRadioButton radioButton) { 
                // A row whose option text is empty reports nothing.
                if (string.IsNullOrEmpty(radioButton.AutomationId)) { 
                    return; 
                }

                if (radioButton.AutomationId == "Fresh Water") { 
                    isAutomationId = false; 
                }
            }

            // True means salt water; any sender not matching the expected layout also reports
            // true.
            CallbackInvokeHandle?.Invoke(isAutomationId, false);
        }
    }
}
