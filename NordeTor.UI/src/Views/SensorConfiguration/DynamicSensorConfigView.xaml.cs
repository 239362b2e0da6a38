/*
 * Builds the sensor setup popup entirely in code and binds each control to the binding context
 * through string property paths. InitializeComponent registers three converters locally, then
 * stacks a header, a configuration panel and a message label; the message label is shown only when
 * IsEnabled is false. The helper methods place scaling labels and entries into grid cells using
 * the shared medium font size.
 */
using NordeTor.UI.Behaviors;
using NordeTor.UI.Converters;
using NordeTor.UI.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Views.SensorConfiguration
{
    public partial class DynamicSensorConfigView : ContentView
    {
        /// <summary>
        /// Builds the view in code; it uses the "Inverter" and SID converter resources and
        /// Application-level styles, so those keys must exist before construction.
        /// </summary>
        private void InitializeComponent()
        {
            var inverter = new NegateBooleanConverter();
            var sidToMessageConverter = new SIDToMessageConverter();
            var sidToColorConverter = new SIDToColorConverter();

            Resources = new ResourceDictionary
            {
                { "Inverter", inverter },
                { "SIDToMessageConvert", sidToMessageConverter },
                { "SIDToColorConvert", sidToColorConverter },
            };
            SetDynamicResource(VisualElement.StyleProperty, "PopupViewStyle");

            // Header: title and connection status
            var headerTitle = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Text = Translate("LabelSensorSetup"),
            };
            headerTitle.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");

            var connectionStatus = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                InputTransparent = true,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.End,
                WidthRequest = 180,
            };
            connectionStatus.SetDynamicResource(VisualElement.StyleProperty, "LabelConfigurationCellTitle");
            connectionStatus.SetBinding(Label.TextProperty, new Binding("ConnectedSID", converter: sidToMessageConverter));
            connectionStatus.SetBinding(Label.TextColorProperty, new Binding("ConnectedStatus", converter: sidToColorConverter));

            var header = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
            };
            header.Children.Add(headerTitle);
            header.Children.Add(connectionStatus);

            // Sensor selection row
            var sensorSelection = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                ColumnSpacing = 0,
                HeightRequest = 30,
                RowSpacing = 0,
            };
            sensorSelection.SetBinding(VisualElement.IsEnabledProperty, new Binding("EnableSensorSelection"));
            var showSensorsTap = new TapGestureRecognizer();
            showSensorsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowSensorsCommand"));
            sensorSelection.GestureRecognizers.Add(showSensorsTap);
            sensorSelection.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            sensorSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            sensorSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            sensorSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var selectedSensorTitle = new Label
            {
                Text = Translate("LabelSelectedSensor"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            selectedSensorTitle.SetDynamicResource(Label.FontSizeProperty, "FontSizeMedium");
            selectedSensorTitle.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            sensorSelection.Children.Add(selectedSensorTitle);

            var selectedSensorName = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(selectedSensorName, 1);
            selectedSensorName.SetDynamicResource(VisualElement.StyleProperty, "LabelDynamincSensorSelectionActive");
            selectedSensorName.SetBinding(Label.TextProperty, new Binding("SelectedSensorName", stringFormat: "{0:S}"));
            selectedSensorName.SetDynamicResource(Label.TextColorProperty, "SelectedSensorTextColor");
            var selectionInactiveTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("EnableSensorSelection"),
                Value = "false",
            };
            selectionInactiveTrigger.Setters.Add(new Setter
            {
                Property = VisualElement.StyleProperty,
                Value = GetStaticResource("LabelDynamincSensorSelectionInactive"),
            });
            selectedSensorName.Triggers.Add(selectionInactiveTrigger);
            sensorSelection.Children.Add(selectedSensorName);

            var sensorSelectionArrow = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Text = "❯",
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(sensorSelectionArrow, 2);
            sensorSelectionArrow.SetBinding(VisualElement.IsVisibleProperty, new Binding("EnableSensorSelection"));
            sensorSelectionArrow.SetDynamicResource(VisualElement.StyleProperty, "LabelDynamincSensorSelectionActive");
            sensorSelection.Children.Add(sensorSelectionArrow);

            // Series name and scaling, shown while the adapter cable is connected
            var scalingPanel = new Grid
            {
                Margin = new Thickness(0),
                ColumnSpacing = 0,
                RowSpacing = Device.RuntimePlatform == Device.iOS ? 20d : 0d,
            };
            scalingPanel.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundPopupLayout");
            scalingPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAdapCableConnected"));
            scalingPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            scalingPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            scalingPanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            scalingPanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var seriesNameTitle = new Label
            {
                Text = Translate("LabelSeriesName"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRow(seriesNameTitle, 0);
            Grid.SetColumn(seriesNameTitle, 0);
            seriesNameTitle.SetDynamicResource(Label.FontSizeProperty, "FontSizeMedium");
            scalingPanel.Children.Add(seriesNameTitle);

            var seriesNameEntry = new Entry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            Grid.SetRow(seriesNameEntry, 0);
            Grid.SetColumn(seriesNameEntry, 1);
            seriesNameEntry.SetDynamicResource(Entry.FontSizeProperty, "FontSizeMedium");
            seriesNameEntry.SetBinding(Entry.TextProperty, new Binding("SeriesName"));
            seriesNameEntry.Behaviors.Add(new EntryLengthValidatorBehavior { MaxLength = 50 });
            scalingPanel.Children.Add(seriesNameEntry);

            var scalingGrid = new Grid
            {
                RowSpacing = 20,
                ColumnSpacing = 20,
            };
            Grid.SetRow(scalingGrid, 1);
            Grid.SetColumn(scalingGrid, 0);
            Grid.SetColumnSpan(scalingGrid, 2);
            scalingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            scalingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            scalingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            scalingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            scalingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            scalingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            scalingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var rawTitle = CreateScalingLabel(0, 1, TextAlignment.Center);
            rawTitle.Text = Translate("LabelRaw");
            scalingGrid.Children.Add(rawTitle);

            var scaledTitle = CreateScalingLabel(0, 2, TextAlignment.Center);
            scaledTitle.Text = Translate("LabelScaled");
            scalingGrid.Children.Add(scaledTitle);

            var unitTitle = CreateScalingLabel(1, 0, null);
            unitTitle.Text = Translate("LabelUnit");
            scalingGrid.Children.Add(unitTitle);

            var rawUnits = CreateScalingLabel(1, 1, TextAlignment.End);
            rawUnits.SetBinding(Label.TextProperty, new Binding("RawUnits"));
            scalingGrid.Children.Add(rawUnits);

            var customUnitEntry = CreateScalingEntry(1, 2, "CustomUnit", false);
            customUnitEntry.MaxLength = 3;
            scalingGrid.Children.Add(customUnitEntry);

            var lowTitle = CreateScalingLabel(2, 0, null);
            lowTitle.Text = Translate("LabelLow");
            scalingGrid.Children.Add(lowTitle);

            scalingGrid.Children.Add(CreateScalingEntry(2, 1, "UserRealMin", true));
            scalingGrid.Children.Add(CreateScalingEntry(2, 2, "ScaledMin", true));

            var highTitle = CreateScalingLabel(3, 0, null);
            highTitle.Text = Translate("LabelHigh");
            scalingGrid.Children.Add(highTitle);

            scalingGrid.Children.Add(CreateScalingEntry(3, 1, "UserRealMax", true));
            scalingGrid.Children.Add(CreateScalingEntry(3, 2, "ScaledMax", true));

            scalingPanel.Children.Add(scalingGrid);

            // Range selection row
            var rangeSelection = new Grid
            {
                ColumnSpacing = 0,
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
            };
            rangeSelection.SetBinding(VisualElement.IsVisibleProperty, new Binding("AreVariousRangesAvailable"));
            var showRangesTap = new TapGestureRecognizer();
            showRangesTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ShowSensorRangesCommand"));
            rangeSelection.GestureRecognizers.Add(showRangesTap);
            rangeSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            rangeSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            rangeSelection.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var rangeTitle = new Label
            {
                FontSize = (double)GetStaticResource("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.Start,
                Text = Translate("LabelSelectRangeFor"),
                VerticalOptions = LayoutOptions.Center,
            };
            Grid.SetColumn(rangeTitle, 0);
            rangeTitle.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
            rangeSelection.Children.Add(rangeTitle);

            var selectedRange = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                Style = (Style)GetStaticResource("LabelDynamincSensorSelectionActive"),
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(selectedRange, 1);
            selectedRange.SetBinding(Label.TextProperty, new Binding("SelectedSensorRangeDesc", stringFormat: "{0:S}"));
            rangeSelection.Children.Add(selectedRange);

            var rangeSelectionArrow = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Style = (Style)GetStaticResource("LabelDynamincSensorSelectionActive"),
                Text = "❯",
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(rangeSelectionArrow, 2);
            rangeSelection.Children.Add(rangeSelectionArrow);

            var warning = new Label
            {
                TextColor = Color.Orange,
            };
            warning.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsWarning"));
            warning.SetBinding(Label.TextProperty, new Binding("Warning"));

            var configuration = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
            };
            configuration.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEnabled"));
            configuration.Children.Add(sensorSelection);
            configuration.Children.Add(scalingPanel);
            configuration.Children.Add(rangeSelection);
            configuration.Children.Add(warning);

            var configMessage = new Label();
            configMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEnabled", converter: inverter));
            configMessage.SetBinding(Label.TextProperty, new Binding("ConfigMessage"));

            var root = new StackLayout
            {
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
            };
            root.Children.Add(header);
            root.Children.Add(configuration);
            root.Children.Add(configMessage);

            Content = root;
        }

        private static Label CreateScalingLabel(int row, int column, TextAlignment? horizontalTextAlignment)
        {
            var label = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // A null alignment keeps the Label default, which the unit, low and high row titles
            // rely on.
            if (horizontalTextAlignment.HasValue)
            {
                label.HorizontalTextAlignment = horizontalTextAlignment.Value;
            }
            Grid.SetRow(label, row);
            Grid.SetColumn(label, column);
            // A dynamic resource keeps the font size in step with later changes to FontSizeMedium,
            // unlike rangeTitle, which reads that value only once.
            label.SetDynamicResource(Label.FontSizeProperty, "FontSizeMedium");
            return label;
        }

        /// <summary>
        /// Unlike the label helper, this is an instance method because it subscribes the view's
        /// unfocus handler. Passing numeric as true gives the four low and high entries a numeric
        /// keyboard.
        /// </summary>
        private Entry CreateScalingEntry(int row, int column, string path, bool numeric)
        {
            var entry = new Entry
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            if (numeric)
            {
                entry.Keyboard = Keyboard.Numeric;
            }
            Grid.SetRow(entry, row);
            Grid.SetColumn(entry, column);
            entry.SetDynamicResource(Entry.FontSizeProperty, "FontSizeMedium");
            // Entry.Text binds two-way by default, so edits flow back to the named path.
            entry.SetBinding(Entry.TextProperty, new Binding(path));
            // Every scaling entry, including the non-numeric unit entry, shares one unfocus
            // handler.
            entry.Unfocused += ScaledValueEntryUncofused;
            return entry;
        }

        private static string Translate(string key)
        {
            // Uses the markup extension outside XAML by passing a null service provider and
            // casting the result to string.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        /// <summary>
        /// Indexing Application resources throws KeyNotFoundException for a missing key, and
        /// callers cast the result directly.
        /// </summary>
        private static object GetStaticResource(string key)
        {
            return Application.Current.Resources[key];
        }
    }
}
