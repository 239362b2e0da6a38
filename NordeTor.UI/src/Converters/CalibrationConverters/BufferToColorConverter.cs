/*
 * Maps a pH calibration buffer point type to a colour, looked up by key in the application's
 * resource dictionary. Ph7 and Ph4 have their own keys, and every other point type falls through
 * to the buffer 10 colour.
 */
using NordeTor.UI.Resources;
using LorraVex.Devices.Calibration.pH;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.CalibrationConverters
{
    public class BufferToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing requires a boxed CalibrationPointType; any other type throws
            // InvalidCastException.
            var buffer = (CalibrationPointType)value;

            if (buffer == CalibrationPointType.Ph7)
            {
                return Application.Current.Resources["Buffer7Color"];
            }
            else if (buffer == CalibrationPointType.Ph4)
            {
                return Application.Current.Resources["Buffer4Color"];
            }

            // Any point type other than Ph7 or Ph4 reaches this line.
            return Application.Current.Resources["Buffer10Color"];

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
