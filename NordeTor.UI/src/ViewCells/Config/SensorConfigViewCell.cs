/*
 * Displays a sensor setting as the base value label over a SensorConfigViewCellViewModel, which
 * UpdateConfigAndPropertyEntry replaces when the row is reused.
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
    /// <summary>A sensor's row; a tap opens the sensor's configuration popup.</summary>
    public class SensorConfigViewCell : BaseConfigViewCell
    {
        public SensorConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            // The popup receives the row's current view model itself, fetched when the row is
            // tapped; taps while IsActive is false, or with no view model, do nothing.
            OpenPopupOnTap(vm => new SensorConfigurationPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new SensorConfigViewCellViewModel(config, property);
    }
}
