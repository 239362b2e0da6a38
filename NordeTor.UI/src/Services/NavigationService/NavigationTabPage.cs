using System;
using Xamarin.Forms;

namespace NordeTor.UI.Services.NavigationService
{
    /// <summary>A section of the app shown as a tab (or a menu entry on desktop).</summary>
    public class NavigationTabPage : BindableObject, INavigationPage
    {
        private bool _isSelected;

        public string Title { get; set; }
        public Type Page { get; set; }
        public Type ViewModel { get; set; }
        public FontImageSource Icon { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }
    }
}
