using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    /// <summary>
    /// Cloud account sign-in: user name and password, sign in, create an account or cancel.
    /// Its binding context is the settings view model that opens it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HoboAccountPopup : BasePopupPage
    {
        public HoboAccountPopup()
        {
            InitializeComponent();
        }
    }
}
