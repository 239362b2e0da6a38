/*
 * Mac popup page whose XAML content is bound to the given configuration view model and sized to an
 * expected height of 550.
 */
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.Mac
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoggingModePopup_mac : BaseMacPopupPage
    {
        public LoggingModePopup_mac()
        {
            InitializeComponent();
        }

        public LoggingModePopup_mac(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();

            // The parameterless constructor skips this step, so that page has no binding context
            // or expected height of its own.
            BindingContext = Vm;

            ExpectedHeight = 550;
        }
    }
}
