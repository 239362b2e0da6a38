/*
 * Wraps an SDK bulk operation queue for configuration work items. Add rejects names already queued
 * and hooks each item's status event, and StartExecution runs the queue in the background. When
 * the queue reports completion with items still waiting, a new run is started. Item status changes
 * and queue completion are re-raised to callers, and Abort aborts every queued item and cancels
 * the current token. Adding an item never starts execution here, so StartExecution must be called
 * after the items are queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Logs;

namespace NordeTor.BL.Services
{
    public class BulkConfigurationService : IBulkConfigurationService
    {
        private IBulkOperationQueue _bulkConfigurationQueue;
        private readonly ILogger _logger;
        private CancellationTokenSource _cancellationTokenSource;

        #region Public Properties

        public int Count => _bulkConfigurationQueue.Count;

        public bool SaveToDisk { get; set; }

        public bool IsBulkConfigurationInProgress => _bulkConfigurationQueue.IsExecutionStarted;

        #endregion


        #region Public Events

        public event EventHandler<object> ExecutionCompleted;
        public event EventHandler<WorkItemStatus> StatusChanged;

        #endregion

        #region Locks

        /// <summary>
        /// Held while the queue's items are read for the duplicate-name check.
        /// </summary>
        protected object _lockIsWorkItemExistsInQueue = new object();
        protected object _lockSerializeFileWriteOperation = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// A token source is created up front, so Abort has something to cancel even before the
        /// first run. The queue and the logger come from the SDK session rather than from the
        /// parameters.
        /// </summary>
        public BulkConfigurationService(IWorkItemSerialization workItemSerialization, IWorkItemFactory workItemFactory)
        {
            _bulkConfigurationQueue = AppSession.Current.GetSdkServiceInstance<IBulkOperationQueue>("");
            _bulkConfigurationQueue.ExecutionCompleted += BulkOperationQueue_ExecutionCompleted;
            _bulkConfigurationQueue.QueueStatusChanged += BulkOperationQueue_QueueStatusChanged;
            _cancellationTokenSource = new CancellationTokenSource();
            _logger = AppSession.Current.GetSdkServiceInstance<ILogger>("");
        }

        #endregion


        #region Events

        /// <summary>
        /// Logs the queue's status at the moment of completion, then forwards the queue's own
        /// sender and payload unchanged.
        /// </summary>
        private void BulkOperationQueue_ExecutionCompleted(object sender, object e)
        {
            _logger.Information($"Bulk Configurations Execution {_bulkConfigurationQueue.QueueStatus}");
            ExecutionCompleted?.Invoke(sender, e);
        }

        /// <summary>
        /// Only EXECUTION_COMPLETED is acted on. Items added while a run was finishing are picked
        /// up by a follow-on run instead of waiting for another StartExecution.
        /// </summary>
        private void BulkOperationQueue_QueueStatusChanged(object sender, BulkOperationQueueStatus queueStatus)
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
        /// The guard prevents a second concurrent run and skips an empty queue. A new token source
        /// replaces the previous one, which Abort may already have cancelled.
        /// </summary>
        private void RestartQueueExecution()
        {
            if (!_bulkConfigurationQueue.IsExecutionStarted && _bulkConfigurationQueue.Count > 0)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                _bulkConfigurationQueue.ExecuteAsync(_cancellationTokenSource.Token);
            }
        }

        private void WorkItem_WorkItemStatusChanged(object sender, WorkItemStatus e)
        {
            StatusChanged?.Invoke(sender, e);
        }

        #endregion

        #region Private Methods

        private void AddWorkItemToBulkOperationQueue(IWorkItem workItem)
        {
            // Removing the handler before adding it keeps exactly one subscription when the same
            // item object passes through here more than once.
            workItem.WorkItemStatusChanged -= WorkItem_WorkItemStatusChanged;
            workItem.WorkItemStatusChanged += WorkItem_WorkItemStatusChanged;

            _bulkConfigurationQueue.Add(workItem);
        }

        private bool IsWorkItemAlreadyExists(string name)
        {
            lock (_lockIsWorkItemExistsInQueue)
            {
                IEnumerable<IWorkItem> existingWorkItems = _bulkConfigurationQueue.GetAllWorkItems();
                // Returns false when the queue yields null or no items. Otherwise the match is
                // exact, case-sensitive string equality on Name.
                return existingWorkItems != null && existingWorkItems.Any() && existingWorkItems.Any(c => c.Name == name);
            }
        }

        #endregion


        #region Public Methods

        public bool Add(IWorkItem workItem)
        {
            ApplicationLogger._LogInfo(this, "BulkConfigureService : Work item added for " + workItem.Name, nameof(Add));

            // A name already in the queue makes Add return false and leaves the queue unchanged.
            if (workItem != null && IsWorkItemAlreadyExists(workItem.Name)) return false;

            AddWorkItemToBulkOperationQueue(workItem);
            return true;
        }

        /// <summary>
        /// Runs nothing and logs nothing when a run is active or Count is 0. Task.Run hands the run
        /// to the thread pool, so the caller does not wait for the queue to execute.
        /// </summary>
        public void StartExecution()
        {
            if (!_bulkConfigurationQueue.IsExecutionStarted && _bulkConfigurationQueue.Count > 0)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                Task.Run(() => { _bulkConfigurationQueue.ExecuteAsync(_cancellationTokenSource.Token); });
                _logger.Information("Bulk Configurations Execution Started");
            }
        }

        /// <summary>
        /// Each item is aborted before the token is cancelled, so both queued items and the running
        /// execution are told to stop.
        /// </summary>
        public void Abort()
        {
            foreach (IWorkItem item in GetAllWorkItems())
                item.Abort();
            _cancellationTokenSource.Cancel();
        }

        public IEnumerable<IWorkItem> GetAllWorkItems() => _bulkConfigurationQueue.GetAllWorkItems();

        #region Serialization Methods

        public void SerializeQueue()
        {
        }

        public Task DeserializeQueueAsync()
        {
            return null;
        }

        #endregion




        #endregion
    }
}
