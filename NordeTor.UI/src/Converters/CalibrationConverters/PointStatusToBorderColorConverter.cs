using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    /// <summary>
    /// Maps each of the four named calibration point statuses to its own border-colour resource key
    /// in the application's resource dictionary. An unnamed status value falls to the default case,
    /// which returns an empty string instead of a resource value.
    /// </summary>
    public class PointStatusToBorderColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;

            switch(status)
            {
                case CalibrationPointStatus.Pending:
                    return Application.Current.Resources["BufferPendingBorderColor"];
                case CalibrationPointStatus.Stable:
                    return Application.Current.Resources["BufferStableBorderColor"];
                case CalibrationPointStatus.Unstable:
                    return Application.Current.Resources["BufferUnstableBorderColor"];
                case CalibrationPointStatus.Skipped:
                    return Application.Current.Resources["BufferSkippedBorderColor"];
                default:
                    // This value is a string, not a colour, so a binding that expects a colour
                    // receives a value of a different type.
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
