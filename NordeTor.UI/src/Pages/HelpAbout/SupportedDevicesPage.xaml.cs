using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>The logger models the app works with; the navigation service binds it to the SupportedDevicesViewModel.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportedDevicesPage : ContentPage
    {
        public SupportedDevicesPage()
        {
            InitializeComponent();
        }
    }
}
