using System;
using System.Globalization;
using LorraVex.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.PIDConverters
{
    /// <summary>
    /// Model name (e.g. "MX2301") from a product id given as its decimal string (e.g. "8961"); a
    /// value that is not a number is shown as it is.
    /// </summary>
    public class PIDToModelNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pid = value?.ToString();
            return short.TryParse(pid, NumberStyles.Integer, CultureInfo.InvariantCulture, out var modelNumber)
                ? UtilityMethods.ModelNameFromNumber(modelNumber)
                : pid;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
