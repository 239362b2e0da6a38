using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>
    /// The connected logger: its readings, starting, stopping, reading it out and calibrating it. The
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
