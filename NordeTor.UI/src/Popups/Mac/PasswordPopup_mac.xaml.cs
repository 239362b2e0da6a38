/*
 * Mac popup page whose expected height is the requested height of its password update view,
 * measured once the XAML has loaded.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.Mac
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordPopup_mac : BaseMacPopupPage
    {
        public PasswordPopup_mac()
        {
            InitializeComponent();

            var size = passwordUpdateView.Measure(1000,1000);

            ExpectedHeight = size.Request.Height;
        }
    }
}
