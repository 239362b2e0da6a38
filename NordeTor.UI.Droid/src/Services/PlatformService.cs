/*
 * Thin wrappers over Android APIs. The Bluetooth and location checks read system objects and
 * report false when the adapter or manager is absent. The three settings screens start through one
 * helper that picks the context to launch from. The root folder comes from the IUtilityService
 * resolved through NorsaFen.Current.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Locations;
using Android.Provider;
using LorraVex;
using LorraVex.Utilities;
using NordeTor.UI.Interfaces;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// Android features the shared UI asks for: the Bluetooth adapter, the location switch, the system
    /// settings screens, opening a web address and the app's root folder.
    /// </summary>
    public class PlatformService : IPlatformService
    {
        public bool IsBluetoothEnabled()
        {
            // A device without Bluetooth has no default adapter, which reads as disabled.
            return BluetoothAdapter.DefaultAdapter?.IsEnabled ?? false;
        }

        public void EnableBluetooth()
        {
            // Does nothing without an adapter; Enable returns before the radio is on, so
            // IsBluetoothEnabled can still read false right after.
            BluetoothAdapter.DefaultAdapter?.Enable();
        }

        public bool IsLocationServiceEnabled()
        {
            var locationManager = Android.App.Application.Context.GetSystemService(Context.LocationService) as LocationManager;
            return locationManager?.IsLocationEnabled ?? false;
        }

        public void OpenLocationSettings()
        {
            StartSettings(new Intent(Settings.ActionLocationSourceSettings));
        }

        public void OpenPermissionsSettings()
        {
            var intent = new Intent(Settings.ActionApplicationDetailsSettings);
            intent.PutExtra("package", Android.App.Application.Context.PackageName);
            StartSettings(intent);
        }

        public Task OpenFileSystemSettings()
        {
            StartSettings(new Intent(Settings.ActionManageAppAllFilesAccessPermission));
            // The screen is started synchronously; the returned task is already complete and does
            // not wait for the user.
            return Task.CompletedTask;
        }

        public Task OpenUriAsync(string uri)
        {
            // new Uri throws on a null, relative or malformed address before anything opens.
            Device.OpenUri(new Uri(uri));
            return Task.CompletedTask;
        }

        /// <summary>
        /// The folder the app keeps its files in, created if missing.
        /// </summary>
        public string GetRootOnsetDirectory()
        {
            // .Result blocks the calling thread until the utility service has returned the path.
            var rootFolder = NorsaFen.Current.GetInstance<IUtilityService>().GetDefaultPath().Result;
            Directory.CreateDirectory(rootFolder);
            return rootFolder;
        }

        private static void StartSettings(Intent intent)
        {
            // The foreground activity is used when there is one; the application context serves
            // only when no activity is current.
            Context context = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity ?? Android.App.Application.Context;
            context.StartActivity(intent);
        }
    }
}
