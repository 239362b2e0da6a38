/*
 * Zips a whole folder into one archive on a worker thread and reports the outcome as a bool
 * instead of an exception.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using NordeTor.BL.Helpers;

namespace NordeTor.UI.Services.FileService
{
    /// <summary>Zips a folder with the framework's archive support; an older archive of the same name is replaced.</summary>
    public class ZipFileService : IZipFileService
    {
        public Task<bool> ZipFileAsync(string folderPath, string zipFilePath)
        {
            return Task.Run(() =>
            {
                try
                {
                    // CreateFromDirectory throws when the target file already exists, so an older
                    // archive is removed first.
                    if (File.Exists(zipFilePath))
                        File.Delete(zipFilePath);

                    ZipFile.CreateFromDirectory(folderPath, zipFilePath);
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing folder or a locked file, is logged here and
                    // turns into false.
                    ApplicationLogger._LogError(this, ex.ToString(), "", nameof(ZipFileAsync));
                    return false;
                }
            });
        }
    }
}
