/*
 * Builds the water parameter popup in code: a title, a scrollable form whose fields bind by name
 * to the view model, and cancel and save buttons.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NordeTor.UI.Controls.Components;
using NordeTor.UI.Effects;
using NordeTor.UI.Enums;
using NordeTor.UI.MarkupExtensions;
using NordeTor.UI.ViewModels;

namespace NordeTor.UI.Popups
{
    public partial class WaterParametersPopup : BasePopupPage
    {
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            var labelTitleStyle = new Style(typeof(Label));
            labelTitleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("FontSizeLarge") });
            labelTitleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelTitleStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 10, 0, 0) });
            resources.Add("LabelTitle", labelTitleStyle);
            Resources = resources;

            waterParameterView = new StackLayout();

            title = new TelnotroTitle();
            title.SetDynamicResource(VisualElement.BackgroundColorProperty, "WhiteColor");
            title.HeightRequest = 44;
            title.Text = Translate("LabelWaterParameter");
            title.VerticalOptions = LayoutOptions.Fill;
            waterParameterView.Children.Add(title);

            var scrollView = new ScrollView();
            var content = new StackLayout();
            content.Spacing = 0;
            content.Style = (Style)GetStaticResource("PopupViewContentStyle");

            // External logger file selection
            var hoboFileRow = new StackLayout();
            hoboFileRow.SetBinding(VisualElement.IsVisibleProperty, "IsMxCTDDeviceFile");
            hoboFileRow.Orientation = StackOrientation.Horizontal;
            var hoboFileTap = new TapGestureRecognizer();
            hoboFileTap.SetBinding(TapGestureRecognizer.CommandProperty, "OpenExternalHoboFileCommand");
            hoboFileRow.GestureRecognizers.Add(hoboFileTap);

            var hoboFileTextLayout = new StackLayout();
            hoboFileTextLayout.HorizontalOptions = LayoutOptions.StartAndExpand;
            var hoboFileNameLabel = new Label();
            hoboFileNameLabel.Style = (Style)GetStaticResource("LabelTitle");
            hoboFileNameLabel.SetBinding(Label.TextProperty, "SelectedHoboFileName");
            hoboFileNameLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            hoboFileTextLayout.Children.Add(hoboFileNameLabel);
            hoboFileRow.Children.Add(hoboFileTextLayout);

            var hoboFileArrow = new Label();
            hoboFileArrow.Margin = new Thickness(10, 0);
            hoboFileArrow.HorizontalOptions = LayoutOptions.End;
            hoboFileArrow.Text = "❯";
            hoboFileArrow.VerticalOptions = LayoutOptions.Center;
            hoboFileRow.Children.Add(hoboFileArrow);
            content.Children.Add(hoboFileRow);

            // Reference water level
            var referenceWaterLevelLayout = new StackLayout();
            referenceWaterLevelLayout.Spacing = 0;

            var referenceWaterLevelTitle = new Label();
            referenceWaterLevelTitle.Style = (Style)GetStaticResource("LabelTitle");
            referenceWaterLevelTitle.Text = Translate("LabelReferenceWaterLevel");
            referenceWaterLevelLayout.Children.Add(referenceWaterLevelTitle);

            var referenceWaterLevelRow = new StackLayout();
            referenceWaterLevelRow.Margin = new Thickness(8, 2);
            referenceWaterLevelRow.Orientation = StackOrientation.Horizontal;

            var waterLevelLabel = new Label();
            waterLevelLabel.Text = Translate("LabelWaterLevel");
            waterLevelLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            referenceWaterLevelRow.Children.Add(waterLevelLabel);

            var referenceWaterLevelEntry = new Entry();
            referenceWaterLevelEntry.SetValue(KeyBoardTypeEffect.KeyBoardTypeProperty, KeyBoardType.NumbersAndPunctuation);
            referenceWaterLevelEntry.AutomationId = "ReferenceWaterLevelEntry";
            referenceWaterLevelEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            referenceWaterLevelEntry.Keyboard = Keyboard.Numeric;
            referenceWaterLevelEntry.SetBinding(Entry.TextProperty, "ReferenceWaterLevelValue");
            referenceWaterLevelEntry.Unfocused += OnReferenceWaterLevelEntryUnfocused;
            referenceWaterLevelEntry.VerticalOptions = LayoutOptions.FillAndExpand;
            referenceWaterLevelRow.Children.Add(referenceWaterLevelEntry);

            var referenceWaterLevelSuffix = new Label();
            referenceWaterLevelSuffix.SetBinding(Label.TextProperty, "ReferenceWaterLevelSuffix");
            referenceWaterLevelSuffix.VerticalOptions = LayoutOptions.Center;
            referenceWaterLevelRow.Children.Add(referenceWaterLevelSuffix);

            LabelInfoIcon = new Label();
            LabelInfoIcon.Margin = new Thickness(0, 0, 10, 0);
            LabelInfoIcon.AutomationId = "LabelWaterParameterInfo";
            LabelInfoIcon.SetDynamicResource(VisualElement.BackgroundColorProperty, "TransparentColor");
            LabelInfoIcon.FontAttributes = FontAttributes.Bold;
            LabelInfoIcon.FontSize = 25;
            LabelInfoIcon.HorizontalOptions = LayoutOptions.End;
            LabelInfoIcon.HorizontalTextAlignment = TextAlignment.Center;
            LabelInfoIcon.Text = "ⓘ";
            LabelInfoIcon.SetDynamicResource(Label.TextColorProperty, "RightArrowColor");
            LabelInfoIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
            LabelInfoIcon.VerticalTextAlignment = TextAlignment.Center;
            var infoTap = new TapGestureRecognizer();
            infoTap.Tapped += OnWaterParameterInfoapped;
            LabelInfoIcon.GestureRecognizers.Add(infoTap);
            referenceWaterLevelRow.Children.Add(LabelInfoIcon);
            referenceWaterLevelLayout.Children.Add(referenceWaterLevelRow);

            var referenceWaterLevelNote = new Label();
            referenceWaterLevelNote.Margin = new Thickness(8, 0);
            referenceWaterLevelNote.SetDynamicResource(Label.FontSizeProperty, "FontSizeSmall");
            referenceWaterLevelNote.Text = Translate("LabelThisreferenceWaterLevelAssociatedFirstLoggerdata");
            referenceWaterLevelLayout.Children.Add(referenceWaterLevelNote);
            content.Children.Add(referenceWaterLevelLayout);

            // Reference water level units
            var referenceWaterLevelUnitTitle = new Label();
            referenceWaterLevelUnitTitle.Style = (Style)GetStaticResource("LabelTitle");
            referenceWaterLevelUnitTitle.Text = Translate("LabelReferenceWaterLevelUnit");
            referenceWaterLevelUnitTitle.VerticalOptions = LayoutOptions.CenterAndExpand;
            content.Children.Add(referenceWaterLevelUnitTitle);

            optionsSelectUnits = new StackLayout();
            optionsSelectUnits.Margin = new Thickness(8, 2);
            optionsSelectUnits.SetBinding(BindableLayout.ItemsSourceProperty, "ReferenceWaterLevelUnits");
            var unitsTemplate = new DataTemplate(new ReferenceWaterLevelUnitTemplate { root = this }.LoadDataTemplate);
            BindableLayout.SetItemTemplate(optionsSelectUnits, unitsTemplate);
            content.Children.Add(optionsSelectUnits);

            // Reference time
            var referenceTimeRow = new StackLayout();
            referenceTimeRow.IsVisible = ConfigViewCellViewModel.IsHoboFileViewMode;
            referenceTimeRow.Orientation = StackOrientation.Horizontal;
            var referenceTimeTap = new TapGestureRecognizer();
            referenceTimeTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectReferenceTimeCommand");
            referenceTimeRow.GestureRecognizers.Add(referenceTimeTap);

            var referenceTimeTextLayout = new StackLayout();
            referenceTimeTextLayout.HorizontalOptions = LayoutOptions.StartAndExpand;
            var referenceTimeTitle = new Label();
            referenceTimeTitle.Style = (Style)GetStaticResource("LabelTitle");
            referenceTimeTitle.Text = Translate("TitleReferenceTime");
            referenceTimeTitle.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            referenceTimeTextLayout.Children.Add(referenceTimeTitle);
            var referenceTimeValue = new Label();
            referenceTimeValue.Margin = new Thickness(8, 2);
            referenceTimeValue.SetBinding(Label.TextProperty, "ReferenceTime");
            referenceTimeTextLayout.Children.Add(referenceTimeValue);
            referenceTimeRow.Children.Add(referenceTimeTextLayout);

            var referenceTimeArrow = new Label();
            referenceTimeArrow.Margin = new Thickness(10, 0);
            referenceTimeArrow.HorizontalOptions = LayoutOptions.End;
            referenceTimeArrow.Text = "❯";
            referenceTimeArrow.VerticalOptions = LayoutOptions.Center;
            referenceTimeRow.Children.Add(referenceTimeArrow);
            content.Children.Add(referenceTimeRow);

            // Water density
            var waterDensityTitle = new Label();
            waterDensityTitle.Style = (Style)GetStaticResource("LabelTitle");
            waterDensityTitle.Text = Translate("LabelWaterDensity");
            content.Children.Add(waterDensityTitle);

            optionSelectDensity = new StackLayout();
            optionSelectDensity.Margin = new Thickness(8, 2);
            optionSelectDensity.SetBinding(BindableLayout.ItemsSourceProperty, "WaterDensities");
            var densityTemplate = new DataTemplate(new WaterDensityTemplate { root = this }.LoadDataTemplate);
            BindableLayout.SetItemTemplate(optionSelectDensity, densityTemplate);
            content.Children.Add(optionSelectDensity);

            var manualDensityRow = new StackLayout();
            manualDensityRow.Margin = new Thickness(8, 2);
            manualDensityRow.Padding = new Thickness(8, 0, 0, 0);
            manualDensityRow.Orientation = StackOrientation.Horizontal;

            var manualInputLabel = new Label();
            manualInputLabel.FontSize = (double)GetStaticResource("FontSizeLarge");
            manualInputLabel.Text = Translate("LabelManualInput");
            manualInputLabel.VerticalOptions = LayoutOptions.Center;
            manualDensityRow.Children.Add(manualInputLabel);

            manualEntry = new Entry();
            manualEntry.SetValue(KeyBoardTypeEffect.KeyBoardTypeProperty, KeyBoardType.NumbersAndPunctuation);
            manualEntry.AutomationId = "WaterDensityEntry";
            manualEntry.Focused += Entry_Focused;
            manualEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            manualEntry.Keyboard = Keyboard.Numeric;
            manualEntry.SetBinding(Entry.TextProperty, "WaterDensityValue");
            manualEntry.VerticalOptions = LayoutOptions.Fill;
            manualDensityRow.Children.Add(manualEntry);

            var waterDensitySuffix = new Label();
            waterDensitySuffix.SetBinding(Label.TextProperty, "WaterDensitySuffix");
            waterDensitySuffix.VerticalOptions = LayoutOptions.Center;
            manualDensityRow.Children.Add(waterDensitySuffix);

            var manualDensityRadioButton = new TelnotroRadioButton();
            manualDensityRadioButton.Margin = new Thickness(0, 0, -3, 0);
            manualDensityRadioButton.AutomationId = "ManualWaterDensity";
            manualDensityRadioButton.SetDynamicResource(TelnotroRadioButton.CheckedColorProperty, "SwitchCheckedColor");
            manualDensityRadioButton.HorizontalOptions = LayoutOptions.End;
            manualDensityRadioButton.SetBinding(TelnotroRadioButton.IsCheckedProperty, "IsManualWaterDensity", BindingMode.TwoWay);
            manualDensityRadioButton.SetDynamicResource(TelnotroRadioButton.UnCheckedColorProperty, "SwitchUnCheckedColor");
            manualDensityRadioButton.VerticalOptions = LayoutOptions.End;
            var manualDensityTap = new TapGestureRecognizer();
            manualDensityTap.Tapped += OnManualWaterDensityRadioButtonTapped;
            manualDensityRadioButton.GestureRecognizers.Add(manualDensityTap);
            manualDensityRow.Children.Add(manualDensityRadioButton);
            content.Children.Add(manualDensityRow);

            var separator = new BoxView();
            separator.Margin = new Thickness(8, 0);
            separator.HeightRequest = 0.5;
            separator.Style = (Style)GetStaticResource("SeperatorStyle");
            content.Children.Add(separator);

            // Water density units
            var waterDensityUnitsTitle = new Label();
            waterDensityUnitsTitle.Style = (Style)GetStaticResource("LabelTitle");
            waterDensityUnitsTitle.Text = Translate("LabelWaterDensityUnits");
            content.Children.Add(waterDensityUnitsTitle);

            optionsSelectWaterDensityUnits = new StackLayout();
            optionsSelectWaterDensityUnits.Margin = new Thickness(8, 2);
            optionsSelectWaterDensityUnits.SetBinding(BindableLayout.ItemsSourceProperty, "WaterDensityUnits");
            var densityUnitsTemplate = new DataTemplate(new WaterDensityUnitTemplate { root = this }.LoadDataTemplate);
            BindableLayout.SetItemTemplate(optionsSelectWaterDensityUnits, densityUnitsTemplate);
            content.Children.Add(optionsSelectWaterDensityUnits);

            scrollView.Content = content;
            waterParameterView.Children.Add(scrollView);

            // Buttons
            var buttonsLayout = new StackLayout();
            buttonsLayout.Margin = new Thickness(0);
            buttonsLayout.Padding = (Thickness)GetStaticResource("ButtonPadding");
            buttonsLayout.Orientation = StackOrientation.Horizontal;
            buttonsLayout.Spacing = (double)GetStaticResource("ButtonSpacing");
            buttonsLayout.Style = (Style)GetStaticResource("PopupViewContentStyle");
            buttonsLayout.VerticalOptions = LayoutOptions.End;

            var cancelButton = new Button();
            cancelButton.AutomationId = "BtnCancelCalibration";
            cancelButton.SetBinding(Button.CommandProperty, "CancelCommand");
            cancelButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            cancelButton.SetDynamicResource(VisualElement.StyleProperty, "CancelButtonStyle");
            cancelButton.Text = Translate("ButtonNameCancel");
            buttonsLayout.Children.Add(cancelButton);

            var saveButton = new Button();
            saveButton.AutomationId = "BtnSaveCalibration";
            saveButton.SetBinding(Button.CommandProperty, "SaveCommand");
            saveButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            saveButton.SetDynamicResource(VisualElement.StyleProperty, "ActionButtonStyle");
            saveButton.Text = Translate("ButtonNameSave");
            buttonsLayout.Children.Add(saveButton);

            waterParameterView.Children.Add(buttonsLayout);

            Content = waterParameterView;
        }

        private object GetStaticResource(string key)
        {
            // Page resources are checked first, which is how LabelTitle, added at the top of
            // InitializeComponent, is found; other keys fall back to the application's.
            if (Resources != null && Resources.TryGetValue(key, out object value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
