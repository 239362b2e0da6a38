/*
 * Mac popup page that marks its StartLoggingPopupViewModel as initialising from construction until
 * OnAppearing clears the flag.
 */
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.Mac
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartLoggingPopup_mac : BaseMacPopupPage
    {
        public StartLoggingPopup_mac()
        {
            InitializeComponent();
        }

        public StartLoggingPopup_mac(ConfigViewCellViewModel Vm)
        {
            // Vm must actually be a StartLoggingPopupViewModel, or the cast below yields null and
            // setting IsInitialising throws.
            ExpectedHeight = 300;

            (Vm as StartLoggingPopupViewModel).IsInitialising = true;

            // The flag is already true while the XAML loads and the binding context is set.
            InitializeComponent();

            BindingContext = Vm;
        }

        /// <summary>
        /// This runs on every appearance, so the flag is false from then on.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            (BindingContext as StartLoggingPopupViewModel).IsInitialising = false;
        }
    }
}
