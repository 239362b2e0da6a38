/*
 * Code-behind for a content view whose only work is loading its XAML layout.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class NetworkSettingsView : ContentView
    {
        public NetworkSettingsView()
        {
            InitializeComponent();
        }
    }
}
