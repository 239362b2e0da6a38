using System.Collections.Generic;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>
    /// A gateway's network row: the network it uses (its NetworkType property); a tap opens the
    /// network settings popup.
    /// </summary>
    public class NetworkSettingsConfigViewCell : BaseConfigViewCell
    {
        public NetworkSettingsConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            OpenPopupOnTap(vm => new NetworkSettingsPopup(vm));
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new InfoConfigViewCellViewModel(config, property)
            {
                ConfigurationValue = ((GATEWAY_NETWORK_TYPE)property[0].GetPropertyValue().AsInteger32).ToString()
            };
    }
}
