using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    /// <summary>
    /// Returns a border width as a boxed int: 3 for Stable and Unstable points, which have a
    /// reading, and 2 for every other status.
    /// </summary>
    public class PointStatusToBorderWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;

            if(status == CalibrationPointStatus.Stable || status == CalibrationPointStatus.Unstable)
                return 3;
            
            // Pending, Skipped and any other status get the thinner border.
            return 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
