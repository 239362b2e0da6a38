/*
 * Puts the app's permission interface on top of the Plugin.Permissions API. App values become
 * plugin values through direct enum casts, so the numeric values of AppPermission and Permission,
 * and of AppPermissionStatus and PermissionStatus, must line up. Only Location and Storage are
 * handled. Any other permission throws NotImplementedException. RequestPermissionsAsync also
 * publishes its results as a PermissionStateChangedMessage, so features can react.
 */
using NordeTor.BL.Helpers;
using NordeTor.UI.Services.PermissionService;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeTor.UI.Droid.Services
{
    public class PermissionService : IPermissionService
    {
        #region Implementation

        /// <summary>
        /// Picks the plugin's typed check for Location or Storage and casts the resulting status
        /// back to the app enum.
        /// </summary>
        public async Task<AppPermissionStatus> CurrentPermissionStatus(AppPermission appPermission)
        {
            var permissionToCheck = ToPluginPermission(appPermission);
            PermissionStatus permissionResult = PermissionStatus.Unknown;

            if (permissionToCheck == Permission.Location)
            {
                permissionResult = await CrossPermissions
                     .Current
                     .CheckPermissionStatusAsync<LocationPermission>();
            }
            else if (permissionToCheck == Permission.Storage)
            {
                permissionResult = await CrossPermissions
                     .Current
                     .CheckPermissionStatusAsync<StoragePermission>();
            }
            else
                throw new NotImplementedException($"{appPermission} not implemented");

            return ToAppPermissionStatus(permissionResult);
        }

        /// <summary>
        /// Returns the negation of the plugin's rationale result. It is true when the plugin
        /// reports that no rationale should be shown.
        /// </summary>
        public async Task<bool> ShouldShowRationale(AppPermission appPermission)
        {
            return !await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(ToPluginPermission(appPermission));
        }

        /// <summary>
        /// Any status other than Granted, including Unknown, gives false.
        /// </summary>
        public async Task<bool> RequestPermissionAsync(AppPermission appPermission)
        {
            var permissionToCheck = ToPluginPermission(appPermission);

            if (permissionToCheck == Permission.Location)
            {
                var permissionResult = await CrossPermissions.Current.RequestPermissionAsync<LocationPermission>();

                return permissionResult == PermissionStatus.Granted;
            }
            else if (permissionToCheck == Permission.Storage)
            {
                var permissionResult = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();

                return permissionResult == PermissionStatus.Granted;
            }
            else
                throw new NotImplementedException($"{appPermission} not implemented");
        }

        /// <summary>
        /// Requests the permissions one at a time in array order, awaiting each before the next. A
        /// repeated permission makes Dictionary.Add throw. An unsupported one throws before the
        /// message is published.
        /// </summary>
        public async Task<Dictionary<AppPermission, AppPermissionStatus>> RequestPermissionsAsync(AppPermission[] permissions)
        {
            var result = new Dictionary<AppPermission, AppPermissionStatus>();

            foreach (var permission in permissions)
            {
                if (permission == AppPermission.Storage)
                {
                    var permissionResult = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();

                    result.Add(AppPermission.Storage, ToAppPermissionStatus(permissionResult));
                }
                else if (permission == AppPermission.Location)
                {
                    var permissionResult = await CrossPermissions.Current.RequestPermissionAsync<LocationPermission>();

                    result.Add(AppPermission.Location, ToAppPermissionStatus(permissionResult));
                }
                else
                    throw new NotImplementedException($"{permission} not implemented");
            }

            // Send message to notify specific feature.
            GalraLio.AppMessenger.Publish(new PermissionStateChangedMessage { PermissionResult = result });

            // On an empty array, an empty dictionary is published and returned.
            return result;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// A cast by numeric value, so no names are checked.
        /// </summary>
        private Permission ToPluginPermission(AppPermission appPermission)
        {
            return (Permission)appPermission;
        }

        /// <summary>
        /// Converts element by element and keeps the input order.
        /// </summary>
        private Permission[] ToPluginPermissions(AppPermission[] appPermissions)
        {
            var pluginPermission = new List<Permission>();

            foreach (var appPermission in appPermissions)
            {
                pluginPermission.Add(ToPluginPermission(appPermission));
            }

            return pluginPermission.ToArray();
        }

        /// <summary>
        /// A numeric cast, like ToPluginPermission.
        /// </summary>
        private AppPermissionStatus ToAppPermissionStatus(PermissionStatus permissionStatus)
        {
            return (AppPermissionStatus)permissionStatus;
        }

        private AppPermission ToAppPermission(Permission permission)
        {
            return (AppPermission)permission;
        }

        /// <summary>
        /// Each entry is converted with the same casts. Keys stay unique because distinct plugin
        /// values map to distinct app values.
        /// </summary>
        private Dictionary<AppPermission, AppPermissionStatus> ToAppPermissionResult(Dictionary<Permission, PermissionStatus> pluginPermissionResult)
        {
            var result = new Dictionary<AppPermission, AppPermissionStatus>();

            foreach (var item in pluginPermissionResult)
            {
                result.Add(ToAppPermission(item.Key), ToAppPermissionStatus(item.Value));
            }

            return result;
        }

        #endregion
    }
}
