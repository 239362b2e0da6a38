/*
 * Frames a dashboard widget and swaps its inner content between a graph, an odometer and an edit
 * form to match the view model's WidgetType. The first non-null binding context is taken as the
 * view model and watched for WidgetType changes, which are applied on the UI thread; later
 * contexts are not picked up. Views come from the control's resources, except on UWP, where a new
 * graph view is built with zoom off. Dispose disposes a wrapped graph or odometer view and clears
 * the container and the frame.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using NordeTor.BL.Helpers;

using NordeTor.UI.Enums;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels.Dashboard;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Dashboard
{
    public partial class WidgetDataViewer : TelnotroRoundedCornerView, IDisposable
    {
        private WidgetViewModel _viewModel;
        /// <summary>
        /// Starts at None, so the first request for any other type builds content, while a view
        /// model already at None leaves the container as declared in XAML until its type changes.
        /// </summary>
        private WidgetType _currentWidgetType = WidgetType.None;

        public static BindableProperty DeleteWidgetCommandProperty =
            BindableProperty.Create(
                propertyName: "DeleteWidgetCommand",
                returnType: typeof(ICommand),
                declaringType: typeof(WidgetDataViewer),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty AllowZoomProperty =
            BindableProperty.Create(
                propertyName: "AllowZoom",
                returnType: typeof(bool),
                declaringType: typeof(WidgetDataViewer),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public WidgetDataViewer()
        {
            InitializeComponent();
        }

        private WidgetViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (_viewModel == value) return;
                _viewModel = value;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext == null) return;

            // Only the first view model is captured and subscribed; a later binding context does
            // not replace it.
            if (ViewModel == null)
            {
                ViewModel = BindingContext as WidgetViewModel;
                ViewModel.PropertyChanged += WidgetViewModelPropertyChanged;
                ChangeContentByWidgetType(ViewModel.WidgetType);
            }
        }

        void WidgetViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only WidgetType changes swap content, and the swap is queued so it runs on the UI
            // thread whichever thread raised the event.
            if (e.PropertyName.Equals("WidgetType"))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ChangeContentByWidgetType(ViewModel.WidgetType);
                });
            }
        }

        private void ChangeContentByWidgetType(WidgetType widgetType)
        {
            try
            {
                // Asking for the type already shown does nothing, so repeated WidgetType
                // notifications do not rebuild the view.
                if (_currentWidgetType == widgetType) return;

                if (widgetType == WidgetType.Graph)
                {
                    // On UWP each swap to Graph builds a new GraphWidgetView wrapped in a
                    // ContentView; other platforms reuse the shared GraphWidget resource.
                    if (Device.RuntimePlatform == "UWP")
                    {
                        WidgetContainer.Content = new ContentView
                        {
                            VerticalOptions = LayoutOptions.FillAndExpand,

                            Content = new GraphWidgetView
                            {
                                AllowZoom = false, //Note that DataMarker conflicts with zoom on UWP
                            }
                        };
                    }
                    else
                    {
                        var graphWidget = Resources["GraphWidget"] as ContentView;
                        WidgetContainer.Content = graphWidget;
                    }
                }
                else if (widgetType == WidgetType.Odometer)
                {
                    var odometerWidget = Resources["OdometerWidget"] as ContentView;
                    WidgetContainer.Content = odometerWidget;
                }
                else
                {
                    // Any type other than Graph and Odometer gets the edit form, None included
                    // once another type has been shown.
                    var editWidget = Resources["EditWidget"] as ContentView;
                    WidgetContainer.Content = editWidget;
                }
            }
            catch (Exception exception)
            {
                ApplicationLogger._LogError(exception.ToString(), "", "ChangeContentByWidgetType");
            }

            // The type is recorded even when the swap threw and was logged, so a repeat request
            // for the same type returns early rather than retrying.
            _currentWidgetType = widgetType;
        }

        public ICommand DeleteWidgetCommand
        {
            get => (ICommand)GetValue(DeleteWidgetCommandProperty);
            set => SetValue(DeleteWidgetCommandProperty, value);
        }

        public bool AllowZoom
        {
            get => (bool)GetValue(AllowZoomProperty);
            set => SetValue(AllowZoomProperty, value);
        }

        /// <summary>
        /// A graph or odometer view is disposed only when it sits directly inside a ContentView in
        /// the container, as the UWP graph wrapper does; the container and the frame's own content
        /// are then cleared.
        /// </summary>
        public void Dispose()
        {
            ((WidgetContainer.Content as ContentView)?.Content as GraphWidgetView)?.Dispose();
            ((WidgetContainer.Content as ContentView)?.Content as OdometerWidget)?.Dispose();
            WidgetContainer.Content = null;
            Content = null;
        }
    }
}
