namespace NordeTor.UI.ViewModels.Dashboard
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using NordeTor.BL.Messages;
    using NordeTor.UI.Enums;
    using NordeTor.UI.Models.Chart;
    using LorraVex.Devices;

    /// <summary>
    /// ChartDataSource is get-only, so channel changes come through OnChannelSelected,
    /// OnChannelRemoved and OnChannelsEdited rather than by replacing the collection.
    /// OnChannelRemoved identifies a channel by its string tag, not by its ChartData. Calling
    /// OnWidgetChanged without an argument passes WidgetType.None.
    /// </summary>
    public interface IWidgetViewModel
    {
        /// <summary>
        ///     Gets the id of the widget.
        /// </summary>
        int WidgetID { get; }

        /// <summary>
        ///     Gets or sets the name of the widget set by the user
        /// </summary>
        string WidgetName { get; set; }

        /// <summary>
        ///     Gets the maximum number of channels the widget supports.
        /// </summary>
        int MaximumNumberOfChannels { get; }

        /// <summary>
        ///     Gets the command called when the add channel buttons tapped.
        /// </summary>
        ICommand AddChannelsCommand { get; }

        /// <summary>
        /// Receives the devices as IDevice, whereas IDevicesViewModel lists IDeviceInfo.
        /// </summary>
        void OnUpdate(IList<IDevice> devices);

        /// <summary>
        ///     Invoked whenever the widget's type is changed.
        /// </summary>
        /// <param name="widgetType">The new widget type.</param>
        void OnWidgetChanged(WidgetType widgetType = WidgetType.None);

        /// <summary>
        ///     Invoked whenever a channel is selected
        /// </summary>
        /// <param name="newChartDataSource">The data source to display.</param>
        void OnChannelSelected(ChartData newChartDataSource);

        /// <summary>
        ///     Invoked whenever a channle is removed
        /// </summary>
        /// <param name="tag">The identifier for the removed channel.</param>
        void OnChannelRemoved(string tag);

        /// <summary>
        ///     Invoked whenever widget's channel members change
        /// </summary>
        /// <param name="chartDataSource">Collection of new chart data source.</param>
        void OnChannelsEdited(IList<ChartData> chartDataSource);

        /// <summary>
        ///     Gets the source of the charted data.
        /// </summary>
        ObservableCollection<ChartData> ChartDataSource { get; }

        /// <summary>
        ///     Applies a new theme to the widget.
        /// </summary>
        /// <param name="newTheme">New theme.</param>
        void OnThemeChanged(Theme newTheme);

        /// <summary>
        ///     Gets a value indicating whether the current widget has any channels.
        ///     This property is bound to the no data warning present on the widget.
        /// </summary>
        bool HasAnyChannels { get; set; }
    }
}
