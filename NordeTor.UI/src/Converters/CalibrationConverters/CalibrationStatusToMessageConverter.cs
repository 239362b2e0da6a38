/*
 * Maps a calibration point status to a localized status message. Stable, Unstable and Pending each
 * have their own message. Skipped, and any status value not named here, share the skipped message.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class CalibrationStatusToMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed CalibrationPointStatus, or the unboxing cast throws.
            var status = (CalibrationPointStatus)value;


            if(status == CalibrationPointStatus.Stable)
            {
                return AppResources.MessageReadingStableStatus;
            }
            else if(status == CalibrationPointStatus.Unstable)
            {
                return AppResources.MessageReadingUnstableStatus;
            }
            else if(status == CalibrationPointStatus.Pending)
            {
                return AppResources.MessageReadingPendingStatus;
            }

            // Skipped gets here, and so does any other status value, so an added status would show
            // the skipped text.
            return AppResources.MessageReadingSkippedStatus;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
