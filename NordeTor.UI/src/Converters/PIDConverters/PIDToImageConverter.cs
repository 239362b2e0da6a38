using System;
using System.Globalization;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.PIDConverters
{
    /// <summary>
    /// The picture of a logger model from its product id (e.g. 8961), through the shared
    /// PID-to-image table.
    /// </summary>
    public class PIDToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return PIDToImageConversionHelper.PIDToImageConversionInstance[System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
