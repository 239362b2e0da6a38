/*
 * Stores the logged-in flag in the inherited AppSettings under the key "IsLoggedIn", reading false
 * until a value has been written.
 */
using NordeTor.UI.Utilities;

namespace HOBOconnect.Helpers
{
    public class AppPreferences : Preferences
    {
        public static bool IsLoggedIn
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(IsLoggedIn), false);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(IsLoggedIn), value);
            }
        }
    }
}
