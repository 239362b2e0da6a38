using Android.Content;
using Android.Content.Res;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;

namespace NordeTor.UI.Droid.BroadcastReceivers
{
    /// <summary>
    /// Receives configuration changes and tells the shared UI whether the screen is now in landscape.
    /// </summary>
    public class OrientationBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent?.Action != Intent.ActionConfigurationChanged)
                return;

            var isLandscape = context.Resources.Configuration.Orientation == Orientation.Landscape;
            GalraLio.AppMessenger.Publish(new OrientationChangeMessage(isLandscape));
        }
    }
}
