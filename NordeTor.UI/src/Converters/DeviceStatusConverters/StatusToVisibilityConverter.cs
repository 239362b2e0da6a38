using NordeTor.UI.Resources;
using LorraVex.Cloud;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.DeviceStatusConverters
{
    /// <summary>
    /// Turns a cloud result into a boolean for binding. It returns true only while the result's
    /// status is Validating and false for every other status.
    /// </summary>
    public class StatusToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var cloudResult = (CloudResult)value;
            if (value == null)
            {
                return "";
            }

            var status = cloudResult.Result;
            // A new connection status value would fall into the default case and return false.
            switch(status)
            {
                case CloudConnectionStatus.Validating:
                    return true;
                default:
                    return false;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
