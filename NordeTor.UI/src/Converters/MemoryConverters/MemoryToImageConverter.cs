/*
 * Picks an icon-font glyph for memory usage. The glyph comes from two sentinel values or from one
 * of six bands of the usage value.
 */
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.MemoryConverters
{
    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly.
    /// </summary>
    class MemoryToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string imageName = "";
            // The value must be a boxed double; a boxed int or any other numeric type fails this
            // unboxing cast even when its value is the same.
            double memory = (double)value;
            //E941 Wrap
            //E940 Unknown
        
            if (memory == -2) //wrap
            { imageName = "\uE941"; }
            else if (memory == -1) //No memory value
            { imageName = "\uE940"; }
            else if (memory >= 0 && memory < 10)
            { imageName = "\uE93A"; }
            else if (memory >= 10 && memory < 30)
            { imageName = "\uE93B"; }
            else if (memory >= 30 && memory < 50)
            { imageName = "\uE93C"; }
            else if (memory >= 50 && memory < 70)
            { imageName = "\uE93D"; }
            else if (memory >= 70 && memory < 90)
            { imageName = "\uE93E"; }
            else
            { imageName = "\uE93F"; }

            return imageName;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
