/*
 * Code-behind for a Xamarin.Forms view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DevicePasswordView : ContentView
	{
		public DevicePasswordView()
		{
			// Creates the child elements declared in the view's XAML.
			InitializeComponent();
		}
	}
}
