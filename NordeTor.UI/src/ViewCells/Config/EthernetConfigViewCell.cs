/*
 * Shows a gateway's Ethernet setting as a label row, wrapped in an EthernetConfigViewModel, whose
 * tap opens the Ethernet popup for the row's current view model.
 */
using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>A gateway's Ethernet row (DHCP or its address and router); a tap opens the Ethernet popup.</summary>
    public class EthernetConfigViewCell : BaseConfigViewCell
    {
        public EthernetConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            OpenPopupOnTap(vm => new EthernetConfigPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        /// <summary>
        /// Called from the base constructor before this class's constructor body runs, and again on
        /// each reuse, so it must not rely on anything set here.
        /// </summary>
        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new EthernetConfigViewModel(config, property);
    }
}
