using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.Settings;
using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>The settings tab; the stored values and the storage permission are read each time it is shown.</summary>
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is SettingsViewModel viewModel)
            {
                viewModel.UpdateValues();
                // The upload status shows whether storage access is granted, as its queue popup checks it.
                CommandUtility.SafeFireAndForget(viewModel.UploadDataStatusViewModel.ManageStoragePermission());
            }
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

        /// <summary>
        /// The share diagnostics switch is answered the same way: turning it off asks first, and No
        /// sets it back on.
        /// </summary>
        private void ShareDiagnosticsToggled(object sender, ToggledEventArgs e)
        {
            if (BindingContext is SettingsViewModel viewModel && e.Value != viewModel.ShareDiagnosticsWithTelnotro)
                viewModel.ChangeShareDiagnosticsWithTelnotro(e.Value, disabled => { });
        }
    }
}
