/*
 * Code-behind for a popup page that loads its compiled XAML layout and, when given a
 * ConfigViewCellViewModel, binds its controls to it.
 */
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Pages;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkSettingsPopup : BasePopupPage
    {
        public NetworkSettingsPopup()
        {
            InitializeComponent();
        }

        public NetworkSettingsPopup(ConfigViewCellViewModel Vm)
        {
            InitializeComponent();

            // The parameterless constructor leaves the binding context unset, so XAML bindings
            // resolve only when this overload supplies the view model.
            BindingContext = Vm;
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }
    }
}
