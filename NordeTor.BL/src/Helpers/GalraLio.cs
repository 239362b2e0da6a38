using PubSub;

namespace NordeTor.BL.Helpers
{
    /// <summary>
    /// The hub is process-wide and static, so its subscriptions last until they are unsubscribed.
    /// </summary>
    public class GalraLio
    {
        private static Hub _appMessenger = new Hub();

        public static Hub AppMessenger
        {
            get { return _appMessenger; }
        }

        /// <summary>
        /// AppSession to access SDK Services where AppServices dont fit the need. This Gives option to use SDK Services directly in ViewModel.
        /// </summary>
        public static AppSession Session
        {
            get { return AppSession.Current; }
        }
    }
}
