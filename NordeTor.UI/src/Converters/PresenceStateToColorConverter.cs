using System;
using System.Globalization;
using LorraVex.Devices;
using Xamarin.Forms;

namespace NordeTor.UI.Converters
{
    /// <summary>
    /// Background colour of a device tile from its presence state, taken from the current theme: a
    /// logger whose button was pushed (PickMe) stands out, one not heard from lately (STALE, GONE)
    /// is dimmed, and any other gets the normal tile colour.
    /// </summary>
    public class PresenceStateToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key;
            switch (value is PresenseState state ? state : PresenseState.NothingPossibleNotLogging)
            {
                case PresenseState.PickMe:
                    key = "BackgroundButtonPush";
                    break;
                case PresenseState.STALE:
                case PresenseState.GONE:
                    key = "BackgroundStale";
                    break;
                default:
                    key = "BackgroundNew";
                    break;
            }
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var color) ? color : Color.Default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
