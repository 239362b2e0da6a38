using System.Collections.Generic;
using NordeTor.BL.Messages;

namespace NordeTor.UI.Services.PermissionService
{
    /// <summary>Published after permissions were requested, with the state of each one.</summary>
    public class PermissionStateChangedMessage : NordeTorMessage
    {
        public Dictionary<AppPermission, AppPermissionStatus> PermissionResult { get; set; }
    }
}
