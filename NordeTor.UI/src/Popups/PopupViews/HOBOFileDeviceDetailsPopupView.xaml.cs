/*
 * Code-behind for a device-details popup view that only loads its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class HOBOFileDeviceDetailsPopupView : ContentView
    {
        public HOBOFileDeviceDetailsPopupView()
        {
            InitializeComponent();
        }
    }
}
