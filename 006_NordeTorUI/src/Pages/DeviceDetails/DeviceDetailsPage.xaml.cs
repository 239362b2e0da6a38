using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>
    /// The connected logger: its readings, and starting, stopping and reading it out. The
    /// navigation service binds it to the DeviceDetailsViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceDetailsPage : ContentPage
    {
        public DeviceDetailsPage()
        {
            InitializeComponent();
        }
    }
}
