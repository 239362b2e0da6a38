using System;
using System.Globalization;
using NordeTor.UI.Resources;
using LorraVex.Devices.States;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.NetworkConverters
{
    /// <summary>
    /// Converts NetworkStatus to a string of friendly text to represent the status
    /// </summary>
    /// <param name="value">GATEWAY_NETWORK_STATUS</param>
    /// <param name="targetType">is not used</param>
    /// <param name="parameter">is not used</param>
    /// <param name="culture">is not used</param>
    /// <returns>
    /// LabelStatusInternetStable = "Internet is stable"
    /// LabelStatusInternetUnstable = "Internet is unstable"
    /// LabelStatusNoInternet = "No Internet connection"
    /// LabelStatusInvalidCredentials = "Invalid credentials"
    /// </returns>
    public class NetworkStatusToStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts NetworkStatus to a string of friendly text to represent the status
        /// </summary>
        /// <param name="value">GATEWAY_NETWORK_STATUS</param>
        /// <param name="targetType">is not used</param>
        /// <param name="parameter">is not used</param>
        /// <param name="culture">is not used</param>
        /// <returns>
        /// LabelStatusInternetStable = "Internet is stable"
        /// LabelStatusInternetUnstable = "Internet is unstable"
        /// LabelStatusNoInternet = "No Internet connection"
        /// LabelStatusInvalidCredentials = "Invalid credentials"
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed GATEWAY_NETWORK_STATUS; null or another type makes this
            // cast throw.
            var status = (GATEWAY_NETWORK_STATUS)value;
            // Any status without a case below is shown as an empty string rather than failing.
            string statusText = string.Empty;

            // The text comes from AppResources; the culture argument plays no part in it.
            switch (status)
            {
                case GATEWAY_NETWORK_STATUS.VALID_CREDENTIALS:
                    statusText = AppResources.LabelStatusInternetStable;
                    break;
                // PINGABLE is worded as unstable; keep this in step with the orange it gets in
                // NetworkStatusToColorConverter.
                case GATEWAY_NETWORK_STATUS.PINGABLE:
                    statusText = AppResources.LabelStatusInternetUnstable;
                    break;
                case GATEWAY_NETWORK_STATUS.NONE:
                    statusText = AppResources.LabelStatusNoInternet;
                    break;
                // Invalid credentials get their own text, though the colour converter shows them
                // red just like NONE.
                case GATEWAY_NETWORK_STATUS.INVALID_CREDENTIALS:
                    statusText = AppResources.LabelStatusInvalidCredentials;
                    break;
            }


            return statusText;
        }

        /// <summary>
        /// Unused method for Converting converting back
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }
}
