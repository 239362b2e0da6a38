using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Views.Devices
{
    /// <summary>
    /// A logger's setting rows, from its configuration view model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For hosts that close the view themselves.
        /// </summary>
        public void HideBackButton()
        {
            backButton.IsVisible = false;
        }
    }
}
