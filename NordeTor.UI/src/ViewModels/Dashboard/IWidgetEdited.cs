namespace NordeTor.UI.ViewModels.Dashboard
{
    using System.Collections.ObjectModel;
    using NordeTor.UI.Enums;
    using NordeTor.UI.Models.Chart;

    /// <summary>
    /// Unlike IWidgetViewModel.OnChannelsEdited, this takes an ObservableCollection together with
    /// the dashboard name.
    /// </summary>
    public interface IWidgetEdited
    {
        /// <summary>
        ///     Called whenever a widget's channels selection changes.
        /// </summary>
        /// <param name="dashboardChannels">The new channel selection.</param>
        void OnChannelsEdited(ObservableCollection<ChartData> dashboardChannels, string DashboardName);

        /// <summary>
        ///     Called whenever a widget's type changes.
        /// </summary>
        /// <param name="widgetType">The new widget type.</param>
        void OnWidgetChanged(WidgetType widgetType);
    }
}
