// Stand-in for Rg.Plugins.Popup's Android start (Popup.Init): it keeps the activity that hosts the popups.
// Popups themselves go through PopupNavigation on the Forms navigation of the running app.
using Android.Content;
using Android.OS;

namespace Rg.Plugins.Popup
{
    public static partial class Popup
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>The activity that shows the popups.</summary>
        public static Context Context { get; private set; }

        public static void Init(Context context, Bundle bundle)
        {
            Context = context;
            IsInitialized = true;
        }
    }
}
