using System.Collections.ObjectModel;
using System.Linq;
using NordeTor.UI.Enums;
using NordeTor.UI.Models;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// The widget kinds a widget can be shown as; exactly one option is checked at a time.
    /// </summary>
    public class EditWidgetViewModel : BaseViewModel
    {
        private readonly WidgetViewModel _widgetViewModel;

        public EditWidgetViewModel(WidgetViewModel widgetViewModel)
        {
            _widgetViewModel = widgetViewModel;
            WidgetOptions = new ObservableCollection<WidgetOption>
            {
                new WidgetOption { WidgetType = WidgetType.Graph, WidgetDisplayName = WidgetType.Graph.ToString() },
                new WidgetOption { WidgetType = WidgetType.Odometer, WidgetDisplayName = WidgetType.Odometer.ToString() },
            };
        }

        public ObservableCollection<WidgetOption> WidgetOptions { get; }

        /// <summary>The checked option's kind, or the widget's own kind when none is checked.</summary>
        public WidgetType CurrentSelectedWidgetType =>
            WidgetOptions.FirstOrDefault(w => w.IsChecked)?.WidgetType ?? _widgetViewModel.WidgetType;

        public void OnWidgetTypeSelected(WidgetOption widgetOption)
        {
            if (widgetOption == null)
                return;

            foreach (var option in WidgetOptions)
            {
                option.IsChecked = option == widgetOption;
            }
        }
    }
}
