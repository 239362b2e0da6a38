/*
 * Queues device offload work items on an SDK bulk operation queue, keyed by device serial number,
 * and starts a background run whenever an item is added while no run is active. Every item gets
 * failure policies that pick a policy by exception type. Item status changes and queue completion
 * are re-raised to callers, and a completed queue that still holds items is run again. When
 * SaveToDisk is set, the queue can be written through the serialization service under the file
 * name given at construction. DeserializeQueueAsync rebuilds the saved items and runs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using LorraVex.Bulk;
using LorraVex.Bulk.Exceptions;
using LorraVex.Bulk.FailurePolicies;
using LorraVex.Bulk.WorkItems;
using LorraVex.Devices;
using LorraVex.Logs;

namespace NordeTor.BL.Services
{
    public class BulkOffloadService : IBulkOffloadService
    {
        private IBulkOperationQueue _bulkOperationQueue;
        private readonly ILogger _logger;
        private readonly IWorkItemSerialization _workItemSerialization;
        private readonly IWorkItemFactory _workItemFactory;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Passed to the serialization service in the constructor, so every later save and load
        /// uses this file.
        /// </summary>
        private readonly string SerializeFileName = "queue.bin";

        #region Public Properties
        public int Count => _bulkOperationQueue.Count;

        public bool IsOffloadIsInProgress => _bulkOperationQueue.IsExecutionStarted;

        public bool SaveToDisk { get; set; }

        #endregion


        #region Public Events

        public event EventHandler<WorkItemStatus> StatusChanged;
        public event EventHandler<Object> ExecutionCompleted;

        #endregion

        #region Locks

        protected object _lockIsWorkItemExistsInQueue = new object();
        /// <summary>
        /// Serialises the background writes from SerializeQueue, so two calls never write the queue
        /// file at the same time.
        /// </summary>
        protected object _lockSerializeFileWriteOperation = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the serialization file name before anything else can call SerializeQueue or
        /// DeserializeQueueAsync. The factory is kept to rebuild items from saved data.
        /// </summary>
        public BulkOffloadService(IWorkItemSerialization workItemSerialization, IWorkItemFactory workItemFactory)
        {
            _bulkOperationQueue = AppSession.Current.GetSdkServiceInstance<IBulkOperationQueue>("");
            _bulkOperationQueue.ExecutionCompleted += BulkOperationQueue_ExecutionCompleted;
            _bulkOperationQueue.QueueStatusChanged += BulkOperationQueue_QueueStatusChanged;
            _cancellationTokenSource = new CancellationTokenSource();
            _logger = AppSession.Current.GetSdkServiceInstance<ILogger>("");
            _workItemSerialization = workItemSerialization;
            _workItemSerialization.SetWorkItemSerializationFileName(SerializeFileName);
            _workItemFactory = workItemFactory;
        }

        #endregion


        #region Events

        /// <summary>
        /// Only EXECUTION_COMPLETED leads to a restart. Items added while a run was finishing start
        /// a new run here.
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
        /// Starts another run only when none is active and items remain. A new token source is used
        /// because Abort may have cancelled the old one.
        /// </summary>
        private void RestartQueueExecution()
        {
            if (!_bulkOperationQueue.IsExecutionStarted && _bulkOperationQueue.Count > 0)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                _bulkOperationQueue.ExecuteAsync(_cancellationTokenSource.Token);
            }
        }

        private void BulkOperationQueue_ExecutionCompleted(object sender, object e)
        {
            _logger.Information($"Bulk Offload Execution {_bulkOperationQueue.QueueStatus}");
            ExecutionCompleted?.Invoke(sender, e);
        }

        #endregion

        #region Private Methods

        private void AddWorkItemToBulkOperationQueue(IWorkItem workItem)
        {
            // Any failure policies already on the item are replaced. Connection and offload
            // failures share one rule with a retry policy, while a missing device advertisement
            // gets a rule that waits for the advertisement.
            workItem.FailurePolicies = new List<FailurePolicyRule>()
            {
                new FailurePolicyRule()
                {
                    ExceptionTypes = new List<Type>()
                    {
                        typeof(DeviceConnectionFailedException), typeof(OffloadFailedException)
                    },
                    Policy = new RetryFailurePolicy(2)
                },
                new FailurePolicyRule()
                {
                    ExceptionTypes = new List<Type>()
                    {
                        typeof(DeviceAdvertisementNotFoundException)
                    },
                    Policy = new WaitingForAdvertisementFailurePolicy(10000)
                }
            };

            // Unsubscribing first keeps exactly one status handler on an item that is added more
            // than once.
            workItem.WorkItemStatusChanged -= WorkItem_WorkItemStatusChanged;
            workItem.WorkItemStatusChanged += WorkItem_WorkItemStatusChanged;

            _bulkOperationQueue.Add(workItem);

            // Adding an item is what starts execution here. ExecuteAsync is launched inside
            // Task.Run without waiting, so Add returns as soon as the item is queued.
            if (!_bulkOperationQueue.IsExecutionStarted)
            {
                // A fresh token source is used so a cancellation from Abort does not stop the new run.
                if (_cancellationTokenSource.IsCancellationRequested)
                    _cancellationTokenSource = new CancellationTokenSource();
                Task.Run(() => { _bulkOperationQueue.ExecuteAsync(_cancellationTokenSource.Token); });
                _logger.Information("Bulk Offload Execution Started");
            }
        }

        private bool IsOffloadWorkItemAlreadyExists(string name)
        {
            lock (_lockIsWorkItemExistsInQueue)
            {
                IEnumerable<IWorkItem> existingWorkItems = _bulkOperationQueue.GetAllWorkItems();
                // Names are device serial numbers, so this compares serial numbers with exact
                // string equality. A null or empty item list counts as no duplicate.
                return existingWorkItems != null && existingWorkItems.Any() && existingWorkItems.Any(c => c.Name == name);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adding the same device twice while its first item is still queued returns true, then
        /// false. The serial number becomes both the item's target and its Name, which is the key
        /// used by the duplicate check.
        /// </summary>
        public bool Add(IDevice device, string password)
        {
            if (IsOffloadWorkItemAlreadyExists(device.SerialNumber)) return false;

            var offloadWorkItem = new OffloadWorkItem(device.SerialNumber, password, false) { Name = device.SerialNumber };
            AddWorkItemToBulkOperationQueue(offloadWorkItem);
            return true;
        }

        private void WorkItem_WorkItemStatusChanged(object sender, WorkItemStatus e)
        {
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Cancels only the current token and leaves the items alone. The next Add or restart swaps
        /// in a fresh source.
        /// </summary>
        public void Abort()
        {
            _cancellationTokenSource.Cancel();
        }

        public IEnumerable<IWorkItem> GetAllWorkItems() => _bulkOperationQueue.GetAllWorkItems();

        #region Serialization Methods

        /// <summary>
        /// Returns at once and saves on a background thread. SaveToDisk is read inside the lock
        /// when that thread runs, so its value at that moment decides whether anything is written.
        /// The item list is copied before each item's serialized form is taken.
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
        /// Does nothing when no saved items are found. Otherwise the factory adds the saved items
        /// to the queue, every item in the queue gets the status handler, and after a 5000 ms delay
        /// the queue is executed and awaited with the current token.
        /// </summary>
        public async Task DeserializeQueueAsync()
        {
            var workItems = _workItemSerialization.DeserializeQueue();
            if (workItems != null && workItems.Any())
            {
                _workItemFactory.Build(_bulkOperationQueue, workItems);
                foreach (var workItem in GetAllWorkItems())
                {
                    workItem.WorkItemStatusChanged += WorkItem_WorkItemStatusChanged;
                }
                await Task.Delay(5000);
                await _bulkOperationQueue.ExecuteAsync(_cancellationTokenSource.Token);
            }
        }

        #endregion
        #endregion
    }
}
