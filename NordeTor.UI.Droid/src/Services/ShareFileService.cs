using NordeTor.UI.Interfaces;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// The platform's file sharing; the interface asks for no members yet.
    /// </summary>
    public class ShareFileService : IShareFileService
    {
    }
}
