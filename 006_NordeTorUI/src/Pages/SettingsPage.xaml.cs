using NordeTor.UI.ViewModels.Settings;
using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>The settings tab; the stored values are loaded each time it is shown.</summary>
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as SettingsViewModel)?.UpdateValues();
        }
    }
}
