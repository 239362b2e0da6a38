using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>The app's name and version; reached from the settings.</summary>
    public partial class HelpAboutPage : ContentPage
    {
        public HelpAboutPage()
        {
            InitializeComponent();
        }
    }
}
