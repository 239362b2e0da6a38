/*
 * Lays out a search bar and two icon labels in one horizontal row. The bar's text and placeholder
 * are bound to this view's properties, and the icons' taps are bound to FilterCommand and
 * SortCommand. Typing updates SearchText through the binding. Each TextChanged from the inner bar
 * is raised again as SearchViewTextChanged, with this view as the sender.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Search bar with a filter and a sort button beside it. SearchText is bound two way and every
    /// change of the text is also raised as SearchViewTextChanged.
    /// </summary>
    public class SearchView : ContentView
    {
        public static readonly BindableProperty SearchTextProperty = BindableProperty.Create(nameof(SearchText), typeof(string), typeof(SearchView), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(SearchView), string.Empty);
        public static readonly BindableProperty FilterCommandProperty = BindableProperty.Create(nameof(FilterCommand), typeof(ICommand), typeof(SearchView), null);
        public static readonly BindableProperty SortCommandProperty = BindableProperty.Create(nameof(SortCommand), typeof(ICommand), typeof(SearchView), null);

        public event EventHandler<TextChangedEventArgs> SearchViewTextChanged;

        public SearchView()
        {
            var searchBar = new SearchBar { HorizontalOptions = LayoutOptions.FillAndExpand };
            // TwoWay is set here as well as on the property, so typing writes back to SearchText
            // and from there to any two-way binding on it.
            searchBar.SetBinding(SearchBar.TextProperty, new Binding(nameof(SearchText), BindingMode.TwoWay, source: this));
            searchBar.SetBinding(SearchBar.PlaceholderProperty, new Binding(nameof(PlaceholderText), source: this));
            // The sender is swapped for this view, so handlers never see the inner SearchBar.
            searchBar.TextChanged += (sender, e) => SearchViewTextChanged?.Invoke(this, e);

            // The icon is a glyph drawn in the font that CreateIconButton takes from the "Onset"
            // resource.
            var filterButton = CreateIconButton("\uE91D", nameof(FilterCommand));
            filterButton.AutomationId = "FilterButton";
            var sortButton = CreateIconButton("\uE94A", nameof(SortCommand));
            sortButton.AutomationId = "SortButton";

            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 5 };
            layout.Children.Add(searchBar);
            layout.Children.Add(filterButton);
            layout.Children.Add(sortButton);
            Content = layout;
        }

        /// <summary>
        /// Label has no Command property, so the tap recognizer carries the command. Because it is
        /// bound to this view by path, a command assigned later still reaches the tap.
        /// </summary>
        private Label CreateIconButton(string glyph, string commandPath)
        {
            var button = new Label { Text = glyph, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(5, 0) };
            button.SetDynamicResource(Label.FontFamilyProperty, "Onset");
            // Colour and size come from dynamic resources and follow changes to them.
            button.SetDynamicResource(Label.TextColorProperty, "IconColor");
            button.SetDynamicResource(Label.FontSizeProperty, "FontSizeIconMedium");
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: this));
            button.GestureRecognizers.Add(tap);
            return button;
        }

        public string SearchText { get => (string)GetValue(SearchTextProperty); set => SetValue(SearchTextProperty, value); }
        public string PlaceholderText { get => (string)GetValue(PlaceholderTextProperty); set => SetValue(PlaceholderTextProperty, value); }
        public ICommand FilterCommand { get => (ICommand)GetValue(FilterCommandProperty); set => SetValue(FilterCommandProperty, value); }
        public ICommand SortCommand { get => (ICommand)GetValue(SortCommandProperty); set => SetValue(SortCommandProperty, value); }
    }
}
