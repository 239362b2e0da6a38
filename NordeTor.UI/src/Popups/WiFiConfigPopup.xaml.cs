/*
 * Code-behind for a Wi-Fi configuration popup that controls when its test connection button is
 * enabled. The constructor taking a view model subscribes to gateway network configuration success
 * messages, and OnDisappearing unsubscribes the same handler. A success message shows and enables
 * the test button when the view model allows it. Entry edits that change text, choosing the
 * current network, and saving each disable the button.
 */
using System;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NordeTor.BL.Messages;
using NordeTor.BL.Helpers;
using NordeTor.UI.ViewModels;

namespace NordeTor.UI.Popups {
    public partial class WiFiConfigPopup : BasePopupPage {
        /// <summary>
        /// This stays false until an entry gains focus, so text changes made before any focus leave
        /// the button alone.
        /// </summary>
        private bool _isEntryFocused = false;

        public WiFiConfigPopup() {
            this.InitializeComponent();
        }

        public WiFiConfigPopup( ConfigViewCellViewModel Vm ) {
            this.InitializeComponent();
            // subscribe for testing wifi network configuration success.
            GalraLio.AppMessenger.Subscribe<GatewayNetworkConfigurationSuccess>( HandleGatewayConfigurationSuccess );
            this.BindingContext = Vm;
        }

        void HandleGatewayConfigurationSuccess( GatewayNetworkConfigurationSuccess obj ) {
            var vm = this.BindingContext as WiFiConfigViewModel;
            if( !vm.ShouldShowTestConnection() ) {
                return;
            }
            // The message may arrive off the UI thread, so the property and control updates are
            // posted to the main thread.
            Device.BeginInvokeOnMainThread( () => {
                vm.IsTestConnectionCommandVisible = true;
                testWifiConnection.IsEnabled = true;               
            } );
        }

        void OnEntryFocused( object sender , FocusEventArgs e ) {
            this._isEntryFocused = true;
        }

        void OnEntryTextChanged( object sender , TextChangedEventArgs e ) {
            if( !_isEntryFocused ) {
                return;
            }

            // The button stays enabled only when the text is unchanged, so any real edit disables
            // testing until another success message arrives.
            testWifiConnection.IsEnabled = e.NewTextValue == e.OldTextValue;
        }

        void OnCurrentNetworkButtonClicked( object sender , EventArgs e ) {
            var vm = this.BindingContext as WiFiConfigViewModel;
            if( vm != null ) {
                vm.CurrentNetworkCommand.Execute( null );
                testWifiConnection.IsEnabled = false;
            }
        }

        void OnSaveButtonClicked( object sender , EventArgs e ) {
            var vm = this.BindingContext as WiFiConfigViewModel;
            if( vm != null ) {
                // Testing is disabled before the save runs, so it stays off until a new success
                // message enables it.
                testWifiConnection.IsEnabled = false;
                vm.SaveCommand.Execute( null );
            }
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            GalraLio.AppMessenger.Unsubscribe<GatewayNetworkConfigurationSuccess>( HandleGatewayConfigurationSuccess );
        }
    }
}
