/*
 * Loads the theme's XAML resources into a compiled resource dictionary when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Themes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DarkTheme : ResourceDictionary
	{
		public DarkTheme ()
		{
			InitializeComponent ();
		}
	}
}
