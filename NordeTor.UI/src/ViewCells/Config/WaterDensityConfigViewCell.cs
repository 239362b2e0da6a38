/*
 * Displays the water parameters through the base value label, with a WaterParameterPopupViewModel
 * as the row's BindingContext.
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
    /// <summary>The water parameters row; a tap opens the water parameters popup.</summary>
    public class WaterDensityConfigViewCell : BaseConfigViewCell
    {
        public WaterDensityConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            // That same view model object, taken when the row is tapped, becomes the popup's
            // input, so the row and the popup work on one instance; inactive rows ignore taps.
            OpenPopupOnTap(vm => new WaterParametersPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new WaterParameterPopupViewModel(config, property);
    }
}
