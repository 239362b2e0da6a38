/*
 * Renders IAlarmConfiguration items into the SensorListView StackLayout by instantiating
 * ItemTemplate once per item, and keeps that layout in step with the bound ItemSource. Replacing
 * ItemSource runs the static property-changed callback, which tears down the old collection's
 * views and subscription and builds views for the new one. After that, CollectionChanged events on
 * the collection drive the instance handler. Every add and remove is posted to the main thread,
 * and _viewMappings records which view belongs to which item so a later removal or reset can find
 * it. ItemTemplate must be set before items arrive.
 */
using System;
using System.Collections.Generic;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.Controls.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class LoggingModeView : ContentView
    {
        //Private Fields
        private EventHandler<SelectedItemChangedEventArgs> _selectedItemChanged;

        //Bindable Properties
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate),
                typeof(LoggingModeView), null,
                BindingMode.OneWay);

        //Bindable Properties
        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create("ItemSource", typeof(ObservableCollection<IAlarmConfiguration>), typeof(ObservableCollection<IAlarmConfiguration>), new ObservableCollection<IAlarmConfiguration>(), BindingMode.TwoWay, null, OnSearchListChanged);

        public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(
            nameof(SelectedItem),
            typeof(IAlarmConfiguration),
            typeof(LoggingModeView),
            null,
            BindingMode.OneWay);

        public static readonly BindableProperty SelectedItemChangedProperty =
           BindableProperty.Create(
                nameof(SelectedItemChanged),
                typeof(EventHandler<SelectedItemChangedEventArgs>),
                typeof(LoggingModeView),
                null,
                BindingMode.OneWay);

        public static readonly BindableProperty SelectedItemCommandProperty =
            BindableProperty.Create(
                nameof(SelectedItemCommand),
                typeof(ICommand),
                typeof(LoggingModePopup));

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged
        {
            get { return (EventHandler<SelectedItemChangedEventArgs>)GetValue(SelectedItemChangedProperty); }
            set { SetValue(SelectedItemChangedProperty, value); }
        }

        public IAlarmConfiguration SelectedItem
        {
            get { return (IAlarmConfiguration)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public ICommand SelectedItemCommand
        {
            get { return (ICommand)GetValue(SelectedItemCommandProperty); }
            set { SetValue(SelectedItemCommandProperty, value); }
        }

        public ObservableCollection<IAlarmConfiguration> ItemSource
        {
            get
            {
                return (ObservableCollection<IAlarmConfiguration>)GetValue(ItemSourceProperty);
            }
            set
            {
                SetValue(ItemSourceProperty, value);
            }
        }

        /// <summary>
        /// Runs when ItemSource is replaced. It unsubscribes from the old collection and removes
        /// the view of every item in it, then adds a view for each item already in the new
        /// collection before subscribing, so later changes arrive only as CollectionChanged events.
        /// </summary>
        private static void OnSearchListChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != null)
            {
                (oldValue as ObservableCollection<IAlarmConfiguration>).CollectionChanged -= (bindable as LoggingModeView).OnSearchListChanged;

                foreach (var search in oldValue as ObservableCollection<IAlarmConfiguration>)
                {
                    (bindable as LoggingModeView).RemoveSensorItem((bindable as LoggingModeView).SensorListView, search);
                }
            }

            if (newValue != null)
            {
                foreach (var search in newValue as ObservableCollection<IAlarmConfiguration>)
                {
                    (bindable as LoggingModeView).AddSensorItem((bindable as LoggingModeView).SensorListView, search);
                }
                (newValue as ObservableCollection<IAlarmConfiguration>).CollectionChanged += (bindable as LoggingModeView).OnSearchListChanged;
            }
        }

        /// <summary>
        /// Applies incremental changes, removing before adding. A Reset notification carries neither
        /// NewItems nor OldItems, so all views are removed and rebuilt from the collection.
        /// </summary>
        internal void OnSearchListChanged(object sender = null, NotifyCollectionChangedEventArgs e = null)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                var layout = SensorListView;
                // The clearing is queued on the main thread before the adds below queue theirs, so
                // views for the current items are added after the old ones are removed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    foreach (var view in _viewMappings.Values)
                    {
                        layout.Children.Remove(view);
                    }
                    // Clearing the map is required: without it, re-adding the same items after a
                    // reset would collide in Dictionary.Add.
                    _viewMappings.Clear();
                });
                if (sender is ObservableCollection<IAlarmConfiguration> current)
                {
                    foreach (var search in current)
                    {
                        AddSensorItem(layout, search);
                    }
                }
                return;
            }
            // Removals are queued before additions, so an item reported in both OldItems and
            // NewItems frees its map entry before it is added again.
            if (e.OldItems != null)
            {
                foreach (var search in e.OldItems)
                {
                    RemoveSensorItem(SensorListView, search as IAlarmConfiguration);
                }
            }
            if (e.NewItems != null)
            {
                foreach (var search in e.NewItems)
                {
                    AddSensorItem(SensorListView, search as IAlarmConfiguration);
                }
            }
        }

        /// <summary>
        /// Builds the item's view from ItemTemplate on the main thread. The template's root must be
        /// a StackLayout, because the cast yields null otherwise and setting BindingContext on the
        /// next line would then throw.
        /// </summary>
        public void AddSensorItem(StackLayout layout, IAlarmConfiguration item)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var view = ItemTemplate.CreateContent() as StackLayout;

                view.BindingContext = item;

                // New views are always appended to the end of the layout; the item's index in the
                // collection is not used.
                layout.Children.Add(view);

                // Each item can be mapped once: Dictionary.Add throws for an item equal to one
                // already mapped. This map is what RemoveSensorItem and a Reset use to find the
                // view.
                _viewMappings.Add(item, view);
            });
        }

        public ICommand ItemClicked { get; private set; }

        private void ItemSelected(object parameter)
        {
            // set selected item
            SelectedItem = parameter as IAlarmConfiguration;

            // call event
            SelectedItemChanged?.Invoke(this,
                new SelectedItemChangedEventArgs(parameter));
        }

        public void RemoveSensorItem(StackLayout layout, IAlarmConfiguration place)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The indexer throws KeyNotFoundException if the item was never added or was
                // already removed.
                layout.Children.Remove(_viewMappings[place]);

                _viewMappings.Remove(place);
            });
        }

        T CreateView<T>() where T : ContentView
        {
            return Activator.CreateInstance<T>();
        }


        /// <summary>
        /// Maps each rendered item to its view; it is written only inside main-thread callbacks.
        /// </summary>
        Dictionary<IAlarmConfiguration, View> _viewMappings = new Dictionary<IAlarmConfiguration, View>();
        //Constructor
        public LoggingModeView()
        {
            InitializeComponent();
        }

        public void Configure(ConfigViewCellViewModel Vm)
        {
            BindingContext = Vm;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

    }
}
