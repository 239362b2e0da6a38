/*
 * Builds the desktop master-detail shell from XAML, then empties its toolbar items.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace HOBOconnect.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DesktopMainPage : MasterDetailPage
	{
		public DesktopMainPage()
		{
			InitializeComponent();

			ToolbarItems.Clear();
		}
	}
}
