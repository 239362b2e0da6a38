/*
 * Backs one chart widget on a dashboard. It holds the ChartData series plotted in the widget, and
 * each OnUpdate call adds a new point to every series and trims points older than sixty minutes.
 * Adding, removing or renaming channels, changing the widget type and deleting the widget all
 * write through the base class's _repository with AddOrUpdateWidget or DeleteWidget. The
 * constructor creates an EditWidgetViewModel bound to this instance, and later type lookups read
 * which of its WidgetOptions is checked. Navigation uses the container's navigation service or the
 * inherited NavigationService and DialogService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LightInject;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Constants;
using NordeTor.UI.Enums;
using NordeTor.UI.Models;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.DialogService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using LorraVex.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;

namespace NordeTor.UI.ViewModels.Dashboard
{
    public class WidgetViewModel : BaseWidgetViewModel, IWidgetEdited, IWidgetViewModel
    {
        /// <summary>
        /// Exposed for bindings; nothing in this class checks ChartDataSource.Count against this
        /// limit.
        /// </summary>
        public int MaximumNumberOfChannels { get; } = 10;
        /// <summary>
        /// Age limit for plotted points: in OnUpdate, the oldest point is dropped when it is more
        /// than 60 minutes older than the point just added.
        /// </summary>
        private const int MaximumAllowedIntervalInMinutes = 60;
        private ObservableCollection<ChartData> _chartDataSource = new ObservableCollection<ChartData>();

        private EditWidgetViewModel _editWidgetViewModel;
        private bool _hasAnyChannels = false;
        private bool _isLoading = true;

        /// <summary>
        /// For identifier 3 the default name becomes the default-title resource followed by " - 3".
        /// The edit view model is created before the option lookup and before any call to
        /// GetCurrentSelectedWidgetType, since both read its WidgetOptions.
        /// </summary>
        public WidgetViewModel(int identyfier, int dashboardId, WidgetType widgetType) : base(identyfier, dashboardId, widgetType)
        {
            AddChannelsCommand = new Command(AddChannels);
            EditChannelsCommand = new Command(EditChannels);
            WidgetName = $"{AppResources.TitleDefaultWidgetName} - {identyfier}";
            DeleteWidgetCommand = new Command(DeleteWidget);
            _editWidgetViewModel = new EditWidgetViewModel(this);
            // Uses the WidgetType set by the base constructor. If no option matches, nothing is
            // preselected here, and later type lookups fall back to ScatterPlot when no option is
            // checked.
            var defaultWidgetOption = _editWidgetViewModel.WidgetOptions.FirstOrDefault(w => w.WidgetType == WidgetType);

            if (defaultWidgetOption != null)
            {
                _editWidgetViewModel.OnWidgetTypeSelected(defaultWidgetOption);
            }
            GoBackCommand = new Command(GoBack);
        }
        /// <summary>
        /// Updated <see cref="T:ObservableCollection`1"/>
        /// </summary>
        public ObservableCollection<ChartData> ChartDataSource
        {
            get => _chartDataSource;
            set => SetProperty(ref _chartDataSource, value);
        }

        public EditWidgetViewModel EditWidgetViewModel
        {
            get => _editWidgetViewModel;
            // The setter only assigns the field and does not go through SetProperty like the other
            // properties.
            set => _editWidgetViewModel = value;
        }

        /// <summary>
        /// Whether any new channels have been added to dashboard or not
        /// </summary>
        public bool HasAnyChannels
        {
            get => _hasAnyChannels;
            set => SetProperty(ref _hasAnyChannels, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }
        /// <summary>
        /// Command To Add Channel In Widget
        /// </summary>
        public ICommand AddChannelsCommand { get; private set; }
        /// <summary>
        /// Command To Edit Channel In Widget
        /// </summary>
        public ICommand EditChannelsCommand { get; private set; }
        /// <summary>
        /// Command To Delete Widget
        /// </summary>
        public ICommand DeleteWidgetCommand { get; private set; }


        public ICommand GoBackCommand { get; private set; }

        public void AddChannels(object obj)
        {
            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
            // The returned task is not awaited, so the publish below runs as soon as the popup
            // request starts. This widget is passed as the navigation parameter.
            navigationService.NavigateToAsync("DashboardSensorSelectorPopup", DisplayType.Popup, this);
            GalraLio.AppMessenger.Publish(new DashboardAdvertismentUpdate(false));
        }

        /// <summary>
        /// A New Data Received From BLE , This method will be called to update the chart on UI.
        /// </summary>
        public void OnUpdate(IList<IDevice> devices)
        {
            // Work is queued to the UI thread, so callers return at once; any exception inside
            // is logged here and never reaches the caller.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Each series is matched to a device by serial number. A connected series gets
                    // a fresh reading; a disconnected one repeats its last value so its line keeps
                    // moving along the time axis.
                    foreach (var chartData in ChartDataSource)
                    {
                        //Check If Device Exists In Connected Devices List
                        if (devices.Any(d => d.SerialNumber.Equals(chartData.DeviceSN)))
                        {
                            var device = devices.FirstOrDefault(d => d.SerialNumber.Equals(chartData.DeviceSN));
                            // Ordinal and channel number are compared as strings, so ordinal 3
                            // matches ChannelNumber 3. The device is cast to the concrete Device
                            // type to reach SensorReadings.
                            var reading = ((Device)device).SensorReadings.FirstOrDefault(s => s.Ordinal.ToString().Equals(chartData.ChannelNumber.ToString()));
                            // Units 0 picks the US value and any other value picks SI. Rounding to
                            // two places turns 21.456 into 21.46.
                            double sensorValue = Preferences.Units == 0 ? reading.USValue : reading.SIValue;
                            sensorValue = Math.Round(sensorValue, 2);
                            var dateTimeStamp = DateTime.Now;
                            // At most one old point is removed per update, so several expired
                            // points are trimmed over successive calls.
                            chartData.AddSensorData(dateTimeStamp, sensorValue);

                            //Clear the values greater than 60 minutes on Y-AXIS
                            if ((dateTimeStamp - chartData.ChartDataPoint[0].time).TotalMinutes > MaximumAllowedIntervalInMinutes)
                                chartData.ChartDataPoint.RemoveAt(0);
                        }
                        else
                        {
                            // A series with no points has no last value to repeat, and index Count
                            // - 1 would be -1.
                            if (chartData.ChartDataPoint.Count == 0)
                                continue;

                            var lastIndex = chartData.ChartDataPoint.Count;
                            // lastIndex holds Count, so lastIndex - 1 is the newest point.
                            double value = chartData.ChartDataPoint[lastIndex - 1].value;
                            value = Math.Round(value, 2);
                            var dateTimeStamp = DateTime.Now;
                            chartData.AddSensorData(dateTimeStamp, value);
                            //Clear the values greater than 60 minutes on Y-AXIS
                            if ((dateTimeStamp - chartData.ChartDataPoint[0].time).TotalMinutes > MaximumAllowedIntervalInMinutes)
                                chartData.ChartDataPoint.RemoveAt(0);
                        }

                    }
                }
                catch (Exception ex)
                {
                    ApplicationLogger._LogError(this, ex.ToString(), "", "OnUpdate");
                }
            });
        }


        public void OnChannelSelected(ChartData newChartDataSource)
        {
            // The axis side is computed before the add, so the new series is not part of its own
            // GetOppositePosition grouping.
            newChartDataSource.OppositePosition = GetOppositePosition();
            ChartDataSource.Add(newChartDataSource);
            ShowAddChannelsButton = false;
            HasAnyChannels = ChartDataSource?.Count > 0;
            _repository.AddOrUpdateWidget(this);
        }

        public void OnChannelRemoved(string tag)
        {

            // Tag is the lookup key and only the first match is removed. An unknown tag returns
            // without changing or saving anything.
            var channel = ChartDataSource.FirstOrDefault(c => c.Tag.Equals(tag));

            if (channel == null)
                return;

            ChartDataSource.Remove(channel);
            ShowAddChannelsButton = ChartDataSource.Count <= 0;
            HasAnyChannels = ChartDataSource.Count > 0;
            // Colors are reassigned by position. Removing the first of three series gives the
            // former second series color 1.
            AdjustChartColors();
            _repository.AddOrUpdateWidget(this);
        }


        /// <summary>
        /// Changes the Colors of all the series when there is change 
        /// in the data
        /// </summary>
        private void AdjustChartColors()
        {
            ApplicationLogger._LogInfo(this, "Adjusting Chart Colors", "AdjustChartColors");

            for (int i = 0; i < ChartDataSource.Count; i++)
            {
                // Colors start at index 1, so the first series gets GetColor(1).
                ChartDataSource[i].Color = TelnotroConstants.GetColor(i + 1);
            }
        }
        private void EditChannels(object obj)
        {
            // The previous type is not kept here. OnChannelsEdited and OnWidgetChanged later take
            // the type from EditWidgetViewModel.
            WidgetType = WidgetType.Edit;
        }

        /// <summary>
        /// Changes the Unit between US and SI
        /// </summary>
        internal void ChangeUnits(int units)
        {
            // This does not change Preferences.Units, which OnUpdate reads to choose US or SI
            // readings.
            ApplicationLogger._LogInfo(this, "Changing Chart Unit", "ChangeUnits");

            foreach (var chartData in ChartDataSource)
            {

                chartData.Units = units == 0 ? chartData.UsUnit : chartData.SiUnit;
                // The title is the label from SENSOR_LABELS at the ChannelType's integer value,
                // followed by the unit text.
                chartData.Title = $"{ SENSOR_LABELS.STRING[(int)chartData.ChannelType]} {chartData.Units}";
                // Existing points are cleared because they were recorded in the previous unit.
                chartData.ChartDataPoint.Clear();
            }
        }

        private void OnDashboardEdited()
        {
            _repository.AddOrUpdateWidget(this);
        }


        /// <summary>
        /// This method will be called when Edit Channel Array is Called.
        /// After this method is called, Edit Channel Display & Add Channel Button
        /// is shown to the user
        /// </summary>
        public void OnChannelsEdited(ObservableCollection<ChartData> dashboardChannels, string widgetName)
        {
            // Takes the checked option's type, or ScatterPlot when none is checked.
            WidgetType = GetCurrentSelectedWidgetType();
            // Only channels whose Tag already exists are updated. Unmatched entries are ignored
            // and no series is added or removed.
            foreach (var channel in dashboardChannels)
            {
                //Logic to get Selected Channels
                var sourceChannel = ChartDataSource.FirstOrDefault(c => c.Tag.Equals(channel.Tag));
                if (sourceChannel == null)
                    continue;

                //Changing the title to legend display
                sourceChannel.Title = channel.Title;
                sourceChannel.LegendDisplayText = channel.LegendDisplayText;
            }
            WidgetName = widgetName;
            _repository.AddOrUpdateWidget(this);
        }

        public override bool Equals(object obj)
        {
            var widget = obj as WidgetViewModel;
            if (widget == null)
                return false;

            // Two widget view models are equal when their WidgetID values are equal, whatever
            // their channels or type.
            return WidgetID.Equals(widget.WidgetID);
        }

        /// <summary>
        /// When The User Changes the Widget Type from Edit Channel Page
        /// </summary>
        public void OnWidgetChanged(WidgetType widgetType = WidgetType.None)
        {
            // The default None argument means the type is read from the checked option.
            var newSelectedWidgetType = widgetType == WidgetType.None ? GetCurrentSelectedWidgetType() : widgetType;
            // The type changes only when the widget has channels and a real type was resolved. The
            // widget is saved either way.
            if (HasAnyChannels && newSelectedWidgetType != WidgetType.None)
            {
                WidgetType = newSelectedWidgetType;
            }
            // The log shows the argument, which is None when the caller passed nothing.
            ApplicationLogger._LogInfo(this, $"Widget changed to => {widgetType}", "OnWidgetChanged");
            _repository.AddOrUpdateWidget(this);
        }


        private WidgetType GetCurrentSelectedWidgetType()
        {
            var currentWidget = EditWidgetViewModel.WidgetOptions.FirstOrDefault(w => w.IsChecked);
            return currentWidget?.WidgetType ?? WidgetType.ScatterPlot;
        }


        /// <summary>
        ///Deletes Widget from Dashboard
        /// </summary>
        private void DeleteWidget(object obj)
        {
            // Captured for the dialog callback, which runs after the user answers.
            var widgetToDelete = this;

            DialogService.ShowMessage(AppResources.TitleDeleteWidget, string.Format(AppResources.MessageDeleteWidget, widgetToDelete.WidgetName),
              string.Empty, AppResources.ButtonOK, AppResources.ButtonNameCancel, async result =>
              {
                  // On confirm, the widget is deleted from the repository, the dialog hide is
                  // awaited, and navigation goes back. On cancel nothing happens.
                  if (result)
                  {
                      ApplicationLogger._LogInfo(this, $"Deleting Widget => {WidgetName}", "DeleteWidget");
                      _repository.DeleteWidget(widgetToDelete);
                      await NavigationService.HideDialog();
                      NavigationService.NavigateBack();
                  }
              }, Xamarin.Forms.TextAlignment.Center);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public void OnChannelsEdited(IList<ChartData> chartDataSource)
        {
            // Unlike the other overload, this one copies only the legend text and takes the type
            // from CurrentSelectedWidgetType rather than the checked option.
            foreach (var chartData in chartDataSource)
            {
                //Logic to get Selected Channels to Edit in Widget
                var sourceChannel = ChartDataSource.FirstOrDefault(c => c.Tag.Equals(chartData.Tag));
                if (sourceChannel == null)
                    continue;

                sourceChannel.LegendDisplayText = chartData.LegendDisplayText;
            }
            WidgetType = this.EditWidgetViewModel.CurrentSelectedWidgetType;
            _repository.AddOrUpdateWidget(this);
        }

        public void OnThemeChanged(Theme newTheme)
        {

            // newTheme appears only in this log message; colors are reassigned by position through
            // GetColor, as in AdjustChartColors.
            ApplicationLogger._LogInfo(this, $"Adjusting Chart Colors for the theme {newTheme}", "OnThemeChanged");

            for (int i = 0; i < _chartDataSource.Count; i++)
            {
                _chartDataSource[i].Color = TelnotroConstants.GetColor(i + 1);
            }
        }

        private void GoBack(object args)
        {
            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
            navigationService.NavigateBack();
        }

        /// <summary>
        /// Gets the opposite position of the Y-Axis that needs to be shown
        /// </summary>
        private bool GetOppositePosition()
        {
            //Distinct Items in the Series
            var multiAxis = ChartDataSource.GroupBy(c => c.GroupId).Select(c => c.FirstOrDefault())?.ToList();
            // With no visible axis this is null, and null == false evaluates to false, so the new
            // series goes on the normal side.
            var yAxisVisible = multiAxis.LastOrDefault(c => c.IsYAxisVisible);

            //Assigning the Opposite Position
            return yAxisVisible?.OppositePosition == false;
        }
    }
}
