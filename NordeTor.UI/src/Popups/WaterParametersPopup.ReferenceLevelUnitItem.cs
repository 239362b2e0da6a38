/*
 * Builds the view for one reference level unit entry: a horizontal row with a label showing the
 * bound Option text and a radio button, followed by a half-unit-high separator. The entry's
 * binding context must expose Option and IsCheckVisible. Tapping the entry calls
 * OnReferenceLevelUnitsTapped.
 */
using NordeTor.UI.Controls.Components;
using NordeTor.UI.MarkupExtensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    public partial class WaterParametersPopup : BasePopupPage
    {
        #region Content
        private View CreateReferenceLevelUnitItem()
        {
            var container = new StackLayout { Spacing = 0 };

            // The tap recognizer sits on the outer container, so a tap on the row or the separator
            // triggers the handler.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += OnReferenceLevelUnitsTapped;
            container.GestureRecognizers.Add(tapGesture);

            var row = new StackLayout
            {
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var label = new Label();
            label.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");
            label.SetBinding(Label.TextProperty, "Option");
            label.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            row.Children.Add(label);

            var radioButton = new TelnotroRadioButton();
            // Each radio button's AutomationId is its Option text, so entries can be told apart.
            radioButton.SetBinding(Element.AutomationIdProperty, "Option");
            radioButton.SetDynamicResource(TelnotroRadioButton.CheckedColorProperty, "SwitchCheckedColor");
            radioButton.HeightRequest = 25d;
            radioButton.HorizontalOptions = LayoutOptions.EndAndExpand;
            // With TwoWay, toggling the radio button writes the new state back to IsCheckVisible
            // on the bound item.
            radioButton.SetBinding(TelnotroRadioButton.IsCheckedProperty, "IsCheckVisible", BindingMode.TwoWay);
            radioButton.SetDynamicResource(TelnotroRadioButton.UnCheckedColorProperty, "SwitchUnCheckedColor");
            radioButton.WidthRequest = 26d;
            row.Children.Add(radioButton);

            container.Children.Add(row);

            var separator = new BoxView { HeightRequest = 0.5 };
            object separatorStyle;
            // Page resources are searched before application resources. If neither has the key,
            // the separator keeps its default style.
            if ((Resources != null && Resources.TryGetValue("SeperatorStyle", out separatorStyle))
                || (Application.Current != null && Application.Current.Resources.TryGetValue("SeperatorStyle", out separatorStyle)))
            {
                // The resource under this key must be a Style, or this cast throws.
                separator.Style = (Style)separatorStyle;
            }
            container.Children.Add(separator);

            return container;
        }
        #endregion
    }
}
