/*
 * Builds the alarm-limit view in code: a low and a high column, each with a checkbox, labels and a
 * numeric entry bound to this view, above a range slider that shares LowValue and HighValue
 * two-way.
 */
using System;
using NordeTor.UI.Converters;
using NordeTor.UI.Effects;
using NordeTor.UI.Enums;
using NordeTor.UI.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Components
{
    public partial class TelnotroAlarmSlider : ContentView
    {
        /// <summary>
        /// Builds the view in code; the named fields are assigned only at the end, so handlers must
        /// not run before construction finishes.
        /// </summary>
        private void InitializeComponent()
        {
            var inverter = new NegateBooleanConverter();
            Resources = new ResourceDictionary();
            Resources.Add("Inverter", inverter);

            var root = new StackLayout { Spacing = 0d };

            var limitsGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
            limitsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            limitsGrid.ColumnDefinitions.Add(new ColumnDefinition());

            // Low limit column
            var lowGrid = new Grid();

            var lowFlex = new FlexLayout
            {
                AlignContent = FlexAlignContent.Start,
                AlignItems = FlexAlignItems.Center,
                HorizontalOptions = LayoutOptions.Start,
                JustifyContent = FlexJustify.Start,
                WidthRequest = 100d,
                Wrap = FlexWrap.Wrap
            };
            lowFlex.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEditable", source: this));

            var lowCheck = new CheckBox
            {
                AutomationId = "lowcheckbox",
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 25d
            };
            lowCheck.CheckedChanged += lowcheckbox_StateChanged;
            lowCheck.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsLowEnabled", BindingMode.TwoWay, source: this));
            lowCheck.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSyncFusionSupported", source: this));
            lowCheck.SetDynamicResource(CheckBox.ColorProperty, "CheckedColor");
            lowFlex.Children.Add(lowCheck);

            var lowOnLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.Start,
                Text = Translate("LabelBelowTag"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            lowOnLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEnabled", source: this));
            lowOnLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            lowFlex.Children.Add(lowOnLabel);

            var lowOffLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Text = Translate("LabelBelowOffTag"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            lowOffLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEnabled", converter: inverter, source: this));
            lowOffLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            lowFlex.Children.Add(lowOffLabel);

            var lowEntry = new Entry
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                AutomationId = "AlarmLowEntry",
                HorizontalOptions = LayoutOptions.Start,
                Keyboard = Keyboard.Numeric,
                WidthRequest = 85d
            };
            lowEntry.SetValue(KeyBoardTypeEffect.KeyBoardTypeProperty, KeyBoardType.NumbersAndPunctuation);
            lowEntry.Completed += AlarmLowEntry_Completed;
            lowEntry.SetDynamicResource(Entry.FontSizeProperty, "FontSizeLarge");
            lowEntry.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsChecked", source: lowCheck));
            lowEntry.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEnabled", source: this));
            lowEntry.SetBinding(Entry.TextProperty, new Binding("LowValue", BindingMode.OneWay, stringFormat: "{0:0.00}", source: this));
            lowEntry.SetDynamicResource(Entry.TextColorProperty, "ColorValueText");
            lowEntry.Unfocused += AlarmLowEntry_Unfocused;
            lowFlex.Children.Add(lowEntry);

            var lowSecondaryLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            lowSecondaryLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEnabled", source: this));
            lowSecondaryLabel.SetBinding(Label.TextProperty, new Binding("SecondaryMinDesc"));
            lowSecondaryLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            lowFlex.Children.Add(lowSecondaryLabel);

            lowGrid.Children.Add(lowFlex);

            var lowUnavailableLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = Translate("LabelBelowUnavailable"),
                VerticalTextAlignment = TextAlignment.Center
            };
            lowUnavailableLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLowEditable", converter: inverter, source: this));
            lowUnavailableLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            lowGrid.Children.Add(lowUnavailableLabel);

            limitsGrid.Children.Add(lowGrid);

            // High limit column
            var highGrid = new Grid();
            Grid.SetColumn(highGrid, 1);

            var highFlex = new FlexLayout
            {
                AlignContent = FlexAlignContent.Start,
                AlignItems = FlexAlignItems.Center,
                HorizontalOptions = LayoutOptions.End,
                JustifyContent = FlexJustify.Start,
                WidthRequest = 100d,
                Wrap = FlexWrap.Wrap
            };
            highFlex.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEditable", source: this));

            var highCheck = new CheckBox
            {
                AutomationId = "highcheckbox",
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 25d
            };
            highCheck.CheckedChanged += highcheckbox_StateChanged;
            highCheck.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsHighEnabled", BindingMode.TwoWay, source: this));
            highCheck.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSyncFusionSupported", source: this));
            highCheck.SetDynamicResource(CheckBox.ColorProperty, "CheckedColor");
            highFlex.Children.Add(highCheck);

            var highOnLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.End,
                Text = Translate("LabelAboveTag"),
                VerticalTextAlignment = TextAlignment.Center
            };
            highOnLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEnabled", source: this));
            highOnLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            highFlex.Children.Add(highOnLabel);

            var highOffLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.End,
                Text = Translate("LabelAboveOffTag"),
                VerticalTextAlignment = TextAlignment.Center
            };
            highOffLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEnabled", converter: inverter, source: this));
            highOffLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            highFlex.Children.Add(highOffLabel);

            var highEntry = new Entry
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                AutomationId = "AlarmHighEntry",
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Keyboard = Keyboard.Numeric,
                WidthRequest = 85d
            };
            highEntry.SetValue(KeyBoardTypeEffect.KeyBoardTypeProperty, KeyBoardType.NumbersAndPunctuation);
            highEntry.Completed += AlarmHighEntry_Completed;
            highEntry.SetDynamicResource(Entry.FontSizeProperty, "FontSizeLarge");
            highEntry.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsChecked", source: highCheck));
            highEntry.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEnabled", source: this));
            highEntry.SetBinding(Entry.TextProperty, new Binding("HighValue", BindingMode.OneWay, stringFormat: "{0:0.00}", source: this));
            highEntry.SetDynamicResource(Entry.TextColorProperty, "ColorValueText");
            highEntry.Unfocused += AlarmHighEntry_Unfocused;
            highFlex.Children.Add(highEntry);

            var highSecondaryLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 5d, 0d),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            highSecondaryLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEnabled", source: this));
            highSecondaryLabel.SetBinding(Label.TextProperty, new Binding("SecondaryMaxDesc"));
            highSecondaryLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            highFlex.Children.Add(highSecondaryLabel);

            highGrid.Children.Add(highFlex);

            var highUnavailableLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                Text = Translate("LabelAboveUnavailable"),
                VerticalTextAlignment = TextAlignment.Center
            };
            highUnavailableLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHighEditable", converter: inverter, source: this));
            highUnavailableLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            highGrid.Children.Add(highUnavailableLabel);

            limitsGrid.Children.Add(highGrid);
            root.Children.Add(limitsGrid);

            // Range slider
            var slider = new TelnotroRangeSlider { HorizontalOptions = LayoutOptions.FillAndExpand };
            slider.SetBinding(TelnotroRangeSlider.HighValueProperty, new Binding("HighValue", BindingMode.TwoWay, source: this));
            slider.SetBinding(TelnotroRangeSlider.IsHighEnabledProperty, new Binding("IsHighEnabled", source: this));
            slider.SetBinding(TelnotroRangeSlider.IsLowEnabledProperty, new Binding("IsLowEnabled", source: this));
            slider.SetBinding(TelnotroRangeSlider.LowValueProperty, new Binding("LowValue", BindingMode.TwoWay, source: this));
            slider.SetBinding(TelnotroRangeSlider.MaxProperty, new Binding("Max", source: this));
            slider.SetBinding(TelnotroRangeSlider.MinProperty, new Binding("Min", source: this));
            root.Children.Add(slider);

            // Range descriptions
            var rangeLabels = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var minLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 150d
            };
            minLabel.SetBinding(Label.TextProperty, new Binding("MinDesc"));
            minLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            rangeLabels.Children.Add(minLabel);

            var maxLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 150d
            };
            maxLabel.SetBinding(Label.TextProperty, new Binding("MaxDesc"));
            maxLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            rangeLabels.Children.Add(maxLabel);

            root.Children.Add(rangeLabels);

            Self = this;
            lowcheckbox = lowCheck;
            AlarmLowEntry = lowEntry;
            highcheckbox = highCheck;
            AlarmHighEntry = highEntry;
            rangeslider = slider;

            Content = root;
        }

        /// <summary>
        /// Looks up a translated label through TranslateExtension; the cast throws if the extension
        /// returns a non-string.
        /// </summary>
        private static string Translate(string key)
        {
            // Passes a null service provider, so this relies on the extension not reading it.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
