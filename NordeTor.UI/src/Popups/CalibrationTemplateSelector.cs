/*
 * Picks how each calibration item is displayed: the summary template for items flagged as the
 * summary, the step template for all others.
 */
using NordeTor.UI.ViewModels.ConnectedServices;
using Xamarin.Forms;

namespace NordeTor.UI.Popups
{
    public class CalibrationTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CalibrationStep { get; set; }

        public DataTemplate CalibrationSummary { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Every item must be a CalibrationInfo, because any other type makes this cast throw.
            return ((CalibrationInfo)item).IsCalibrationSummary ? CalibrationSummary : CalibrationStep;
        }
    }
}
