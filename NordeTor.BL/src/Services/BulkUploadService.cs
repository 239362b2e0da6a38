/*
 * Queues readout file uploads on an SDK bulk operation queue, one per file path. Each item gets a
 * failure policy for network errors, and the queue starts whenever an item is added while no run
 * is active. Item status, queue completion and dequeue events are re-raised, and a completed queue
 * that still holds items is restarted. When SaveToDisk is set, the queue can be saved to disk. On
 * reload, items whose file is no longer in the queue folder are aborted, the rest get status
 * handlers, and the queue runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Bulk.Exceptions;
using NordeTor.BL.FailurePolicies;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using LorraVex.Bulk;
using LorraVex.Logs;
using NordeTor.BL.Bulk.WorkItems;
using LorraVex.Utilities;

namespace NordeTor.BL.Services
{
    public class BulkUploadService : IBulkUploadService
    {
        private IBulkOperationQueue _bulkUploadQueue;
        private readonly ILogger _logger;
        private readonly IWorkItemSerialization _workItemSerialization;
        private readonly IWorkItemFactory _workItemFactory;
        private CancellationTokenSource _cancellationTokenSource;
        private readonly string SerializeFileName = "upload.bin";
        /// <summary>
        /// Folder searched for HOBO files during DeserializeQueueAsync, to decide which reloaded
        /// items still have a file to upload.
        /// </summary>
        private readonly string _readoutUploadQueueFolderName = ".ReadoutUploadQueue";
        private readonly IFileService _fileService;
        private readonly IAppSettings _appSettings;
        private readonly ILocationService _locationService;

        #region Public Properties

        public int Count => _bulkUploadQueue.Count;

        public bool UploadIsInProgress => _bulkUploadQueue.IsExecutionStarted;

        public bool SaveToDisk { get; set; }

        #endregion

        #region Public Events

        public event EventHandler<WorkItemStatus> StatusChanged;
        public event EventHandler<object> ExecutionCompleted;

        public event EventHandler<IWorkItem> WorkItemDequeued;

        #endregion

        #region Locks

        protected object _lockIsWorkItemExistsInQueue = new object();
        protected object _lockSerializeFileWriteOperation = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Dependencies and the serialization file name are stored before the queue is resolved.
        /// The queue's completion, status and dequeue events are all subscribed here.
        /// </summary>
        public BulkUploadService(IFileService fileService, IAppSettings appSettings, IWorkItemSerialization workItemSerialization, IWorkItemFactory workItemFactory, ILocationService locationService)
        {
            _fileService = fileService;
            _appSettings = appSettings;
            _locationService = locationService;
            _workItemSerialization = workItemSerialization;
            _workItemSerialization.SetWorkItemSerializationFileName(SerializeFileName);
            _workItemFactory = workItemFactory;

            _bulkUploadQueue = AppSession.Current.GetSdkServiceInstance<IBulkOperationQueue>("");
            _bulkUploadQueue.ExecutionCompleted += BulkUploadQueue_ExecutionCompleted;
            _bulkUploadQueue.QueueStatusChanged += BulkUploadQueue_QueueStatusChanged;
            _bulkUploadQueue.WorkItemDequeued += BulkUploadQueue_WorkItemDequeued;
            _cancellationTokenSource = new CancellationTokenSource();
            _logger = AppSession.Current.GetSdkServiceInstance<ILogger>("");
        }

        #endregion

        #region Events

        /// <summary>
        /// Logs the dequeued item's name, then forwards the queue's sender and item unchanged to
        /// WorkItemDequeued subscribers.
        /// </summary>
        private void BulkUploadQueue_WorkItemDequeued(object sender, IWorkItem e)
        {
            _logger.Information($"Bulk Upload Item Dequeued : {e.Name}");
            WorkItemDequeued?.Invoke(sender, e);
        }

        /// <summary>
        /// Only EXECUTION_COMPLETED triggers a restart, so items queued during the end of a run are
        /// not left waiting.
        /// </summary>
        private void BulkUploadQueue_QueueStatusChanged(object sender, BulkOperationQueueStatus queueStatus)
        {
            switch (queueStatus)
            {
                case BulkOperationQueueStatus.EXECUTION_COMPLETED:
                    RestartQueueExecution();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Guards against a second concurrent run and an empty queue. It uses a fresh token source,
        /// since Abort may have cancelled the previous one.
        /// </summary>
        private void RestartQueueExecution()
        {
            if (!_bulkUploadQueue.IsExecutionStarted && _bulkUploadQueue.Count > 0)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                _bulkUploadQueue.ExecuteAsync(_cancellationTokenSource.Token);
            }
        }

        private void BulkUploadQueue_ExecutionCompleted(object sender, object e)
        {
            _logger.Information($"Bulk Upload Execution {_bulkUploadQueue.QueueStatus}");
            ExecutionCompleted?.Invoke(sender, e);
        }

        #endregion

        #region Private Methods

        private void AddWorkItemToBulkUploadQueue(IWorkItem workItem)
        {
            // Replaces any policies already on the item. Network failures and network type
            // mismatches both go to an internet policy, which is given the app settings.
            workItem.FailurePolicies = new List<FailurePolicyRule>()
            {
                new FailurePolicyRule()
                {
                    ExceptionTypes = new List<Type>()
                    {
                        typeof(NetworkFailedException), typeof(Bulk.Exceptions.NetworkTypeMismatchException)
                    },
                    Policy = new InternetFailurePolicy(3000,_appSettings)
                },
            };

            // Unsubscribing before subscribing keeps one status handler per item, even if the same
            // item is added again.
            workItem.WorkItemStatusChanged -= WorkItem_WorkItemStatusChanged;
            workItem.WorkItemStatusChanged += WorkItem_WorkItemStatusChanged;

            _bulkUploadQueue.Add(workItem);

            ApplicationLogger._LogInfo(this, "Item added to queue.", nameof(AddWorkItemToBulkUploadQueue));

            if (!_bulkUploadQueue.IsExecutionStarted)
            {
                // Execution is started in the background so Add returns without waiting for the
                // upload to run; Add waits only until the queue has marked its execution started,
                // so the next Add does not start a second one.
                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource = new CancellationTokenSource();
                Task.Run(() => { _bulkUploadQueue.ExecuteAsync(_cancellationTokenSource.Token); }).Wait();
                _logger.Information("Bulk Upload Execution Started");
            }
        }

        /// <summary>
        /// Unlike the other services, this is a substring test: the path counts as a duplicate when
        /// it contains any queued item's Name. For example, a queued name "r1" makes "/q/r1.hobo" a
        /// duplicate. A null or empty item list counts as no duplicate.
        /// </summary>
        private bool IsUploadWorkItemAlreadyExists(string path)
        {
            lock (_lockIsWorkItemExistsInQueue)
            {
                IEnumerable<IWorkItem> existingWorkItems = _bulkUploadQueue.GetAllWorkItems();
                return existingWorkItems != null && existingWorkItems.Any() && existingWorkItems.Any(c => path.Contains(c.Name));
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// A duplicate path returns false and creates no item. Otherwise an upload item is built
        /// from the path, credentials, readout start time and services, then queued, which may also
        /// start execution.
        /// </summary>
        public bool Add(string path, long readoutStartTime, string username, string password)
        {
            ApplicationLogger._LogInfo(this, $"File Is Added To Upload Queue: {path}", nameof(Add));

            if (IsUploadWorkItemAlreadyExists(path)) return false;

            var workItem = new UploadWorkItem(path, username, password, readoutStartTime, _fileService, _appSettings, _locationService);
            AddWorkItemToBulkUploadQueue(workItem);
            return true;
        }

        private void WorkItem_WorkItemStatusChanged(object sender, WorkItemStatus e)
        {
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Cancels only the token of the current run and leaves the queued items alone.
        /// ResetUploadQueue does the reverse, aborting every item without touching the token.
        /// </summary>
        public void Abort()
        {
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Returns a copied list, so callers can enumerate it while the queue keeps changing.
        /// </summary>
        public IEnumerable<IWorkItem> GetAllWorkItems() => _bulkUploadQueue.GetAllWorkItems().ToList();

        public void ResetUploadQueue()
        {
            ApplicationLogger._LogInfo(this, "BulkUploadService : ResetUploadQueue() - Cancelling all the uploads in queue.", nameof(ResetUploadQueue));
            // The items are copied to a list before each is aborted, so aborting does not change
            // the collection being iterated.
            _bulkUploadQueue.GetAllWorkItems().ToList().ForEach(x => { x.Abort(); });
        }

        #region Serialization Methods

        /// <summary>
        /// Returns immediately and writes on a background thread under the write lock. SaveToDisk
        /// is checked when that thread runs, and nothing is written if it is false then.
        /// </summary>
        public void SerializeQueue()
        {
            Task.Run(() =>
            {
                lock (_lockSerializeFileWriteOperation)
                {
                    if (SaveToDisk)
                    {
                        var workItems = GetAllWorkItems().ToList();
                        var workItemDictionaryList = workItems.Select(c => c.GetSerializedObject()).ToList();
                        _workItemSerialization.SerializeQueue(workItemDictionaryList);
                    }
                }
            });
        }

        /// <summary>
        /// Returns without reloading when a run is already active. Otherwise the saved items are
        /// read, and if none are found, nothing else happens.
        /// </summary>
        public async Task DeserializeQueueAsync()
        {
            if (_bulkUploadQueue.IsExecutionStarted)
                return;

            ApplicationLogger._LogInfo(this, "Desrializing Queue Started", nameof(DeserializeQueueAsync));
            var workItems = _workItemSerialization.DeserializeQueue();
            if (workItems != null && workItems.Any())
            {
                ApplicationLogger._LogInfo(this, $"Desrialized Work Item Count is :{workItems.Count()}", nameof(DeserializeQueueAsync));
                _workItemFactory.Build(_bulkUploadQueue, workItems);

                foreach (var workItem in GetAllWorkItems().ToList())
                {
                    // A list message is published for every rebuilt item before the file check,
                    // including items that are aborted just after.
                    GalraLio.AppMessenger.Publish(new AddNewQueuedFileToListMessage(workItem.Name));

                    // An item is kept only if some HOBO file name in the queue folder contains its
                    // Name. Otherwise it is aborted and gets no status handler.
                    if (!_fileService.GetAllFiles(_readoutUploadQueueFolderName, IFileService.FileType.HOBO).Any(x => x.Contains(workItem.Name)))
                    {
                        workItem.Abort();
                    }
                    else
                    {
                        workItem.WorkItemStatusChanged += WorkItem_WorkItemStatusChanged;
                    }
                }
                // Runs the rebuilt queue at once and awaits it with the current token, with no
                // delay before starting.
                await _bulkUploadQueue.ExecuteAsync(_cancellationTokenSource.Token);
            }
        }

        #endregion
        #endregion
    }
}
