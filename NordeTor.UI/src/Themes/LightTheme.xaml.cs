using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Themes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LightTheme : ResourceDictionary
	{
		/// <summary>
		/// Loads the colour and brush resources of the light theme declared in the XAML.
		/// </summary>
		public LightTheme ()
		{
			InitializeComponent ();
		}
	}
}
