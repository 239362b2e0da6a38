/*
 * Maps a reading status to a colour. Settling uses a colour resource looked up by key; Invalid is
 * red and Stabilized is green. Unstable, and any other status, falls to the default case and gets
 * orange.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class ReadingStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed ReadingStatus, or the unboxing cast throws.
            var status = (ReadingStatus)value;

            switch(status)
            {
                case ReadingStatus.Settling:
                    return Application.Current.Resources["ActionBGColor"];
                case ReadingStatus.Invalid:
                    return Color.Red;
                case ReadingStatus.Stabilized:
                    return Color.Green;
                default:
                    // Unstable has no case of its own, so it reaches this default along with any
                    // unnamed status.
                    return Color.Orange;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
