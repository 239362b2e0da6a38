/*
 * Pairs a widget type with its display name and a checked flag. Only IsChecked is set through
 * SetProperty.
 */
using LorraVex.Common;
using NordeTor.UI.Enums;

namespace NordeTor.UI.Models
{
    public class WidgetOption : ObservableObject
    {
        private bool _isChecked;

        public string WidgetDisplayName { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                SetProperty(ref _isChecked, value);
            }
        }

        public WidgetType WidgetType { get; set; }

    }
}
