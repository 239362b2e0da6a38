using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>
    /// The connected logger: its readings, its settings, starting, stopping, reading it out and
    /// calibrating it. The navigation service binds it to the DeviceDetailsViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceDetailsPage : ContentPage
    {
        public DeviceDetailsPage()
        {
            InitializeComponent();
            // The page closes itself; its settings need no close button of their own.
            configurationView.HideBackButton();
        }
    }
}
