using System.Globalization;

namespace NordeTor.UI.Interfaces
{
    /// <summary>The device's language, as the platform reports it, and setting it for the app.</summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo cultureInfo);
    }
}
