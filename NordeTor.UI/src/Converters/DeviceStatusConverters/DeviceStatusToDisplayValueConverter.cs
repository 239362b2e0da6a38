/*
 * Turns a device status into display text by building a resource key from the value's string form
 * and looking it up through ResourceLoader. The static overload passes the status as a string
 * through the instance Convert, so both paths build the same key.
 */
using NordeTor.UI.Utilities;
using LorraVex.Devices.States;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.DeviceStatusConverters
{
    public class DeviceStatusToDisplayValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = value;
            // The key is the prefix followed by ToString(); for example, a status whose string is
            // LOGGING looks up Label_LOGGING.
            var statusString = ResourceLoader.GetResource($"Label_{status.ToString()}", null); ;
            // A missing or empty resource is returned as an empty string.
            return string.IsNullOrEmpty(statusString) ? "" : statusString;

            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }

        public static string Convert(DeviceStatus status)
        {
            // Passing the status's string form gives the same key that the boxed enum would give.
            object statusString = new DeviceStatusToDisplayValueConverter().Convert(status.ToString(), null, null, null);
            return (string)statusString;
        }
    }
}
