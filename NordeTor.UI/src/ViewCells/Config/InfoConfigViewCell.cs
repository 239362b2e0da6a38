/*
 * Serves as the fallback row: it reuses the base label for the value and wraps each config and
 * property list in an InfoConfigViewCellViewModel. With no tap attached, the row only displays,
 * and a new shown value comes only from a new view model.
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
    /// <summary>The row of a setting with no row of its own: its title and value.</summary>
    public class InfoConfigViewCell : BaseConfigViewCell
    {
        public InfoConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new InfoConfigViewCellViewModel(config, property);
    }
}
