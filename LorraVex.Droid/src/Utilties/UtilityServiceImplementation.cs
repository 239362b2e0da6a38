/*
 * Builds app storage paths under the app data directory from folder names supplied by
 * INordeTorService, and wraps file-system deletes and renames. The path lookup runs on a
 * background task, but GetLogsPath and RenameFile block on its result.
 */
using LorraVex.Common;
using LorraVex.Utilities;
using System.Threading.Tasks;
using System.IO;
using System;
using Xamarin.Essentials;

namespace LorraVex.Droid.Utilties
{
    public class UtilityServiceImplementation : IUtilityService
    {
        private readonly INordeTorService _nordeTorService;

        public UtilityServiceImplementation(INordeTorService nordeTorService)
        {
            _nordeTorService = nordeTorService;
        }

        public Task<string> GetDefaultPath()
        {
            return Task.Run(() =>
            {
                // The root is FileSystem.AppDataDirectory joined with the configured root folder
                // name.
                string path = Path.Combine(FileSystem.AppDataDirectory, _nordeTorService.RootFolderName);
                return path;
            });
        }

        public string GetLogsPath()
        {
            string logsPath = GetDefaultPath().Result;
            // Appends the log folder name with a literal "/" rather than with Path.Combine.
            string logsFolder = logsPath + "/" + _nordeTorService.LogFolderName;
            return logsFolder;
        }

        public string GetUserName()
        {
            string userName = "unknown";
            return userName;
        }

        public void DeleteFile(string path)
        {
            // A missing path is ignored. Otherwise its attributes decide whether it is deleted
            // recursively as a directory or as a single file.
            if (!File.Exists(path) && !Directory.Exists(path))
                return;
            FileAttributes fileAttributes = File.GetAttributes(path);
            if ((fileAttributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            else
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
        }

        public bool RenameFile(string oldFileNew, string newFileName)
        {
            // Both names are taken relative to the default path, and a file is tried before a
            // directory. False comes back when neither exists or when any exception is thrown, for
            // example when the target already exists.
            try
            {
                string systemFolder = GetDefaultPath().Result;
                string oldFilePath = Path.Combine(systemFolder, oldFileNew);
                string newFilePath = Path.Combine(systemFolder, newFileName);

                if (File.Exists(oldFilePath))
                {
                    File.Move(oldFilePath, newFilePath);
                    return true;
                }
                else if (Directory.Exists(oldFilePath))
                {
                    Directory.Move(oldFilePath, newFilePath);
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
    }
}
