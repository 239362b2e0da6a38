/*
 * Turns a calibration point status into a boolean for binding. It returns true only for Stable and
 * Unstable, meaning a reading exists; every other status returns false.
 */
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class CalibrationStatusToVisiblityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;

            if(status==CalibrationPointStatus.Stable||status==CalibrationPointStatus.Unstable)
            {
                return true;
            }else if(status==CalibrationPointStatus.Skipped||status==CalibrationPointStatus.Pending)
            {
                // Skipped and Pending give the same result as the fallthrough below, so any status
                // other than Stable or Unstable yields false.
                return false;
            }

            return false;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
