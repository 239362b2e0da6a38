/*
 * Maps a reading status to a localized description string. Settling, Invalid, Stabilized and
 * Unstable each have their own resource, and any other status value returns an empty string. The
 * resource names are used exactly as they are spelled.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class ReadingStatusToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed ReadingStatus, or the unboxing cast throws.
            var status = (ReadingStatus)value;

            switch(status)
            {
                case ReadingStatus.Settling:
                    return AppResources.DescCaibrationStablising;
                case ReadingStatus.Invalid:
                    return AppResources.DescCaibrationInvalid;
                case ReadingStatus.Stabilized:
                    return AppResources.DescCaibrationValid;
                case ReadingStatus.Unstable:
                    return AppResources.DescCaibrationUnstable;
                default:
                    // An unnamed status gives empty text rather than an exception.
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
