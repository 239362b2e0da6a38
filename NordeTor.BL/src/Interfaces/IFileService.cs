/*
 * File storage contract whose paths are relative to a root directory. It covers reading, writing,
 * listing, renaming, copying and the user file pickers.
 */
using System.Collections.Generic;
using NordeTor.BL.Models;
using System.Threading.Tasks;
using LorraVex.Devices;

namespace NordeTor.BL.Interfaces
{
    public interface IFileService
    {
        /// <summary>
        /// Kinds of file GetAllFiles can filter by, with HOBO as the default.
        /// </summary>
        public enum FileType
        {
            HOBO=0,
            PDF=1,
            XSLX=2,
            VFC=3
        }

        string RootDirectory { get; }
        string DetfaultLocation { get; }
        List<string> GetAllFiles(string folder = null, FileType fileType = FileType.HOBO);
        /// <summary>
        /// UploadWorkItem treats a null return as a failed read, or as cancellation if the upload
        /// was aborted.
        /// </summary>
        byte[] ReadFile(string relativePath);
        void CreateFolder(string folderName);
        void DeleteFile(string relativePath);
        bool RenameFile(string oldFileNew, string newFileName);
        FileData CreateFile(byte[] data, string fileName, string folderRelativePath);
        bool FileExist(string relativePath);
        Task<FileData> PickFile();
        Task<FileData> PickSaveFile(byte[] data, string suggestedName, string folder);
        Task<string> PickSaveTextFile(List<string> data, string suggestedName, string folder);
        string GetRootFolderPath();
        bool IsDirectoryExists(string folderName);
        /// <summary>
        /// Overwrites an existing destination unless overrideExistingFile is false.
        /// </summary>
        void CopyFile(string sourceFile, string destinationFile, bool overrideExistingFile = true);
        Task<bool> HasBroadSystemWideAccess();
        void SaveFile(string fileName, byte[] byteArray);
    }
}
