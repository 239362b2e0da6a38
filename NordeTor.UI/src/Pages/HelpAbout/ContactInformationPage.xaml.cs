using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages
{
    /// <summary>The maker's phone number and website; the navigation service binds it to the ContactInformationViewModel.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInformationPage : ContentPage
    {
        public ContactInformationPage()
        {
            InitializeComponent();
        }
    }
}
