using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Common;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Services.ReadoutUploadFileService
{
    public enum QueuedUploadReadoutFileStatus
    {
        Queued,
        Uploading
    }

    /// <summary>A read-out data file waiting in the upload queue.</summary>
    public class QueuedUploadReadoutFile : ObservableObject
    {
        private QueuedUploadReadoutFileStatus _status;

        public string FilePath { get; set; }
        public string FileName => Path.GetFileName(FilePath);
        public QueuedUploadReadoutFileStatus Status { get => _status; set => SetProperty(ref _status, value); }
    }

    /// <summary>
    /// The read-out files waiting to be uploaded to the cloud, as the business layer's upload queue
    /// holds them. The files are kept in app storage, so the list is filled once storage access is
    /// granted; removing a file aborts its upload.
    /// </summary>
    public partial class ReadoutUploadFileQueue : ObservableObject
    {
        private readonly IUploadReadoutQueueService _queueService;
        private bool _isUploadInProgress;
        private bool _isTimerRunning;

        public ReadoutUploadFileQueue(IUploadReadoutQueueService queueService)
        {
            _queueService = queueService;
            // A sent file has left the queue folder, and so leaves the list.
            _queueService._bulkUploadService.StatusChanged += (workItem, status) => Device.BeginInvokeOnMainThread(() =>
            {
                foreach (var sent in QueuedFiles.Where(q => !File.Exists(q.FilePath)).ToList())
                    QueuedFiles.Remove(sent);
            });
        }

        public ObservableCollection<QueuedUploadReadoutFile> QueuedFiles { get; } = new ObservableCollection<QueuedUploadReadoutFile>();

        public bool IsUploadInProgress { get => _isUploadInProgress; set => SetProperty(ref _isUploadInProgress, value); }
        public bool IsTimerRunning { get => _isTimerRunning; set => SetProperty(ref _isTimerRunning, value); }

        /// <summary>Queues every read-out file in storage that is not queued yet, for the signed-in account, and lists those not sent yet.</summary>
        public Task OnStoragePermissionGranted()
        {
            return Task.Run(() =>
            {
                var files = _queueService.PopulateReadoutFilesQueue(Preferences.Username, Preferences.Password).ToList();
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A file sent before this runs has left the folder, and is not listed.
                    foreach (var file in files.Where(f => File.Exists(f) && !QueuedFiles.Any(q => q.FilePath == f)))
                        QueuedFiles.Add(new QueuedUploadReadoutFile { FilePath = file });
                });
            });
        }

        public void RemoveQueuedItem(QueuedUploadReadoutFile item)
        {
            _queueService.AbortUpload(item.FileName);
            QueuedFiles.Remove(item);
        }
    }
}
