using Plugin.Connectivity;

namespace LorraVex.Common
{
    /// <summary>
    /// Messenger Class used to communicate between application layers
    /// </summary>
    public class Messenger : PubSub.Hub
    {
        /// <summary>
        /// Gets single Messenger instance
        /// </summary>
        public static Messenger Current => _internal;

        /// <summary>
        /// private constructor to enforce singleton pattern
        /// </summary>
        private Messenger() { }

        /// <summary>
        /// Created once by the static initializer; the private constructor leaves Current as the
        /// only instance, shared by every publisher and subscriber.
        /// </summary>
        private static Messenger _internal = new Messenger();
    }
}
