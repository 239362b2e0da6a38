/*
 * Code-behind for a popup that edits ethernet settings and controls when the test-connection
 * control can be used. The constructor that takes a view model subscribes to gateway configuration
 * success messages, and the handler shows and enables the test control. Entry edits, entries
 * becoming enabled, and saving all disable it again. The subscription is removed when the page
 * disappears.
 */
using System;
using System.Threading.Tasks;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.BL.Models;
using NordeTor.UI.Controls;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels.ConfigViewModels;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EthernetConfigPopup : BasePopupPage
    {
        public EthernetConfigPopup()
        {
            InitializeComponent();
        }

        public EthernetConfigPopup(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();
            // The subscription is made only in this constructor, and OnDisappearing removes it
            // using the same method reference.
            GalraLio.AppMessenger
                .Subscribe<GatewayNetworkConfigurationSuccess>(HandleGatewayConfigurationSuccess);
            BindingContext = Vm;
        }
        
         private void HandleGatewayConfigurationSuccess(GatewayNetworkConfigurationSuccess obj)
        {
            var viewModel = BindingContext as EthernetConfigViewModel;
            if(!viewModel.ShouldShowTestConnection()) return;
            // The control and the bound property are updated inside BeginInvokeOnMainThread, so
            // the changes run on the UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                viewModel.IsTestConnectionCommandVisible = true;
                ethernetTestConnectionCommand.IsEnabled = true;
            });
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }
        private bool _isEntryFocused = false;
        private bool _isRenderingCompleted = false;

        private void OnEntryFocused(object sender, FocusEventArgs e)
        {
            _isEntryFocused = true;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes that happen before any entry has had focus, such as the initial
            // binding, are ignored.
            if(!_isEntryFocused) return;
            // The control stays enabled only when the new and old text are equal, so a real edit
            // disables testing until the next success message.
            ethernetTestConnectionCommand.IsEnabled = e.NewTextValue == e.OldTextValue;
        }

        private void OnEntryPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // IsEnabled changes raised before the appearing animation finishes are ignored.
            if (!_isRenderingCompleted) return;

            var entry = (Entry)sender;
            if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName && entry.IsEnabled)
            {
                ethernetTestConnectionCommand.IsEnabled = false;
            }
        }

        protected override Task OnAppearingAnimationEndAsync()
        {
            _isRenderingCompleted = true;
            return base.OnAppearingAnimationEndAsync();
        }

        private void OnSaveButtonClicked(object sender, EventArgs e)
        {
            if (BindingContext is EthernetConfigViewModel viewModel)
            {
                // The control is disabled before saving, so testing waits for a new configuration
                // success.
                ethernetTestConnectionCommand.IsEnabled = false;
                viewModel.SaveCommand.Execute(null);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GalraLio.AppMessenger.Unsubscribe<GatewayNetworkConfigurationSuccess>(
                HandleGatewayConfigurationSuccess);
        }
    }
}
