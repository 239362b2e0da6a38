// Stand-in of Syncfusion.Licensing: the key the app registers is kept as given. It checks nothing and grants
// nothing (the stand-in controls need no licence, and no check of the app relies on it).
namespace Syncfusion.Licensing {
	public static class SyncfusionLicenseProvider {
		public static string RegisteredKey { get; private set; }
		public static void RegisterLicense (string licenseKey) => RegisteredKey = licenseKey;
	}
}
