/*
 * Edits a dashboard widget's name and channel list on copies, then hands them back. LoadChannels
 * must run first: it keeps the widget and fills the name and a fresh ChartData per channel, so
 * edits stay off the widget until Done. Removing a channel is the exception and reaches the widget
 * at once. Done passes the result back, resumes the dashboard and navigates back.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Models.Chart;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// Second step of the sensor selector: the widget's name and the legend text of each chosen
    /// channel, written back to the widget on Done.
    /// </summary>
    public class EditChannelsViewModel : BaseViewModel
    {
        private IWidgetViewModel _widgetViewModel;
        private ObservableCollection<ChartData> _chartDataSource;
        private string _widgetName;

        public EditChannelsViewModel()
        {
            DoneCommand = new Command(Done);
            RemoveChannelCommand = new Command(RemoveChannel);
        }

        /// <summary>Copies of the widget's channels, edited here until Done.</summary>
        public ObservableCollection<ChartData> ChartDataSource
        {
            get => _chartDataSource;
            set => SetProperty(ref _chartDataSource, value);
        }

        public string WidgetName
        {
            get => _widgetName;
            set => SetProperty(ref _widgetName, value);
        }

        public ICommand DoneCommand { get; }

        /// <summary>Takes the channel (ChartData) off the widget.</summary>
        public ICommand RemoveChannelCommand { get; }

        public void LoadChannels(IWidgetViewModel widgetViewModel)
        {
            _widgetViewModel = widgetViewModel;
            WidgetName = widgetViewModel.WidgetName;
            // Only these six members are copied; any other ChartData member keeps its default on
            // the copy.
            ChartDataSource = new ObservableCollection<ChartData>(widgetViewModel.ChartDataSource.Select(c => new ChartData
            {
                Tag = c.Tag,
                Title = c.Title,
                LegendDisplayText = c.LegendDisplayText,
                Color = c.Color,
                Units = c.Units,
                Visible = c.Visible,
            }));
        }

        private void RemoveChannel(object obj)
        {
            // Before LoadChannels, or with a parameter that is not a ChartData, nothing happens.
            if (!(obj is ChartData channel) || _widgetViewModel == null)
                return;

            ChartDataSource.Remove(channel);
            // The widget drops the channel by its Tag right away, even if Done is never pressed.
            _widgetViewModel.OnChannelRemoved(channel.Tag);
        }

        private async void Done(object obj)
        {
            // A blank or whitespace name keeps the widget's current one. Widgets without
            // IWidgetEdited get only the list.
            if (_widgetViewModel is IWidgetEdited editedWidget)
                editedWidget.OnChannelsEdited(ChartDataSource, string.IsNullOrWhiteSpace(WidgetName) ? _widgetViewModel.WidgetName : WidgetName);
            else
                _widgetViewModel?.OnChannelsEdited(ChartDataSource.ToList());

            // DashboardViewModel resumes widget updates and restarts discovery on this message.
            // Done still publishes and navigates back when no widget was loaded.
            GalraLio.AppMessenger.Publish(new DashboardAdvertismentUpdate(true));
            await NavigationService.NavigateBack();
        }
    }
}
