using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Cloud;
using LorraVex.Platform.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NordeTor.BL.Services
{
  public class UploadReadoutQueueService
    : IUploadReadoutQueueService
  {
    private readonly IFileService _fileService;
    private readonly INetworkService _networkService;

    public IBulkUploadService _bulkUploadService { get; set; }

    /// <summary>
    /// Credentials from the latest AddReadoutToQueue are kept and reused when queued files are
    /// repopulated.
    /// </summary>
    string _username;
    string _password;
    public UploadReadoutQueueService(IFileService fileService, IBulkUploadService bulkUploadService)
    {
      _fileService = fileService;
      _bulkUploadService = bulkUploadService;
      _networkService = NorsaFen.Current.GetInstance<INetworkService>();
      // A sent readout leaves the queue folder, so it is not queued again; one the cloud did not
      // take stays for the next try.
      _bulkUploadService.StatusChanged += (workItem, status) =>
      {
        if (status == WorkItemStatus.COMPLETED && ((IWorkItem)workItem).Result is CloudResult sent && sent.Result == CloudConnectionStatus.Success)
          _fileService.DeleteFile(Path.Combine(Constants.ReadoutUploadQueueFolderName, ((IWorkItem)workItem).Name));
      };
    }
    
    public void AddReadoutToQueue (string fileName, long readoutStartTime, string username, string password)
    {
      _username = username;
      _password = password;

      StoreInFileQueue(fileName, readoutStartTime);
    }
    private void StoreInFileQueue(string fileName, long readoutStartTime)
    {

      ApplicationLogger._LogInfo(this, "Data pass to store in queue.", nameof(StoreInFileQueue));

      // Ensures the queue folder exists before copying into it.
      CreateFolderForStoringReadoutFiles();
      // store readout report in ReadoutUploadQueue folder
      var sourceFileName = Path.Combine(_fileService.DetfaultLocation, fileName);
      var destinationFileName = Path.Combine(_fileService.DetfaultLocation, Constants.ReadoutUploadQueueFolderName, fileName);
      // Overwrites a queued file of the same name.
      _fileService.CopyFile(sourceFileName, destinationFileName, true);

      ApplicationLogger._LogInfo(this, "File copied to " + Constants.ReadoutUploadQueueFolderName + " folder.", nameof(StoreInFileQueue));

      _bulkUploadService.Add(destinationFileName, readoutStartTime, _username, _password);
    }

    /// <summary>
    /// First abort any remaining uploads in Bulk Service and then
    /// find readout files in ReadoutUploadQueue folder and add them to the queue for uploading 
    /// sorted by time created (first one created will be the first one gets picked up for uploading)
    /// </summary>
    public IEnumerable<string> PopulateReadoutFilesQueue(string username = null, string password = null)
    {
      // Supplied credentials are taken only when both are non-empty and none are stored yet;
      // stored ones are never replaced here.
      if (!String.IsNullOrEmpty(username) && !String.IsNullOrEmpty(password) && String.IsNullOrEmpty(this._username) && String.IsNullOrEmpty(this._password))
      {
        this._username = username;
        this._password = password;
      }

      // Pending uploads are aborted before re-scanning the folder.
      if (_bulkUploadService.Count > 0)
        _bulkUploadService.Abort();
      var readoutFiles = _fileService.GetAllFiles(Constants.ReadoutUploadQueueFolderName, IFileService.FileType.HOBO);
      foreach (var item in readoutFiles)
      {
        // Skips a file whose path contains the name of an existing work item, to avoid queuing it
        // twice.
        if (_bulkUploadService.GetAllWorkItems().Any(f => item.Contains(f.Name)))
        {
          continue;
        }
        else
          _bulkUploadService.Add(item, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), this._username, this._password);
      }
      return readoutFiles;
    }
    private void CreateFolderForStoringReadoutFiles()
    {
      // rename ReadoutUploadQueue folder if it exists.
      if (_fileService.IsDirectoryExists("ReadoutUploadQueue"))
      {
        _fileService.RenameFile("ReadoutUploadQueue", (Constants.ReadoutUploadQueueFolderName));
      }
      //create folder for storing data export ready to send to cloud.
      else
      {
        ApplicationLogger._LogInfo(this, "Creating " + Constants.ReadoutUploadQueueFolderName + " folder", nameof(CreateFolderForStoringReadoutFiles));
        _fileService.CreateFolder(Constants.ReadoutUploadQueueFolderName);
      }
    }
    public void AbortUpload(string workItemName)
    {
      var workItem = _bulkUploadService.GetAllWorkItems().FirstOrDefault(c => c.Name == workItemName);
      if (workItem != null)
      {
        // Status is set to ERROR before aborting so the item is not seen as still pending.
        workItem.CurrentStatus = WorkItemStatus.ERROR;
        workItem.Abort();
      }
    }
  }
}
