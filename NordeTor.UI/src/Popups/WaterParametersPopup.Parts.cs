using NordeTor.UI.Controls.Components;
using Xamarin.Forms;

namespace NordeTor.UI.Popups
{
    /// <summary>
    /// The named parts that InitializeComponent (WaterParametersPopup.Layout) builds, and the row
    /// templates of its three option lists; each template builds its rows through the popup.
    /// </summary>
    public partial class WaterParametersPopup
    {
        private StackLayout waterParameterView;
        private TelnotroTitle title;
        private Label LabelInfoIcon;
        private StackLayout optionsSelectUnits;
        private StackLayout optionSelectDensity;
        private StackLayout optionsSelectWaterDensityUnits;
        private Entry manualEntry;

        private sealed class ReferenceWaterLevelUnitTemplate
        {
            internal WaterParametersPopup root;

            internal object LoadDataTemplate() => root.CreateReferenceLevelUnitItem();
        }

        private sealed class WaterDensityTemplate
        {
            internal WaterParametersPopup root;

            internal object LoadDataTemplate() => root.CreateWaterDensityItem();
        }

        private sealed partial class WaterDensityUnitTemplate
        {
            internal WaterParametersPopup root;
        }
    }
}
