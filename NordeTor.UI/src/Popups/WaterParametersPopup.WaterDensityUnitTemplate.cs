/*
 * Builds, in code, one row of the water density unit list: a tappable container holding a bound
 * label and radio button, followed by a thin separator. Taps anywhere on the row go to root's
 * handler. The separator style is looked up on root first, then on the application.
 */
using NordeTor.BL.Helpers;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.MarkupExtensions;
using NordeTor.UI.Resources;
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
	public partial class WaterParametersPopup : BasePopupPage
	{
		private sealed partial class WaterDensityUnitTemplate
		{
			internal object LoadDataTemplate()
			{
				var container = new StackLayout
				{
					Spacing = 0d
				};

				var tapGesture = new TapGestureRecognizer();
				// The tap handler is attached to the outer container, so touching the label, the
				// radio button or the separator all raise it.
				tapGesture.Tapped += root.OnWaterDensityUnitsTapped;
				container.GestureRecognizers.Add(tapGesture);

				var optionRow = new StackLayout
				{
					Padding = new Thickness(5d),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Horizontal
				};

				var optionLabel = new Label();
				optionLabel.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");
				optionLabel.SetBinding(Label.TextProperty, "Option");
				optionLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
				optionRow.Children.Add(optionLabel);

				var optionRadioButton = new TelnotroRadioButton();
				optionRadioButton.SetBinding(Element.AutomationIdProperty, "Option");
				optionRadioButton.SetDynamicResource(TelnotroRadioButton.CheckedColorProperty, "SwitchCheckedColor");
				optionRadioButton.HeightRequest = 25d;
				optionRadioButton.HorizontalOptions = LayoutOptions.EndAndExpand;
				// A two-way binding writes the radio button's checked state back to IsCheckVisible
				// on the item.
				optionRadioButton.SetBinding(TelnotroRadioButton.IsCheckedProperty, "IsCheckVisible", BindingMode.TwoWay);
				optionRadioButton.SetDynamicResource(TelnotroRadioButton.UnCheckedColorProperty, "SwitchUnCheckedColor");
				optionRadioButton.WidthRequest = 26d;
				optionRow.Children.Add(optionRadioButton);

				container.Children.Add(optionRow);

				var separator = new BoxView
				{
					HeightRequest = 0.5
				};
				object separatorStyle;
				// The application dictionary is searched only when root's resources miss and an
				// application exists.
				if (!root.Resources.TryGetValue("SeperatorStyle", out separatorStyle) && Application.Current != null)
				{
					Application.Current.Resources.TryGetValue("SeperatorStyle", out separatorStyle);
				}
				// If neither lookup yields a Style, the cast gives null and the separator keeps
				// its default look.
				separator.Style = separatorStyle as Style;
				container.Children.Add(separator);

				return container;
			}
		}
	}
}
