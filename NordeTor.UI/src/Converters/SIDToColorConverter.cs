using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters
{
    /// <summary>
    /// Colour of a sensor id (SID) as a connection state: 0xFF (error) red, 0xFE and 0 (nothing
    /// plugged in) orange, any real sensor green.
    /// </summary>
    public class SIDToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var sid = value == null ? 0 : System.Convert.ToInt32(value);
            if (sid == 0xFF)
                return Color.Red;
            return sid == 0xFE || sid == 0 ? Color.Orange : Color.Green;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
