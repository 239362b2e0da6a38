using NordeTor.UI.Enums;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// What every dashboard widget holds: its id, its dashboard, its kind and name, and the
    /// repository through which each change is stored.
    /// </summary>
    public class BaseWidgetViewModel : BaseViewModel
    {
        protected readonly WidgetRepository _repository = new WidgetRepository();
        private WidgetType _widgetType;
        private string _widgetName;
        private bool _showAddChannelsButton;

        public BaseWidgetViewModel(int widgetId, int dashboardId, WidgetType widgetType)
        {
            WidgetID = widgetId;
            DashboardId = dashboardId;
            _widgetType = widgetType;
        }

        public int WidgetID { get; }

        public int DashboardId { get; }

        public WidgetType WidgetType
        {
            get => _widgetType;
            set => SetProperty(ref _widgetType, value);
        }

        public string WidgetName
        {
            get => _widgetName;
            set => SetProperty(ref _widgetName, value);
        }

        /// <summary>Shown while the widget has no channel yet.</summary>
        public bool ShowAddChannelsButton
        {
            get => _showAddChannelsButton;
            set => SetProperty(ref _showAddChannelsButton, value);
        }
    }
}
