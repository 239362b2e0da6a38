/*
 * Tabbed main page built from XAML, shown without a navigation bar and, on iOS, with an opaque
 * rather than translucent tab bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace HOBOconnect.Pages
{
    public partial class MainPage : TabbedPage
    {
        public MainPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.TabbedPage.SetTranslucencyMode(On<Xamarin.Forms.PlatformConfiguration.iOS>(), Xamarin.Forms.PlatformConfiguration.iOSSpecific.TranslucencyMode.Opaque);
        }
    }
}
