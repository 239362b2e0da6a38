/*
 * Turns a selected flag into the tab bar's selected or plain item colour from application
 * resources; converting back is unsupported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace HOBOconnect.Pages.MasterDetail
{
    public class SelectedToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value throws on the cast.
            return (bool)value ? (Color)Application.Current.Resources["TabBarSelectedItemColor"] : (Color)Application.Current.Resources["TabBarItemColor"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
