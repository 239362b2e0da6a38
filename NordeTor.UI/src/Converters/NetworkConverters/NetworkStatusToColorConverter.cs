using System;
using System.Collections.Generic;
using System.Globalization;
using LorraVex.Devices;
using LorraVex.Devices.States;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.NetworkConverters
{
    /// <summary>
    /// Converts NetworkStatus to a color (red, orange, or green)
    /// <param name="value">GATEWAY_NETWORK_STATUS</param>
    /// <param name="targetType">is not used</param>
    /// <param name="parameter">is not used</param>
    /// <param name="culture">is not used</param>
    /// <returns>Xamarin.Forms.Color</returns>
    /// </summary>
    public class NetworkStatusToColorConverter : IValueConverter
    {
        /// <summary>
        /// Statuses missing from this table fall back to orange in Convert, so an entry added here
        /// overrides that default. The field is public, so a caller can change the mapping per
        /// instance.
        /// </summary>
        public Dictionary<GATEWAY_NETWORK_STATUS, Color> NetworkStatusDictionary = new Dictionary<GATEWAY_NETWORK_STATUS, Color>
            {
                { GATEWAY_NETWORK_STATUS.NONE, Color.Red },
                { GATEWAY_NETWORK_STATUS.VALID_CREDENTIALS, Color.Green },
                { GATEWAY_NETWORK_STATUS.INVALID_CREDENTIALS, Color.Red },
                { GATEWAY_NETWORK_STATUS.PINGABLE, Color.Orange },
            };

        /// <summary>
        /// Converts NetworkStatus to a color (red, orange, or green)
        /// </summary>
        /// <param name="value">GATEWAY_NETWORK_STATUS</param>
        /// <param name="targetType">is not used</param>
        /// <param name="parameter">is not used</param>
        /// <param name="culture">is not used</param>
        /// <returns>Xamarin.Forms.Color</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed GATEWAY_NETWORK_STATUS; null or another type makes this
            // cast throw.
            var status = (GATEWAY_NETWORK_STATUS)value;
            // Orange stays when the status has no entry, because TryGetValue is only reached for
            // known keys.
            Color statusColor = Color.Orange;
            if (NetworkStatusDictionary.ContainsKey(status))
            {
                NetworkStatusDictionary.TryGetValue(status, out statusColor);
            }

            return statusColor;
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
            return 0;
        }
    }
}
