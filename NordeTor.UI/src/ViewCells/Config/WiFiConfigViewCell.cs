/*
 * Shows the gateway's Wi-Fi value through the base label, backed by a WiFiConfigViewModel that is
 * remade each time the row is reused.
 */
using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>A gateway's Wi-Fi row (its network's name); a tap opens the Wi-Fi popup.</summary>
    public class WiFiConfigViewCell : BaseConfigViewCell
    {
        public WiFiConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            // A tap hands the row's current WiFiConfigViewModel to the popup; while IsActive is
            // false the tap is ignored.
            OpenPopupOnTap(vm => new WiFiConfigPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new WiFiConfigViewModel(config, property);
    }
}
