/*
 * Maps a reading status to a localized status message. Settling, Invalid, Stabilized and Unstable
 * each have their own message, and any other status value returns an empty string.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class ReadingStatusToMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed ReadingStatus, or the unboxing cast throws.
            var status = (ReadingStatus)value;

            switch(status)
            {
                case ReadingStatus.Settling:
                    return AppResources.MessageReadingStablizingStatus;
                case ReadingStatus.Invalid:
                    return AppResources.MessageReadingInvalidStatus;
                case ReadingStatus.Stabilized:
                    // Stabilized uses the same stable-status message that the calibration point
                    // status converter shows for Stable.
                    return AppResources.MessageReadingStableStatus;
                case ReadingStatus.Unstable:
                    // Unstable shares its message with the calibration point status converter's
                    // Unstable case.
                    return AppResources.MessageReadingUnstableStatus;
                default:
                    return "";
            }
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
