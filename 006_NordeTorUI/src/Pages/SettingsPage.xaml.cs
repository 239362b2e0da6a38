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

        /// <summary>
        /// A touch on the app logs switch asks the view model, which confirms the change and sets
        /// EnableLogging to the answer; that sets the switch back when the change is declined.
        /// </summary>
        private async void LoggingToggled(object sender, ToggledEventArgs e)
        {
            if (BindingContext is SettingsViewModel viewModel && e.Value != viewModel.EnableLogging)
                await viewModel.ChangeEnableLogging(e.Value, enabled => { }, disabled => { });
        }
    }
}
