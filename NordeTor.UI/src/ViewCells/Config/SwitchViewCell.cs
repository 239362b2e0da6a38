using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>An on/off setting; toggling the switch writes it to the logger.</summary>
    public class SwitchViewCell : BaseConfigViewCell
    {
        public SwitchViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
        }

        protected override View CreateValueView()
        {
            var toggle = new Switch { VerticalOptions = LayoutOptions.Center };
            toggle.SetBinding(Switch.IsToggledProperty, nameof(SwitchViewCellViewModel.IsOn), BindingMode.OneWay);
            toggle.Toggled += (s, e) =>
            {
                // A change coming from the view model (a refresh from the logger) is not written back.
                if (IsActive && ViewModel is SwitchViewCellViewModel vm && vm.IsOn != e.Value)
                    vm.Toggled(e.Value);
            };
            return toggle;
        }

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new SwitchViewCellViewModel(config, property);
    }
}
