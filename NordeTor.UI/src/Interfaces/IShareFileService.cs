namespace NordeTor.UI.Interfaces
{
    /// <summary>Platform service that hands files to other apps; the settings page takes it in.</summary>
    public interface IShareFileService
    {
    }
}
