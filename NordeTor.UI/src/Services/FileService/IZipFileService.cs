using System.Threading.Tasks;

namespace NordeTor.UI.Services.FileService
{
    /// <summary>Packs a folder into one zip archive (the app's logs, before they are shared).</summary>
    public interface IZipFileService
    {
        /// <summary>True when the archive was written.</summary>
        Task<bool> ZipFileAsync(string folderPath, string zipFilePath);
    }
}
