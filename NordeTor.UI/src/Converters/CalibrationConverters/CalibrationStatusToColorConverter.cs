/*
 * Maps a calibration point status to a fixed colour. Stable gives green; Unstable, Pending and
 * Skipped give orange; any other status value gives red.
 */
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class CalibrationStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;

            if(status == CalibrationPointStatus.Stable)
            {
                return Color.Green;
            }else if(status==CalibrationPointStatus.Unstable
                    ||status==CalibrationPointStatus.Pending
                    ||status == CalibrationPointStatus.Skipped)
            {
                return Color.Orange;
            }

            // Reached only by status values outside the four named above.
            return Color.Red;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
