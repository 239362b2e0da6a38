/*
 * Picks a background colour resource for a calibration point. Skipped points use their own key;
 * every other status uses the common background key.
 */
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class PointStatusToBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;

            if(status == CalibrationPointStatus.Skipped)
            {
                return Application.Current.Resources["BufferSkippedBackgroundColor"];
            }

            // Pending, Stable, Unstable and any other status share this background.
            return Application.Current.Resources["BufferBackgroundColor"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
