// Stand-in of Sharpnado's Android initializer: it keeps the two settings the app passes. No Sharpnado control
// is used by the app, so nothing else reads them.
namespace Sharpnado.Presentation.Forms.Droid {
	public static class SharpnadoInitializer {
		public static bool IsInitialized { get; private set; }
		public static bool LoggerEnabled { get; private set; }
		public static bool HandleNativeErrors { get; private set; }

		public static void Initialize (bool loggerEnable = false, bool handleNativeErrors = false)
		{
			LoggerEnabled = loggerEnable;
			HandleNativeErrors = handleNativeErrors;
			IsInitialized = true;
		}
	}
}
