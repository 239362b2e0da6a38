/*
 * Builds, in code, a popup listing the bound Options in a ListView or a CollectionView;
 * UseCollectionView from the binding context shows one and, through the negating converter, hides
 * the other. A tap or selection in either list goes to SelectOption, which raises OnSelected and
 * then closes the popup.
 */
using System.Linq;
using NordeTor.BL.Interfaces;
using Onset.Common.BL.Managers;
using Onset.Common.BL.Resx;
using NordeTor.UI.Tools;
using NordeTor.UI.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace NordeTor.UI.Controls.Components
{
    public partial class OptionSelectControl : ContentView
    {
        private OptionSelectControl self;
        private ListView optionSelectlist;
        private Label EmptyMessageView;

        public OptionSelectControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            self = this;
            optionSelectlist = new ListView();
            EmptyMessageView = new Label();

            self.Resources = new ResourceDictionary
            {
                { "Inverter", new Converters.NegateBooleanConverter() }
            };
            self.SetValue(HorizontalOptionsProperty, LayoutOptions.Center);
            self.Style = (Style)Application.Current.Resources["PopupViewStyle"];
            self.SetValue(VerticalOptionsProperty, LayoutOptions.Center);

            optionSelectlist.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            optionSelectlist.SetDynamicResource(BackgroundColorProperty, "BackgroundOptionPopupViewControl");

            optionSelectlist.SetValue(ListView.HasUnevenRowsProperty, true);
            optionSelectlist.SetValue(HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            optionSelectlist.SetBinding(ListView.HorizontalScrollBarVisibilityProperty, new Binding("HorizontalScrollBarVisibility", source: self));
            optionSelectlist.SetBinding(IsVisibleProperty, new Binding("UseCollectionView", converter: this.Resources["Inverter"] as IValueConverter));
            optionSelectlist.ItemTapped += OptionSelectlist_ItemTapped;
            optionSelectlist.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("Options", source: self));
            optionSelectlist.SetValue(ListView.SelectionModeProperty, ListViewSelectionMode.None);

            optionSelectlist.SetDynamicResource(ListView.SeparatorColorProperty, "ColorSectionDivider");
            optionSelectlist.SetValue(ListView.SeparatorVisibilityProperty, SeparatorVisibility.Default);
            optionSelectlist.SetValue(VerticalOptionsProperty, LayoutOptions.Fill);
            optionSelectlist.SetBinding(ListView.VerticalScrollBarVisibilityProperty, new Binding("VerticalScrollBarVisibility", source: self));

            var behavior = new Behaviors.ListViewAutoSizeBehavior();

            // Attach behavior to the listview
            optionSelectlist.Behaviors.Add(behavior);

            optionSelectlist.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) },
                    }
                };
                var action = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                };
                var icon = new IconView()
                {
                    Style = (Style)Application.Current.Resources["IconView-Check"],
                    VerticalOptions = LayoutOptions.Center,
                };
                icon.SetBinding(IsVisibleProperty, new Binding("IsSelected", mode: BindingMode.OneWay));
                action.SetDynamicResource(Label.TextColorProperty, "RadioColor");
                action.SetBinding(Label.TextProperty, new Binding("Title"));
                icon.SetDynamicResource(IconView.TextColorProperty, "PrimaryColor");
                grid.Children.Add(action);
                grid.Children.Add(icon, 1, 0);
                var view = new ViewCell
                {
                    View = grid
                };
                return view;
            });

            var footer = new StackLayout()
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 20,
            };
            optionSelectlist.Footer = footer;


            var parent = new Grid()
            {
                Children = { optionSelectlist }
            };

            var collectionView = new CollectionView();
            collectionView.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            collectionView.SetDynamicResource(BackgroundColorProperty, "BackgroundOptionPopupViewControl");
            collectionView.SetValue(HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            collectionView.SetBinding(ItemsView.HorizontalScrollBarVisibilityProperty, new Binding("HorizontalScrollBarVisibility", source: self));
            collectionView.SetBinding(VisualElement.IsVisibleProperty, new Binding("UseCollectionView"));
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Options", source: self));
            collectionView.SelectionChanged += CollectionView_SelectionChanged;
            collectionView.SelectionMode = SelectionMode.Single;
            collectionView.SetValue(VerticalOptionsProperty, LayoutOptions.Fill);
            collectionView.SetBinding(ItemsView.VerticalScrollBarVisibilityProperty, new Binding("VerticalScrollBarVisibility", source: self));

            collectionView.ItemTemplate = new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) },
            }
                };
                var action = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                };
                var icon = new IconView()
                {
                    Style = (Style)Application.Current.Resources["IconView-Check"],
                    VerticalOptions = LayoutOptions.Center,
                };
                icon.SetBinding(IsVisibleProperty, new Binding("IsSelected", mode: BindingMode.OneWay));
                action.SetDynamicResource(Label.TextColorProperty, "RadioColor");
                action.SetBinding(Label.TextProperty, new Binding("Title"));
                icon.SetDynamicResource(IconView.TextColorProperty, "PrimaryColor");
                grid.Children.Add(action);
                grid.Children.Add(icon, 1, 0);

                return grid;
            });

            var footerCollectionView = new StackLayout()
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 20,
            };
            collectionView.SetValue(CollectionView.FooterProperty, footerCollectionView);

            // Add the collectionview to the grid
            parent.Children.Add(collectionView);
            var stackParent = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            EmptyMessageView.HorizontalOptions = LayoutOptions.Center;
            EmptyMessageView.HorizontalTextAlignment = TextAlignment.Center;
            EmptyMessageView.SetBinding(Label.TextProperty, new Binding("EmptyMessage", source: self));
            EmptyMessageView.VerticalOptions = LayoutOptions.Center;
            stackParent.Children.Add(EmptyMessageView);
            parent.Children.Add(stackParent);

            Content = parent;
        }

        private void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection yields null, so nothing is raised.
            if (e.CurrentSelection.FirstOrDefault() is TransferOptionSelectCell selected)
                SelectOption(selected.Value, selected.Title, selected.Id);
        }

        private void OptionSelectlist_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is TransferOptionSelectCell selected)
                SelectOption(selected.Value, selected.Title, selected.Id);
        }

        public void SelectOption(string value, string title, int id)
        {
            // Handlers run before the popup is popped.
            OnSelected?.Invoke(this, new TransferOptionSelectedEventArgs(value, title, id));

            HidePopup();
        }

        public void HidePopup()
        {
            Navigation.PopPopupAsync();
        }
    }
}
