using System;
using System.Globalization;
using Xamarin.Forms;
using NordeTor.UI.Resources;

namespace NordeTor.UI.Converters.MemoryConverters
{
    /// <summary> 
    /// Converts memory usage to a percentage string, or to a text for unknown or wrapping memory
    /// <param name="value">memory usage in percent, -1 for unknown, -2 for wrapping</param>
    /// <param name="targetType">not used</param>
    /// <param name="parameter"> not used</param>
    /// <param name="culture"> not used</param>
    /// <returns>Memory string.</returns>
    /// </summary>
    class MemoryToPercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Formatting rounds to a whole number, so 49.6 becomes "50%". String.Format uses the
            // current culture, not the culture argument.
            string valueString = "";

            double memory = (double)value;

            // The -1 and -2 sentinels are checked first, so they are never shown as a negative
            // percentage.
            if (memory == -1)
            {
                valueString = AppResources.LabelMemoryUnknown;
            }
            else if (memory == -2)
            {
                valueString = AppResources.LabelMemoryWrapping;

            }
            else
                valueString = String.Format("{0:0}%", memory);

            return valueString;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
