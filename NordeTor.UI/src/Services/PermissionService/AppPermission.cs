namespace NordeTor.UI.Services.PermissionService
{
    /// <summary>
    /// Permissions the app asks for. The Android service casts these to the permission plugin's
    /// values, so the numbers follow that plugin's order; the last two are Android-only extras.
    /// </summary>
    public enum AppPermission
    {
        Unknown = 0,
        Location = 4,
        Storage = 11,
        BACKUP_RESTORE = 100,
        MANAGE_EXTERNAL_STORAGE = 101
    }

    /// <summary>Permission state, numbered as the permission plugin's status.</summary>
    public enum AppPermissionStatus
    {
        Denied = 0,
        Disabled = 1,
        Granted = 2,
        Restricted = 3,
        Unknown = 4
    }
}
