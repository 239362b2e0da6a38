/*
 * Shows a list of OnsetOptionModel rows whose row layout is built in code, and exposes bindable
 * properties for the item source, single and multiple selection, and a swipe direction. Setting
 * SelectedItem replaces SelectedItems with a one-item list and then invokes the
 * OnSelectedItemChanged callback, so single selection drives the multi-selection list. Each row
 * binds its views to the row model and sends click, long-press and delete taps to commands bound
 * from this control, with the row model as parameter. Resources are looked up on the control first
 * and then on the application, and per-platform sizes come from a switch on the runtime platform.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NordeTor.BL;
using NordeTor.UI.Effects;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionSelectControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<OnsetOptionModel>), typeof(OptionSelectControl));
        /// <summary>
        /// The defaultValueCreator gives each control its own empty list, so SelectedItems reads as
        /// an empty list rather than null before anything is set, and instances never share one
        /// default list.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(nameof(SelectedItems), typeof(IList<OnsetOptionModel>),
            typeof(OptionSelectControl), null, propertyChanged: OnSelectedItemsChanged, defaultValueCreator: b => new List<OnsetOptionModel>());
        /// <summary>
        /// Every change runs OnSelectedItemPropertyChanged, which copies the new item into
        /// SelectedItems.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(OnsetOptionModel),
           typeof(OptionSelectControl), null, propertyChanged: OnSelectedItemPropertyChanged);
        /// <summary>
        /// Defaults to Right; this bindable value, not the private field below, is what swipe-start
        /// subscribers receive.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SwipeMode), typeof(OptionSelectControl), SwipeMode.Right);

        /// <summary>
        /// The new modifier hides the inherited PropertyChanging event, so handlers added through
        /// an OptionSelectControl reference attach to this event, not the base one.
        /// </summary>
        public new event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Called with no arguments after every SelectedItem change, once SelectedItems has been
        /// updated.
        /// </summary>
        public Action OnSelectedItemChanged { get; set; }
        public delegate void GestureHandler(SwipeMode mode);
        public event GestureHandler OnGestureEvent;
        private SwipeMode selectionMode = SwipeMode.Right;

        public OptionSelectControl()
        {
            // Must run before the next lines, because it creates the named optionSelectlist field
            // they use.
            InitializeComponent();
            // The template is a factory, so each row built by the list gets fresh views.
            optionSelectlist.ItemTemplate = CreateOptionTemplate();
            optionSelectlist.AddGestureRecognizer(":pan");
            optionSelectlist.AddGestureRecognizer(":swipe");
            optionSelectlist.AddGestureRecognizer(":pinch");
            optionSelectlist.AddGestureRecognizer(":longpress");
            selectionMode = SwipeMode.Right;

        }

        /// <summary>
        /// Get or set ItemSource which is used to populate items to the OptionSelectControl.
        /// </summary>
        public IEnumerable<OnsetOptionModel> ItemsSource
        {
            get { return (IEnumerable<OnsetOptionModel>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Get or set SelectedItems which allows to select multiple items at a time.
        /// </summary>
        public IList<OnsetOptionModel> SelectedItems
        {
            get { return (IList<OnsetOptionModel>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }
        /// <summary>
        /// Get or set SelectedItem which allows to select an item.
        /// </summary>
        public OnsetOptionModel SelectedItem
        {
            get { return (OnsetOptionModel)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// Get or set SelectionMode which allows to Pan/Swipe "Left/Right".
        /// </summary>
        public SwipeMode SelectionMode
        {
            get { return (SwipeMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }

        }

        //---------------Swipe/Pan Methods ----------------

        private void OptionSelect_SwipeStarted(object sender, EventArgs e)
        {
            Debug.WriteLine("On Swipe Start");
            // Subscribers receive the SelectionMode bindable property.
            OnGestureEvent?.Invoke(SelectionMode);
        }

        /// <summary>
        /// Only writes a debug line; no event is raised at swipe end.
        /// </summary>
        private void OptionSelect_SwipeEnded(object sender, EventArgs e)
        {
            Debug.WriteLine("On Swipe End");
        }

        /// <summary>SelectedItemsProperty Changed property call back </summary>

        private static void OnSelectedItemsChanged(BindableObject obj, object oldValue, object newValue)
        {
            // The callback is static and shared by all instances, so the instance is recovered
            // from obj, and a bindable of another type returns early.
            OptionSelectControl multipleSelection = obj as OptionSelectControl;
            if (multipleSelection == null)
                return;
        }

        ///<summary>SelectedItemProperty Changed property call back</summary>
        private static void OnSelectedItemPropertyChanged(BindableObject obj, object oldValue, object newValue)
        {
            // Same recovery as above; only OptionSelectControl instances go on to sync
            // SelectedItems.
            OptionSelectControl multipleSelection = obj as OptionSelectControl;
            if (multipleSelection == null)
                return;

            // A null SelectedItem leaves SelectedItems as it was: after selecting A it holds [A],
            // and clearing SelectedItem keeps [A].
            if (multipleSelection.SelectedItem != null)
            {
                // A new list is assigned instead of editing the old one, so SelectedItems fires
                // its own change and earlier contents are dropped, e.g. [A, B] becomes [C] when C
                // is selected.
                multipleSelection.SelectedItems = new List<OnsetOptionModel>() { multipleSelection.SelectedItem };
            }
            // Runs on every change, including a change to null.
            if (multipleSelection.OnSelectedItemChanged != null)
                multipleSelection.OnSelectedItemChanged();
        }

        //-------------- Option Row Template ------------------

        private DataTemplate CreateOptionTemplate()
        {
            // The delegate runs once for each row view created, so the resource lookup and every
            // child view below are made per row.
            return new DataTemplate(() =>
            {
                // If "Inverter" is in neither dictionary, the as cast gives null and the bindings
                // that use it run without a converter.
                var inverter = FindResource("Inverter") as IValueConverter;

                var cell = new ViewCell();
                // AutomationId and the accessible name are both "Container" plus OptionKey, e.g.
                // OptionKey "Fast" gives "ContainerFast".
                cell.SetBinding(Element.AutomationIdProperty, new Binding("OptionKey", stringFormat: "Container{0:S}"));
                AutomationProperties.SetIsInAccessibleTree(cell, true);
                cell.SetBinding(AutomationProperties.NameProperty, new Binding("OptionKey", stringFormat: "Container{0:S}"));
                // Each new cell subscribes ViewCell_BindingContextChanged, which runs whenever the
                // cell's row model changes.
                cell.BindingContextChanged += ViewCell_BindingContextChanged;

                var grid = new Grid
                {
                    Padding = new Thickness(8, 8, 5, 8),
                    ColumnSpacing = 0,
                    RowSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The commands come from this control (source: this), while each parameter binds
                // to "." (the row model itself), so a command learns which option was touched.
                grid.SetBinding(LongPressEffect.ClickCommandProperty, new Binding("Clicked", source: this));
                grid.SetBinding(LongPressEffect.ClickCommandParameterProperty, new Binding("."));
                grid.SetBinding(LongPressEffect.LongPressCommandProperty, new Binding("LongPressed", source: this));
                grid.SetBinding(LongPressEffect.LongPressCommandParameterProperty, new Binding("."));
                // Rows never request less than the list's RowHeight.
                grid.SetBinding(VisualElement.MinimumHeightRequestProperty, new Binding("RowHeight", source: optionSelectlist));
                grid.Effects.Add(new LongPressEffect());
                // Row 0 holds the option text and row 1 the description; column 0 takes the free
                // width and column 1 the trailing marker. The radio, tick box and delete icon all
                // sit in column 1 across both rows, and their visibility bindings decide which one
                // shows.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // Option text
                var optionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(optionLabel, 0);
                Grid.SetColumn(optionLabel, 0);
                // Gives the text label the AutomationId "Label" plus OptionKey, e.g. "LabelFast".
                optionLabel.SetBinding(Element.AutomationIdProperty, new Binding("OptionKey", stringFormat: "Label{0:S}"));
                // A dynamic resource keeps the font size in step if the "FontSizeLarge" resource
                // is replaced later.
                optionLabel.SetDynamicResource(Label.FontSizeProperty, "FontSizeLarge");
                optionLabel.SetBinding(Label.TextProperty, new Binding("Option"));
                optionLabel.SetDynamicResource(Label.TextColorProperty, "ColorValueText");
                grid.Children.Add(optionLabel);

                // Radio mark for exclusive options
                var radioStack = new StackLayout
                {
                    Padding = new Thickness(0),
                    InputTransparent = true,
                    Spacing = 0,
                    Margin = PlatformValue(new Thickness(0), new Thickness(0), new Thickness(0), new Thickness(0, 0, 15, 0))
                };
                // The margin set above is zero on Android, iOS and UWP, 15 on the right on macOS,
                // and default(Thickness), also zero, on any other platform. Spanning both rows
                // centres the mark against text and description together.
                Grid.SetRow(radioStack, 0);
                Grid.SetRowSpan(radioStack, 2);
                Grid.SetColumn(radioStack, 1);
                // Shown only for exclusive options; the tick box stack binds the same flag through
                // the inverter.
                radioStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExclusive", BindingMode.OneWay));

                var radioButton = new TelnotroRadioButton
                {
                    HeightRequest = 25,
                    WidthRequest = 26,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                radioButton.SetBinding(Element.AutomationIdProperty, new Binding("OptionKey"));
                radioButton.SetDynamicResource(TelnotroRadioButton.CheckedColorProperty, "SwitchCheckedColor");
                radioButton.SetDynamicResource(TelnotroRadioButton.UnCheckedColorProperty, "SwitchUnCheckedColor");
                // Because the stack is InputTransparent, taps fall through to the grid's click
                // command; the two-way binding carries IsCheckVisible into the button and writes
                // back any change the button makes.
                radioButton.SetBinding(TelnotroRadioButton.IsCheckedProperty, new Binding("IsCheckVisible", BindingMode.TwoWay));
                // Hidden while the row's context menu is open, when the delete icon takes the same
                // cell.
                radioButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsContextMenuOpen", converter: inverter));
                radioButton.SetValue(TelnotroRadioButton.SizeProperty, PlatformValue(4, 4, 4, 4));
                // Stroke width is 5 on Android, 3 on iOS, 2 on UWP, 4 on macOS, and 0 elsewhere
                // through default(double).
                radioButton.SetValue(TelnotroRadioButton.StrokeWidthProperty, PlatformValue(5d, 3d, 2d, 4d));
                radioStack.Children.Add(radioButton);
                grid.Children.Add(radioStack);

                // Tick box for non-exclusive options
                var checkStack = new StackLayout
                {
                    Margin = new Thickness(0, 0, 3, 0),
                    Padding = new Thickness(0),
                    InputTransparent = true,
                    Spacing = 0
                };
                Grid.SetRow(checkStack, 0);
                Grid.SetRowSpan(checkStack, 2);
                Grid.SetColumn(checkStack, 1);
                // Shown for non-exclusive options, the counterpart of the radio stack.
                checkStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsExclusive", converter: inverter));

                var checkBox = new CheckBox
                {
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    InputTransparent = true,
                    WidthRequest = 25,
                    HeightRequest = PlatformValue(25d, 25d, 28d, 28d)
                };
                checkBox.SetBinding(Element.AutomationIdProperty, new Binding("OptionKey"));
                checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsCheckVisible", BindingMode.TwoWay));
                checkBox.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsContextMenuOpen", converter: inverter));
                checkBox.SetDynamicResource(CheckBox.ColorProperty, "CheckedColor");
                checkStack.Children.Add(checkBox);
                grid.Children.Add(checkStack);

                // Delete icon shown while the context menu is open
                var deleteLabel = new Label
                {
                    Style = FindResource("DeleteButton") as Style,
                    Text = "\uE914",
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(deleteLabel, 0);
                Grid.SetRowSpan(deleteLabel, 2);
                Grid.SetColumn(deleteLabel, 1);
                // Visible only while IsContextMenuOpen is true, the opposite of the radio and tick
                // box bindings.
                deleteLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsContextMenuOpen"));
                var deleteTap = new TapGestureRecognizer();
                // The tap command comes from this control's ItemDeletedInternal, with the row
                // model as parameter.
                deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ItemDeletedInternal", source: this));
                deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                deleteLabel.GestureRecognizers.Add(deleteTap);
                grid.Children.Add(deleteLabel);

                // Option description
                var descriptionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumn(descriptionLabel, 0);
                descriptionLabel.SetDynamicResource(Label.FontSizeProperty, "FontSizeSmall");
                // When IsDescriptionVisible is false, the hidden label leaves the auto-sized
                // second row without height.
                descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDescriptionVisible"));
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("OptionDescription"));
                descriptionLabel.SetDynamicResource(Label.TextColorProperty, "OptionDescriptionColor");
                grid.Children.Add(descriptionLabel);

                // The grid becomes the cell's view, and the returned cell is one row of the list.
                cell.View = grid;
                return cell;
            });
        }

        /// <summary>
        /// First match wins, so a key on the control overrides the same key in the application;
        /// null is returned when neither dictionary has it.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The null-conditional guards the case where Application.Current is not set, falling
            // through to null.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// Chooses one of four values by Device.RuntimePlatform, e.g. PlatformValue(5d, 3d, 2d, 4d)
        /// returns 2 on UWP.
        /// </summary>
        private static T PlatformValue<T>(T android, T ios, T uwp, T mac)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.iOS:
                    return ios;
                case Device.UWP:
                    return uwp;
                case Device.macOS:
                    return mac;
                default:
                    // Any other platform gets default(T): 0 for numbers and a zero Thickness for
                    // margins.
                    return default(T);
            }
        }
    }
}
