using System;
using System.Globalization;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Converters
{
    /// <summary>
    /// Signal strength glyph of the app's icon font from an RSSI in dBm: the signal quality
    /// (DbmUtility) picks one of four bars glyphs, weakest first.
    /// </summary>
    public class SignalToImageConverter : IValueConverter
    {
        private static readonly string[] SignalGlyphs = { "\uE946", "\uE947", "\uE948", "\uE945" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var rssi = value == null ? -100 : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
            var quality = Math.Max(0, Math.Min(100, DbmUtility.DbmToQualityInPercentage(rssi)));
            return SignalGlyphs[Math.Min(SignalGlyphs.Length - 1, quality * SignalGlyphs.Length / 100)];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
