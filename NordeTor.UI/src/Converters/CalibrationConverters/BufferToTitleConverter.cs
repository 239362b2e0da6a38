/*
 * Maps a pH calibration buffer point type to a localized title string. Ph7 and Ph4 get their own
 * titles, and any other point type gets the buffer 10 title.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class BufferToTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed CalibrationPointType, or the unboxing cast throws.
            var buffer = (CalibrationPointType)value;

            if(buffer == CalibrationPointType.Ph7)
            {
                return AppResources.TitleBuffer7;
            }
            else if(buffer == CalibrationPointType.Ph4)
            {
                return AppResources.TitleBuffer4;
            }

            // Reached by every point type that is neither Ph7 nor Ph4.
            return AppResources.TitleBuffer10;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
