using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeTor.UI.Services.PermissionService
{
    /// <summary>
    /// Runtime permissions of the app. The platform part implements it and publishes a
    /// PermissionStateChangedMessage after a batch request.
    /// </summary>
    public interface IPermissionService
    {
        Task<AppPermissionStatus> CurrentPermissionStatus(AppPermission appPermission);
        Task<bool> ShouldShowRationale(AppPermission appPermission);
        Task<bool> RequestPermissionAsync(AppPermission appPermission);
        Task<Dictionary<AppPermission, AppPermissionStatus>> RequestPermissionsAsync(params AppPermission[] permissions);
    }
}
