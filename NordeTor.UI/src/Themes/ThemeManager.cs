using System.Linq;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Themes
{
    /// <summary>
    /// Puts the colour dictionary of the chosen theme (Preferences.CurrentTheme) into the
    /// application resources, replacing the one loaded before, and tells the app it was loaded.
    /// </summary>
    public static class ThemeManager
    {
        public static Theme GetCurrentTheme()
        {
            return Preferences.CurrentTheme;
        }

        public static void LoadTheme()
        {
            LoadTheme(GetCurrentTheme());
        }

        public static void LoadTheme(Theme theme)
        {
            var mergedDictionaries = Application.Current.Resources.MergedDictionaries;
            foreach (var loaded in mergedDictionaries.Where(d => d is DarkTheme || d is LightTheme).ToList())
            {
                mergedDictionaries.Remove(loaded);
            }
            mergedDictionaries.Add(theme == Theme.Dark ? new DarkTheme() : new LightTheme());
            GalraLio.AppMessenger.Publish(new LoadThemeMessage(theme));
        }
    }
}
