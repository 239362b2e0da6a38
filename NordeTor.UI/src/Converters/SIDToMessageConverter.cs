using System;
using System.Globalization;
using LorraVex;
using Xamarin.Forms;

namespace NordeTor.UI.Converters
{
    /// <summary>
    /// A sensor id (SID) shown as the name of that sensor in the catalogue; the catalogue names
    /// the placeholders too ("Not Connected", "Error").
    /// </summary>
    public class SIDToMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;
            return NorsaFen.Current.GetSensorInfoBySID(System.Convert.ToInt32(value))?.SensorName ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
