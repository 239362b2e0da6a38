using NordeTor.BL.Messages;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>Published once a widget is removed from its stored dashboard.</summary>
    public class WidgetDeletedMessage : NordeTorMessage
    {
        public WidgetDeletedMessage(WidgetViewModel widgetViewModel)
        {
            WidgetViewModel = widgetViewModel;
        }

        public WidgetViewModel WidgetViewModel { get; }
    }
}
