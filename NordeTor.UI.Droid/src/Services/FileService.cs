using LorraVex;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// Files in the app's root folder (the default path of the utility service). Relative paths are taken
    /// from that root; absolute ones are used as they are.
    /// </summary>
    public class FileService : IFileService
    {
        private static readonly Dictionary<IFileService.FileType, string> Extensions = new Dictionary<IFileService.FileType, string>
        {
            { IFileService.FileType.HOBO, ".hobo" },
            { IFileService.FileType.PDF, ".pdf" },
            { IFileService.FileType.XSLX, ".xlsx" },
            { IFileService.FileType.VFC, ".vfc" },
        };

        public string RootDirectory => GetRootFolderPath();

        public string DetfaultLocation => GetRootFolderPath();

        public string GetRootFolderPath()
        {
            var root = NorsaFen.Current.GetInstance<IUtilityService>().GetDefaultPath().Result;
            Directory.CreateDirectory(root);
            return root;
        }

        private string FullPath(string path) => Path.Combine(GetRootFolderPath(), path ?? string.Empty);

        /// <summary>
        /// Full paths of the files of that type in the folder, oldest first; none when the folder is missing.
        /// </summary>
        public List<string> GetAllFiles(string folder = null, IFileService.FileType fileType = IFileService.FileType.HOBO)
        {
            var directory = FullPath(folder);
            if (!Directory.Exists(directory))
                return new List<string>();

            return Directory.GetFiles(directory)
                .Where(f => string.Equals(Path.GetExtension(f), Extensions[fileType], StringComparison.OrdinalIgnoreCase))
                .OrderBy(File.GetCreationTimeUtc)
                .ToList();
        }

        public byte[] ReadFile(string relativePath)
        {
            try
            {
                return File.ReadAllBytes(FullPath(relativePath));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                ApplicationLogger._LogError(this, ex.Message, ex.ToString(), nameof(ReadFile));
                return null;
            }
        }

        public void CreateFolder(string folderName)
        {
            Directory.CreateDirectory(FullPath(folderName));
        }

        public void DeleteFile(string relativePath)
        {
            var path = FullPath(relativePath);
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else if (File.Exists(path))
                File.Delete(path);
        }

        public bool RenameFile(string oldFileNew, string newFileName)
        {
            try
            {
                var oldPath = FullPath(oldFileNew);
                var newPath = FullPath(newFileName);
                if (Directory.Exists(oldPath))
                    Directory.Move(oldPath, newPath);
                else if (File.Exists(oldPath))
                    File.Move(oldPath, newPath);
                else
                    return false;
                return true;
            }
            catch (IOException ex)
            {
                ApplicationLogger._LogError(this, ex.Message, ex.ToString(), nameof(RenameFile));
                return false;
            }
        }

        public FileData CreateFile(byte[] data, string fileName, string folderRelativePath)
        {
            var folder = FullPath(folderRelativePath);
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, fileName);
            File.WriteAllBytes(path, data);
            return new FileData { DataArray = data, FileName = fileName, FilePath = path, CreationTimeUTC = File.GetCreationTimeUtc(path) };
        }

        public bool FileExist(string relativePath) => File.Exists(FullPath(relativePath));

        /// <summary>
        /// No document picker runs on this host, so no file is picked (as when the user cancels the picker).
        /// </summary>
        public Task<FileData> PickFile() => Task.FromResult<FileData>(null);

        /// <summary>
        /// With no document picker here, the file is saved under the suggested name in that folder of the root.
        /// </summary>
        public Task<FileData> PickSaveFile(byte[] data, string suggestedName, string folder)
        {
            return Task.FromResult(CreateFile(data, suggestedName, folder));
        }

        public Task<string> PickSaveTextFile(List<string> data, string suggestedName, string folder)
        {
            var directory = FullPath(folder);
            Directory.CreateDirectory(directory);
            var path = Path.Combine(directory, suggestedName);
            File.WriteAllLines(path, data);
            return Task.FromResult(path);
        }

        public bool IsDirectoryExists(string folderName) => Directory.Exists(FullPath(folderName));

        public void CopyFile(string sourceFile, string destinationFile, bool overrideExistingFile = true)
        {
            var destination = FullPath(destinationFile);
            // A folder as destination receives the file under its own name.
            if (Directory.Exists(destination))
                destination = Path.Combine(destination, Path.GetFileName(sourceFile));
            Directory.CreateDirectory(Path.GetDirectoryName(destination));
            File.Copy(FullPath(sourceFile), destination, overrideExistingFile);
        }

        /// <summary>
        /// The app keeps its files in its own folder, so it needs no access beyond it.
        /// </summary>
        public Task<bool> HasBroadSystemWideAccess() => Task.FromResult(true);

        public void SaveFile(string fileName, byte[] byteArray)
        {
            File.WriteAllBytes(FullPath(fileName), byteArray);
        }
    }
}
