/*
 * Mac popup page that hosts an option selection view, sized to 500 by 300 before its XAML loads,
 * then bound to the given view model and configuring that view from it.
 */
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.Mac
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionSelectPopup_mac : BaseMacPopupPage
    {
        public OptionSelectPopup_mac()
        {
            InitializeComponent();
        }

        public OptionSelectPopup_mac(ConfigViewCellViewModel Vm)
        {
            ExpectedWidth = 500;
            ExpectedHeight = 300;

            InitializeComponent();

            BindingContext = Vm;

            // This must come after InitializeComponent, because optionSelectView is assigned only
            // when the XAML loads.
            optionSelectView.Configure(Vm);
        }
    }
}
