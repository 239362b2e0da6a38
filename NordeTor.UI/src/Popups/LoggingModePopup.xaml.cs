/*
 * Mirrors a bindable collection of IAlarmConfiguration items into the SensorListView layout,
 * creating one view per item from ItemTemplate and keeping a dictionary from item to view so a
 * removal can find the matching child. When ItemSource is replaced, the static callback unhooks
 * the old collection and removes its views, then adds views for the new items and subscribes to
 * its CollectionChanged. Later collection changes go through the instance handler. Every layout
 * and dictionary change is queued to the main thread, so it happens after the caller returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoggingModePopup : BasePopupPage
    {
        #region Properties
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(LoggingModePopup), null,
            BindingMode.OneWay
        );

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// The default collection object is created once, when the property is registered.
        /// Assigning a new collection runs OnSearchListChanged, which rebuilds the views.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create(
                "ItemSource",
                typeof(ObservableCollection<IAlarmConfiguration>),
                typeof(ObservableCollection<IAlarmConfiguration>),
                defaultValue: new ObservableCollection<IAlarmConfiguration>(),
                BindingMode.TwoWay,
                propertyChanged: OnSearchListChanged
            );

        /// <summary>
        /// The searchable list property.
        /// </summary>
        public ObservableCollection<IAlarmConfiguration> ItemSource
        {
            get => (ObservableCollection<IAlarmConfiguration>)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(
            nameof(SelectedItem),
            typeof(IAlarmConfiguration),
            typeof(LoggingModePopup),
            default(IAlarmConfiguration),
            BindingMode.OneWay
        );

        /// <summary>
        /// The selected object from the list.
        /// </summary>
        public IAlarmConfiguration SelectedItem
        {
            get => (IAlarmConfiguration)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly BindableProperty SelectedItemChangedProperty =
            BindableProperty.Create(
                nameof(SelectedItemChanged),
                typeof(EventHandler<SelectedItemChangedEventArgs>),
                typeof(LoggingModePopup),
                default(EventHandler<SelectedItemChangedEventArgs>),
                BindingMode.OneWay
            );

        public EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged
        {
            get => (EventHandler<SelectedItemChangedEventArgs>)GetValue(SelectedItemChangedProperty);
            set => SetValue(SelectedItemChangedProperty, value);
        }

        public static readonly BindableProperty SelectedItemCommandProperty =
            BindableProperty.Create(
                nameof(SelectedItemCommand),
                typeof(ICommand),
                typeof(LoggingModePopup),
                null,
                BindingMode.OneWay
            );

        public ICommand SelectedItemCommand
        {
            get => (ICommand)GetValue(SelectedItemCommandProperty);
            set => SetValue(SelectedItemCommandProperty, value);
        }

        /// <summary>
        /// Keys are the items themselves. Adding the same item twice makes Dictionary.Add throw.
        /// The map is only read or changed inside main-thread callbacks.
        /// </summary>
        Dictionary<IAlarmConfiguration, View> _viewMappings = new Dictionary<IAlarmConfiguration, View>();

        public ICommand ItemClicked { get; private set; }

        #endregion Properties

        public LoggingModePopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first, so the XAML elements exist before the view model becomes
        /// their binding source.
        /// </summary>
        public LoggingModePopup(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();
            BindingContext = Vm;
        }

        protected override void OnDisappearing()
        {
            StatsSampling.Unfocus();
            base.OnDisappearing();
        }

        /// <summary>
        /// The old collection is unsubscribed before its views are removed, so its later changes no
        /// longer reach this popup. New views are added before subscribing. When newValue is null,
        /// the popup only tears down and subscribes to nothing.
        /// </summary>
        private static void OnSearchListChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != null)
            {
                (oldValue as ObservableCollection<IAlarmConfiguration>).CollectionChanged -= (bindable as LoggingModePopup).OnSearchListChanged;

                foreach (var item in (IEnumerable<IAlarmConfiguration>)oldValue)
                    (bindable as LoggingModePopup).RemoveSensorItem((bindable as LoggingModePopup).SensorListView, item);
            }

            if (newValue != null)
            {
                foreach (var item in (IEnumerable<IAlarmConfiguration>)newValue)
                    (bindable as LoggingModePopup).AddSensorItem((bindable as LoggingModePopup).SensorListView, item);
                
                (newValue as ObservableCollection<IAlarmConfiguration>).CollectionChanged += (bindable as LoggingModePopup).OnSearchListChanged;
            }
        }

        /// <summary>
        /// Runs only as a CollectionChanged handler; e is dereferenced, so it must not be null. On
        /// a Replace or Move both lists are set and the old view is removed before the new one is
        /// queued. A Reset removes all views and rebuilds them from the collection.
        /// </summary>
        internal void OnSearchListChanged(object sender = null, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e = null)
        {
            // Reset events carry no items, so the views are rebuilt from sender, which must be the
            // collection itself. The clear is queued before the adds, so the rebuilt views are not
            // wiped by it.
            if (e.Action == global::System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    foreach (var view in _viewMappings.Values)
                        SensorListView.Children.Remove(view);
                    _viewMappings.Clear();
                });
                foreach (var item in (IEnumerable<IAlarmConfiguration>)sender)
                    AddSensorItem(SensorListView, item);
                return;
            }

            // For a Replace of item A by B at index 0, OldItems is [A] and NewItems is [B]. A's
            // view is removed, then B's view is appended at the end of the layout, because adds
            // never insert at an index. A Move removes an item's view and re-adds it at the end.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    RemoveSensorItem(SensorListView, item as IAlarmConfiguration);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    AddSensorItem(SensorListView, item as IAlarmConfiguration);
                }
            }
        }

        /// <summary>
        /// ItemTemplate must be set and must produce a StackLayout. Otherwise the as-cast yields
        /// null and setting BindingContext throws inside the queued action. Each view's binding
        /// context is its own item.
        /// </summary>
        public void AddSensorItem(StackLayout layout, IAlarmConfiguration item)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                StackLayout newItem = ItemTemplate.CreateContent() as StackLayout;
                
                newItem.BindingContext = item;
                layout.Children.Add(newItem);
                _viewMappings.Add(item, newItem);
            });
        }

        /// <summary>
        /// SelectedItem becomes null if the parameter is not an IAlarmConfiguration, but the
        /// handler is still invoked with the raw parameter. The handler is read from a bindable
        /// property, not from an event.
        /// </summary>
        private void ItemSelected(object parameter)
        {
            SelectedItem = parameter as IAlarmConfiguration;
            SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs(parameter));
        }
        
        /// <summary>
        /// The indexer throws KeyNotFoundException if the item has no mapped view. Because adds and
        /// removes are queued in call order, an add requested earlier has already run when this
        /// lookup happens.
        /// </summary>
        public void RemoveSensorItem(StackLayout layout, IAlarmConfiguration place)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                layout.Children.Remove(_viewMappings[place]);
                _viewMappings.Remove(place);
            });
        }
    }
}
