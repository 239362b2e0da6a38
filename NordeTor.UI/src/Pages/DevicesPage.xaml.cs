/*
 * Builds the device list page entirely in code: the constructor runs a hand-written
 * InitializeComponent that fills Resources, sets the navigation-bar search and stacks a loader, a
 * device container, a no-devices label, warning panels and a permission prompt in one grid. The
 * page binds each overlay's visibility to its own view-model flag. Both search views send their
 * text changes to the same handler. CreateWarningHeader, PlatformPadding and Translate are static
 * helpers used while building.
 */
using NordeTor.BL;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Converters;
using NordeTor.UI.MarkupExtensions;
using NordeTor.UI.Themes;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>
    /// Device page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesPage : ContentPage
    {
        /// <summary>
        /// Holds this page so the warnings scroll view can bind its HeightRequest to the page's own
        /// HeightRequest.
        /// </summary>
        private DevicesPage RootDevicesPage;
        /// <summary>
        /// Created hidden; nothing in InitializeComponent makes it visible.
        /// </summary>
        private StackLayout macOSSearchView;
        /// <summary>
        /// Shares the ShouldShowDevicesList flag with the ListViewTemplate resource, so both show
        /// or hide together.
        /// </summary>
        private ContentView DeviceContentContainer;

        /// <summary>
        /// Initializes an instance of the <see cref="DevicesPage" /> class.
        /// </summary>
        public DevicesPage()
        {
            // The fields above stay null until this call builds the page.
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the page in code; the views stored under Resources are kept there only, and the
        /// content view itself is never filled here.
        /// </summary>
        private void InitializeComponent()
        {
            RootDevicesPage = this;
            if (StyleId == null) StyleId = "RootDevicesPage";

            var inverter = new NegateBooleanConverter();
            var templateSelector = new ThemeBaseDataTemplateSelector();

            // Resource: plain list view
            var footerLabel = new Label();
            footerLabel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "IsFooterVisible");
            footerLabel.SetBinding(Label.TextProperty, "FooterDeviceCount");

            var footerLayout = new StackLayout { Margin = new Thickness(5) };
            footerLayout.Children.Add(footerLabel);

            var listView = new TelnotroListView
            {
                HasUnevenRows = true,
                ItemTemplate = templateSelector,
                SelectionMode = ListViewSelectionMode.None,
                SeparatorVisibility = SeparatorVisibility.None,
                VerticalScrollBarVisibility = ScrollBarVisibility.Default,
                Footer = footerLayout,
            };
            listView.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShouldShowDevicesList");
            listView.SetBinding(Xamarin.Forms.ListView.ItemsSourceProperty, "FilteredDevices");

            // Resource: collection view
            var collectionView = new CollectionView
            {
                Margin = new Thickness(10, 0),
                ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    HorizontalItemSpacing = 10,
                    VerticalItemSpacing = 10,
                },
                ItemTemplate = new DataTemplate(LoadDataTemplate),
            };
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("FilteredDevices", BindingMode.OneWay));

            // Resource: single column list
            var iosListView = new Syncfusion.ListView.XForms.SfListView
            {
                ItemSize = 140,
                ItemTemplate = templateSelector,
                LayoutManager = new Syncfusion.ListView.XForms.GridLayout { SpanCount = 1 },
            };
            iosListView.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "FilteredDevices");

            // Resource: four column grid
            var syncfusionListView = new Syncfusion.ListView.XForms.SfListView
            {
                ItemSize = 130,
                ItemTemplate = templateSelector,
                LayoutManager = new Syncfusion.ListView.XForms.GridLayout { SpanCount = 4 },
            };
            syncfusionListView.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "FilteredDevices");

            Resources = new ResourceDictionary
            {
                { "Inverter", inverter },
                { "ThemeBaseTemplateSelector", templateSelector },
                { "ListViewTemplate", listView },
                { "CollectionViewTemplate", collectionView },
                { "iosListView", iosListView },
                { "syncfusionListView", syncfusionListView },
            };

            Padding = new Thickness(0);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.HideNavigationBarSeparatorProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.PrefersLargeTitlesProperty, true);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
            SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "BackgroundColor2");

            // Navigation bar search
            var searchView = new SearchView { AutomationId = "DeviceSearchBar" };
            searchView.SetBinding(SearchView.FilterCommandProperty, "OnFilterTappedCommand");
            searchView.SetBinding(SearchView.SearchTextProperty, "SearchText");
            searchView.SetBinding(SearchView.PlaceholderTextProperty, "PlaceHolderText");
            searchView.SearchViewTextChanged += OnSearchTextChange;
            searchView.SetBinding(SearchView.SortCommandProperty, "OrderByTappedCommand");

            var titleView = new StackLayout { Padding = new Thickness(0) };
            titleView.Children.Add(searchView);
            Xamarin.Forms.NavigationPage.SetTitleView(this, titleView);

            // Page content
            var rootLayout = new StackLayout { Spacing = 0 };
            rootLayout.SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "BackgroundColor2");

            macOSSearchView = new StackLayout
            {
                Spacing = 0,
                HeightRequest = 60,
                Opacity = 0.95,
                IsVisible = false,
            };
            if (macOSSearchView.StyleId == null) macOSSearchView.StyleId = "macOSSearchView";
            macOSSearchView.SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "Primary");

            var macSearchView = new SearchView
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            macSearchView.SetBinding(SearchView.FilterCommandProperty, "OnFilterTappedCommand");
            macSearchView.SetBinding(SearchView.SearchTextProperty, "SearchText");
            macSearchView.SearchViewTextChanged += OnSearchTextChange;
            macSearchView.SetBinding(SearchView.SortCommandProperty, "OrderByTappedCommand");
            macOSSearchView.Children.Add(macSearchView);
            rootLayout.Children.Add(macOSSearchView);

            var contentGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            contentGrid.SetDynamicResource(Xamarin.Forms.VisualElement.BackgroundColorProperty, "BackgroundColor2");

            var pulseLoader = new TelnotroPulseLoader
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            pulseLoader.SetBinding(TelnotroPulseLoader.IsAnimatingProperty, "IsScanning");
            pulseLoader.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "IsScanning");
            pulseLoader.SetValue(TelnotroPulseLoader.LoadingCircleHeightRequestProperty, 300d);
            pulseLoader.SetValue(TelnotroPulseLoader.LoadingCircleWidthRequestProperty, 300d);
            pulseLoader.SetBinding(TelnotroPulseLoader.LoadingMessageProperty, "LoadingMessage");
            contentGrid.Children.Add(pulseLoader);

            DeviceContentContainer = new ContentView();
            if (DeviceContentContainer.StyleId == null) DeviceContentContainer.StyleId = "DeviceContentContainer";
            DeviceContentContainer.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShouldShowDevicesList");
            contentGrid.Children.Add(DeviceContentContainer);

            var noDevicesLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            noDevicesLabel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShowNoDeviceFoundMessage");
            noDevicesLabel.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "LableInformationStyle");
            noDevicesLabel.SetBinding(Label.TextProperty, "NoDevicesFoundMessage");
            contentGrid.Children.Add(noDevicesLabel);

            // Location disabled message
            var locationPanel = new StackLayout
            {
                Padding = PlatformPadding(new Thickness(10, 0), "Android", "iOS"),
            };
            locationPanel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShouldShowLocationDisbledMessage");

            var locationHeader = CreateWarningHeader("TitleEnableLocation");
            locationHeader.HorizontalOptions = LayoutOptions.CenterAndExpand;
            locationPanel.Children.Add(locationHeader);

            var locationMessage = new Label();
            locationMessage.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "LableInformationStyle");
            locationMessage.Text = Translate("MessageEnableLocationService");
            locationPanel.Children.Add(locationMessage);

            var openSettingsButton = new Button { Margin = new Thickness(0, 10) };
            openSettingsButton.SetBinding(Button.CommandProperty, "OpenLocationSettingsCommand");
            openSettingsButton.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "ActionButtonStyle");
            openSettingsButton.Text = Translate("ButtonOpenSettings");
            locationPanel.Children.Add(openSettingsButton);

            // Bluetooth disabled message
            var bluetoothPanel = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Padding = PlatformPadding(new Thickness(10, 0), "Android", "iOS"),
            };
            bluetoothPanel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShouldShowBluetoothDisbledMessage");

            bluetoothPanel.Children.Add(CreateWarningHeader("ButtonEnableBluetooth"));

            var bluetoothMessage = new Label();
            bluetoothMessage.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "LableInformationStyle");
            bluetoothMessage.Text = Translate("MessageBluetoothIsOff");
            bluetoothPanel.Children.Add(bluetoothMessage);

            var enableBluetoothButton = new Button
            {
                Margin = new Thickness(0, 10),
                AutomationId = "EnableBluetoothButton",
            };
            enableBluetoothButton.SetBinding(Button.CommandProperty, "EnableBluetoothCommand");
            enableBluetoothButton.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "ActionButtonStyle");
            enableBluetoothButton.Text = Translate("ButtonEnableBluetooth");
            bluetoothPanel.Children.Add(enableBluetoothButton);

            var warningsGrid = new Grid();
            warningsGrid.Children.Add(locationPanel);
            warningsGrid.Children.Add(bluetoothPanel);

            var warningsScrollView = new Xamarin.Forms.ScrollView
            {
                Padding = new Thickness(40),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Content = warningsGrid,
            };
            warningsScrollView.SetBinding(Xamarin.Forms.VisualElement.HeightRequestProperty, new Binding("HeightRequest", source: RootDevicesPage));
            warningsScrollView.Padding = PlatformPadding(new Thickness(0), "UWP", "macOS");
            contentGrid.Children.Add(warningsScrollView);

            // Permission request
            var grantPermissionView = new GrantPermissionView { VerticalOptions = LayoutOptions.Center };
            grantPermissionView.SetBinding(GrantPermissionView.GrantPermissionCommandProperty, "GrantPermissionCommand");
            grantPermissionView.SetBinding(GrantPermissionView.GrantPermissionMessageProperty, "GrantLocationPermissionsMessage");
            grantPermissionView.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Binding("IsPermissionGiven", converter: inverter));
            grantPermissionView.SetBinding(GrantPermissionView.OpenPermissionsCommandProperty, "OpenLocationPermissionsSettingsCommand");
            grantPermissionView.SetBinding(GrantPermissionView.RationaleMessageProperty, "RationaleLocationPermissionsMessage");
            grantPermissionView.SetBinding(GrantPermissionView.ShowRationaleProperty, "ShowLocationPermissionRationale");

            var permissionScrollView = new Xamarin.Forms.ScrollView
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Content = grantPermissionView,
            };
            permissionScrollView.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, "ShouldShowGrantPermissionMessage");
            contentGrid.Children.Add(permissionScrollView);

            rootLayout.Children.Add(contentGrid);
            Content = rootLayout;
        }

        /// <summary>
        /// Builds a two-row header: a warning icon glyph in row 0 and the translated title in row
        /// 1.
        /// </summary>
        private static Grid CreateWarningHeader(string titleKey)
        {
            var header = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                },
            };

            // No row is set, so the icon takes row 0.
            var icon = new Label { HorizontalTextAlignment = TextAlignment.Center };
            icon.SetDynamicResource(Label.FontSizeProperty, "FontSizeIconLarge");
            // Throws if the application resources lack "WarningIconStyle", since the lookup uses
            // the indexer.
            icon.Style = (Style)Xamarin.Forms.Application.Current.Resources["WarningIconStyle"];
            icon.Text = "\uE950";
            header.Children.Add(icon);

            var title = new Label
            {
                Margin = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // Without this the title would overlap the icon in row 0.
            Grid.SetRow(title, 1);
            title.SetDynamicResource(Label.FontSizeProperty, "FontSizeSectionHeader");
            title.SetDynamicResource(Xamarin.Forms.VisualElement.StyleProperty, "LabelConfigurationCellTitle");
            title.Text = Translate(titleKey);
            header.Children.Add(title);

            return header;
        }

        /// <summary>
        /// Returns the value only when the current runtime platform is among the names given,
        /// otherwise a zero thickness; for example, (10, 0) on "Android" but 0 on "UWP".
        /// </summary>
        private static Thickness PlatformPadding(Thickness value, params string[] platforms)
        {
            // Array.IndexOf compares strings by exact, case-sensitive equality, so "android" would
            // not match "Android".
            return Array.IndexOf(platforms, Xamarin.Forms.Device.RuntimePlatform) >= 0 ? value : default(Thickness);
        }

        /// <summary>
        /// Resolves a translation key in code by calling TranslateExtension directly; ProvideValue
        /// gets a null service provider, so the extension must work without one.
        /// </summary>
        private static string Translate(string key)
        {
            // A null result passes the cast; a non-string result throws InvalidCastException.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
