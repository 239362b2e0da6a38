/*
 * Shows the chosen option through the base value label. Its BindingContext is an
 * OptionsSelectViewModel, rebuilt whenever the row is reused for another setting.
 */
using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>A setting chosen from a list of options; a tap opens the option list.</summary>
    public class RadioButtonsViewCell : BaseConfigViewCell
    {
        public RadioButtonsViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            // The popup is built from the view model that is current when the row is tapped, and
            // taps are ignored while IsActive is false.
            OpenPopupOnTap(vm => new OptionSelectPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new OptionsSelectViewModel(config, property);
    }
}
