using NordeTor.UI.Interfaces;
using System.Globalization;
using System.Threading;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// The device language as a .NET culture, and setting the culture the app formats and translates with.
    /// </summary>
    public class LocalizeService : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            return CultureInfo.CurrentUICulture;
        }

        public void SetLocale(CultureInfo cultureInfo)
        {
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        }
    }
}
