using System;
using System.Globalization;
using LorraVex.Sensors;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Converters
{
    /// <summary>
    /// A reading's value and units in the units chosen in the settings (0 = US), as the devices
    /// list's tiles show them.
    /// </summary>
    public class SensorReadingToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is SensorReading reading))
                return string.Empty;
            return Preferences.Units == 0 ? reading.ToStringUS() : reading.ToStringSI();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
