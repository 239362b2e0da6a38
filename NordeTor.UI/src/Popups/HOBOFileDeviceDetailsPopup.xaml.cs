/*
 * Shows details for the device passed in at construction; when a matching view model becomes the
 * binding context, the device is handed to it and the embedded configuration view is bound to its
 * configuration part.
 */
using LorraVex.Devices;
using Device = Xamarin.Forms.Device;
using NordeTor.UI.Controls.Views.Devices;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HOBOFileDeviceDetailsPopup : BasePopupPage
    {
        private readonly IDevice _device;

        public HOBOFileDeviceDetailsPopup(IDevice device)
        {
            _device = device;
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // Any other binding context, including null, stops here without setting up the device.
            if (!(BindingContext is HOBOFileDeviceDetailsViewModel viewModel)) 
                return;

            // The device is handed over before ConfigurationViewModel is read below.
            viewModel.SetupDevice(_device);

            configurationView.BindingContext = viewModel.ConfigurationViewModel;
            if (Device.RuntimePlatform == Device.UWP) 
                configurationView.HideBackButton();

            base.OnBindingContextChanged();
        }
    }
}
