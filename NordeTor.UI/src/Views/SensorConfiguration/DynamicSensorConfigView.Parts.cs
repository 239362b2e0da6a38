using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
using Xamarin.Forms;

namespace NordeTor.UI.Views.SensorConfiguration
{
    public partial class DynamicSensorConfigView
    {
        public DynamicSensorConfigView()
        {
            InitializeComponent();
        }

        /// <summary>Leaving a scaling entry checks the custom scaling that was typed.</summary>
        private void ScaledValueEntryUncofused(object sender, FocusEventArgs e)
        {
            (BindingContext as DynamicSensorConfig)?.ValidateScaling();
        }
    }
}
