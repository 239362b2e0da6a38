using Android.App;
using NordeTor.BL.Interfaces;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// The version name and build (version code) of the installed package.
    /// </summary>
    public class AppVersionService : IAppVersion
    {
        public string GetVersion()
        {
            var context = Application.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        public string GetBuild()
        {
            var context = Application.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).LongVersionCode.ToString();
        }
    }
}
