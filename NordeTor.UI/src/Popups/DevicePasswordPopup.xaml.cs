/*
 * Builds a popup page from compiled XAML and binds its controls to the device view model passed
 * in.
 */
using NordeTor.UI.Behaviors;
using NordeTor.UI.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicePasswordPopup : BasePopupPage
    {
        public DevicePasswordPopup(DeviceInfoViewModel deviceInfoViewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the controls loaded from XAML inherit this
            // device view model as their binding source.
            BindingContext = deviceInfoViewModel;
        }
    }
}
