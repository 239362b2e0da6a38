using NordeTor.UI.Resources;
using LorraVex.Cloud;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.DeviceStatusConverters
{
    /// <summary>
    /// Turns a cloud result into a message string. Only a result of Validating produces text, the
    /// localized validating message; every other result gives an empty string.
    /// </summary>
    public class StatusToMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var cloudResult = (CloudResult)value;
            if (value == null)
            {
                return "";
            }

            var status = cloudResult.Result;
            // The switch has only one case, so every other connection status falls through to the
            // empty string below.
            switch (status)
            {
                case CloudConnectionStatus.Validating:
                    return AppResources.MessageValidating;
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}
