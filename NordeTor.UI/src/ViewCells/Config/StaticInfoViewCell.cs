/*
 * Uses the plain ConfigViewCellViewModel rather than a subclass, so the row has only what the base
 * view model offers: a title, the enabled state and ConfigurationValue in the value label. It adds
 * no tap or editor, so nothing here writes the setting back.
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
    /// <summary>A setting shown only: its title and value.</summary>
    public class StaticInfoViewCell : BaseConfigViewCell
    {
        public StaticInfoViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
        }

        protected override View CreateValueView() => CreateValueLabel();

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new ConfigViewCellViewModel(config, property);
    }
}
