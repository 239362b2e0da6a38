using System;
using System.Globalization;
using LorraVex.Devices;
using LorraVex.Devices.States;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.NetworkConverters
{
    /// <summary>
    /// Converts NetworkStatus to a specific Connectivity Image
    /// </summary>
    /// <param name="value">GATEWAY_NETWORK_TYPE</param>
    /// <param name="targetType">is not used</param>
    /// <param name="parameter">is not used</param>
    /// <param name="culture">is not used</param>
    /// <returns>icon font glyph of the connectivity image</returns>
    public class NetworkTypeToImageConverter : IValueConverter
    {
        /// <summary>
        /// Converts NetworkStatus to a specific Connectivity Image
        /// </summary>
        /// <param name="value">GATEWAY_NETWORK_TYPE</param>
        /// <param name="targetType">is not used</param>
        /// <param name="parameter">is not used</param>
        /// <param name="culture">is not used</param>
        /// <returns>icon font glyph of the connectivity image</returns>
        //this code uses fonts for the status
        //now the values for GATEWAY_NETWORK_TYPE are as follow
        //ETHERNET = 0
        //WIFI =1
        //CELLULAR = 2
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed GATEWAY_NETWORK_TYPE; null or another type makes this cast
            // throw.
            var networkType = (GATEWAY_NETWORK_TYPE)value;
            // The default is the same glyph as CELLULAR, so any type outside the three checks
            // below shows the cellular icon.
            string imageName = "\uE943";

            // These strings are icon font glyphs, not file names; the bound label must use that
            // font for them to render.
            if (networkType == GATEWAY_NETWORK_TYPE.ETHERNET) imageName = "\uE91B";
            else if (networkType == GATEWAY_NETWORK_TYPE.WIFI) imageName = "\uE952";
            else if (networkType == GATEWAY_NETWORK_TYPE.CELLULAR) imageName = "\uE943";

            return imageName;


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
