/*
 * Describes one server environment. The name, display text, URL and cloud environment type are
 * fixed by the constructor, while IsSelected can still change later through SetProperty.
 */
using LorraVex.Common;
using LorraVex.Cloud;
using Xamarin.Forms;

namespace NordeTor.UI.Models
{
    public class ServerEnvironment : ObservableObject
    {
        private bool _isSelected;

        public string Name { get; }
        public string DisplayValue { get; }
        public string Url { get; }
        public CloudEnvironment Type { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public ServerEnvironment(string name, string displayValue, CloudEnvironment type, string url, bool isSelected)
        {
            Name = name;
            DisplayValue = displayValue;
            Url = url;
            Type = type;
            // The constructor sets IsSelected through its property setter, not through the field.
            IsSelected = isSelected;
        }
    }
}
