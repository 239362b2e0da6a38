/*
 * Shows a chart widget for a dashboard WidgetViewModel and keeps it in step with the unit setting.
 * On construction it subscribes to application settings messages. A message whose changed property
 * is "Units" makes the view model convert its data to Preferences.Units on the UI thread, and then
 * SensorDataViewer is cleared. Dispose drops that subscription, disposes the chart and empties the
 * legend and container layouts. The delete button runs the view model's delete command.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using LorraVex.HOBO;
using LorraVex.Sensors;

using NordeTor.UI.Controls.Chart;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Dashboard
{
    public partial class GraphWidgetView : ContentView, IDisposable
    {
        public static BindableProperty AllowZoomProperty =
            BindableProperty.Create(
                propertyName: "",
                returnType: typeof(bool),
                declaringType: typeof(GraphWidgetView),
                defaultValue: false,
                defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty DeleteDashboardCommandProperty =
           BindableProperty.Create(
               propertyName: "",
               returnType: typeof(ICommand),
               declaringType: typeof(GraphWidgetView),
               defaultValue: null,
               defaultBindingMode: BindingMode.OneWay);

        public GraphWidgetView()
        {
            InitializeComponent();
            // Paired with the Unsubscribe in Dispose, the only place in this class where this
            // handler is removed.
            GalraLio.AppMessenger.Subscribe<ApplicationSettingsChangedMessage>(OnUnitsChanged);
        }

        private WidgetViewModel ViewModel
        {
            get
            {
                return BindingContext as WidgetViewModel;
            }
        }

        public bool AllowZoom
        {
            get => (bool)GetValue(AllowZoomProperty);
            set => SetValue(AllowZoomProperty, value);
        }

        private void DeleteButtonTapped(object sender, EventArgs e)
        {
            // The command receives the widget's own view model as its parameter.
            ViewModel.DeleteWidgetCommand.Execute(ViewModel);
        }

        private void OnUnitsChanged(ApplicationSettingsChangedMessage message)
        {
            // Settings messages for any other property are ignored, and the name must equal
            // "Units" exactly, case included.
            if (message.ChangedProperty.Equals("Units"))
            {
                if (ViewModel == null) return;
                ChangeUnits();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (ViewModel == null) return;
        }

        /// <summary>
        /// Runs on the UI thread, as the view model's data updates do. The view model converts to
        /// the current unit preference first, then the chart is cleared.
        /// </summary>
        private void ChangeUnits()
        {
            // The view model is read once here, so the queued action works on the widget bound
            // when the message arrived even if the context changes before it runs; a null context
            // queues nothing.
            var viewModel = ViewModel;
            if (viewModel == null) return;
            Device.BeginInvokeOnMainThread(() =>
            {
                viewModel.ChangeUnits(Utilities.Preferences.Units);
                SensorDataViewer.ClearChart();
            });
        }

        public void Dispose()
        {
            // Unsubscribing comes first, so no further units message reaches ChangeUnits once the
            // chart below is being disposed.
            GalraLio.AppMessenger.Unsubscribe<ApplicationSettingsChangedMessage>(OnUnitsChanged);
            SensorDataViewer.Dispose();
            ChartLegends.Children.Clear();
            Container.Children.Clear();
        }
    }
}
