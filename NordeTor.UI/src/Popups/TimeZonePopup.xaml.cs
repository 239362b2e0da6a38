/*
 * Shows a time zone selection popup and, each time its binding context changes, brings the
 * currently checked zone into view in the list.
 */
using NordeTor.UI.Models.Options;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Interfaces.Animations;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    public partial class TimeZonePopup : BasePopupPage
    {
        public TimeZonePopup(object model)
        {
            InitializeComponent();
            BindingContext = model;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = BindingContext as TimeZoneLoggingPopupViewModel;
            // The first zone whose check mark is visible counts as the selection; with none
            // checked, the list keeps its position.
            var selectedTimeZone = vm.TimeZones.FirstOrDefault(t => t.IsCheckVisible);
            if (selectedTimeZone == null) return;
            this.unitsOptions.ScrollTo(selectedTimeZone, false);
        }
    }
}
