using NordeTor.UI.ViewModels;
using NordeTor.UI.Views.Devices;
using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>
    /// The device page's behaviour: which of the list views kept in the page resources shows the
    /// devices on this platform, the search box on desktop, and searching as the user types.
    /// </summary>
    public partial class DevicesPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (DeviceContentContainer.Content == null)
            {
                // Phones use the plain list; the desktop platforms show the devices as tiles.
                string listKey;
                switch (Device.RuntimePlatform)
                {
                    case Device.UWP:
                        listKey = "syncfusionListView";
                        break;
                    case Device.macOS:
                        listKey = "CollectionViewTemplate";
                        break;
                    default:
                        listKey = "ListViewTemplate";
                        break;
                }
                DeviceContentContainer.Content = (View)Resources[listKey];
            }
            // macOS has no navigation bar title view, so the page shows its own search bar.
            macOSSearchView.IsVisible = Device.RuntimePlatform == Device.macOS;
        }

        private void OnSearchTextChange(object sender, TextChangedEventArgs e)
        {
            (BindingContext as BaseDevicesViewModel)?.SearchTextChanged(e.NewTextValue);
        }

        /// <summary>Tile of the collection view: the device view bound to its device.</summary>
        private object LoadDataTemplate()
        {
            return new DeviceInfoView { Margin = new Thickness(5), Padding = new Thickness(0) };
        }
    }
}
