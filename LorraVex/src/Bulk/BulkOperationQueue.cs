/*
 * Runs queued work items one after another in a single asynchronous pass, passing each item's
 * return value to the next item as its argument. Add appends items, and ExecuteAsync works through
 * a snapshot of the queue. Each item goes through ProcessWorkItemAsync, and a failure goes on to
 * ExecuteRetryPoliciesAsync. Every item that reaches processing is taken down and dequeued,
 * whatever the outcome. Listeners follow progress through QueueStatusChanged, WorkItemDequeued and
 * ExecutionCompleted. IsExecutionStarted, set under a lock on the queue, stops overlapping
 * ExecuteAsync calls from running two passes at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Bulk.Exceptions;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Bulk
{
    public class BulkOperationQueue : IBulkOperationQueue
    {
        /// <summary>
        /// Keeps items in insertion order and is also the lock object for the start guard. A run
        /// dequeues after each item, so the head is the item just processed as long as only Add
        /// changes the queue during the run.
        /// </summary>
        private readonly Queue<IWorkItem> _workItemQueue;
        private readonly ILogger _logger;
        private BulkOperationQueueStatus _queueStatus;

        public event EventHandler<Object> ExecutionCompleted;

        public event EventHandler<BulkOperationQueueStatus> QueueStatusChanged;

        public event EventHandler<IWorkItem> WorkItemDequeued;

        public BulkOperationQueue(ILogger logger)
        {
            _workItemQueue = new Queue<IWorkItem>();
            _logger = logger;
            this.QueueStatus = BulkOperationQueueStatus.IDLE;
        }

        public void Add(IWorkItem item)
        {
            _workItemQueue.Enqueue(item);
            item.CurrentStatus = WorkItemStatus.ADDED_TO_QUEUE;
            // Sets ITEMS_IN_QUEUE even during a run, replacing EXECUTION_STARTED. An item added
            // mid-run is not in the current snapshot, so it waits for a later ExecuteAsync call.
            this.QueueStatus = BulkOperationQueueStatus.ITEMS_IN_QUEUE;
        }
#pragma warning disable 0419
        /// <summary>
        /// Starts the execution of work items sequentially
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <returns>Method executed async</returns>
        public async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // One run at a time: the services start a run from the thread pool on each Add, so a
            // second start can come before the first has marked the queue started.
            lock (_workItemQueue)
            {
                if (IsExecutionStarted)
                    return;
                IsExecutionStarted = true;
            }
            _logger.Information("Queue Execution Started");
            this.QueueStatus = BulkOperationQueueStatus.EXECUTION_STARTED;
            this.IsExecutionStarted = true;
            // Carries each item's return value into the next call. It starts as null, so a first
            // item that requires a previous result is marked FAILED. ConfigureWorkItem,
            // DownloadAndConfigureWorkItem and DownloadAndContinueWorkItem all return null and
            // store their output in Result instead.
            Object result = null;
            try
            {
                // Iterates over a copy so the Dequeue in the finally block does not break the
                // enumeration.
                foreach (var itemToProcess in _workItemQueue.ToList())
                {
                    // Checked once per item with the caller's token, so cancellation stops a run
                    // only between items. The exception skips the inner finally, so this item and
                    // all later ones stay in the queue.
                    cancellationToken.ThrowIfCancellationRequested();
                    try
                    {
                        //proess the workitem
                        result = await this.ProcessWorkItemAsync(itemToProcess, result);

                    }
                    catch (OperationCanceledException canceledException)
                    {
                        // An item's own cancellation, for example from its Abort, is only logged,
                        // and no retry policy runs. The run moves on, and result keeps the value
                        // from before this item.
                        _logger.Error("Workitem Execution Cancelled: " + canceledException.Message);
                    }
                    catch (Exception ex)
                    {
                        //Execute Failure policies
                        _logger.Error("Workitem Execution Failed With Exception " + ex.GetType().Name + ": " + ex.Message);
                        // The policy outcome, or null when no policy matched, becomes the next
                        // item's argument. An exception thrown by a policy runs this item's
                        // finally block and then ends the run with COMPLETED_WITH_FAILURES.
                        result = await this.ExecuteRetryPoliciesAsync(itemToProcess, result, ex);
                    }
                    finally
                    {
                        itemToProcess.TakeDown();
                        var workItemDequeued = _workItemQueue.Dequeue();
                        this.WorkItemDequeued?.Invoke(this, workItemDequeued);
                        _logger.Information("Dequeued Work Item: " + itemToProcess.Name);
                    }
                }
            }
            catch (OperationCanceledException canceledException)
            {
                // Listeners see CANCELLED here and then EXECUTION_COMPLETED from the finally
                // block, because each change raises its own event.
                this.QueueStatus = BulkOperationQueueStatus.CANCELLED;
                _logger.Error("Operation Cancelled Exception: " + canceledException.Message);
            }
            catch (Exception ex)
            {
                this.QueueStatus = BulkOperationQueueStatus.COMPLETED_WITH_FAILURES;
                _logger.Error("Exception: " + ex.Message);
            }
            finally
            {
                this.IsExecutionStarted = false;
                this.QueueStatus = BulkOperationQueueStatus.EXECUTION_COMPLETED;
                this.ExecutionCompleted?.Invoke(this, null);
            }

        }
#pragma warning restore 0419

        /// <summary>
        /// Marks the item IN_PROGRESS and records COMPLETED, FAILED or CANCELLED on it. An item
        /// that requires a previous result but gets a null arguement is marked FAILED and returns
        /// null without running or throwing, so no retry policy is tried. Any other exception is
        /// recorded on the item and rethrown to ExecuteAsync.
        /// </summary>
        internal async Task<Object> ProcessWorkItemAsync(IWorkItem itemToProcess, Object arguement)
        {
            _logger.Information("Processing Workitem: " + itemToProcess.Name);
            itemToProcess.CurrentStatus = WorkItemStatus.IN_PROGRESS;
            Object result;

            try
            {
                if (itemToProcess.RequireResultFromPreviousTask)
                {
                    if (arguement == null)
                    {
                        itemToProcess.CurrentStatus = WorkItemStatus.FAILED;
                        result = null;
                    }
                    else
                    {
                        result = await itemToProcess.RunAsync(arguement);
                        itemToProcess.CurrentStatus = WorkItemStatus.COMPLETED;
                    }
                }
                else
                {
                    result = await itemToProcess.RunAsync(null);
                    itemToProcess.CurrentStatus = WorkItemStatus.COMPLETED;

                }
                _logger.Information("Work Item " + itemToProcess.Name + " Processing Completed");
            }
            catch (OperationCanceledException canceledException)
            {
                itemToProcess.CurrentStatus = WorkItemStatus.CANCELLED;
                _logger.Error("Operation Cancelled Exception: " + canceledException.Message);
                throw canceledException;
            }
            catch (Exception ex)
            {
                _logger.Error("Exception: " + ex.Message);
                itemToProcess.ExceptionInfo = ex;
                itemToProcess.CurrentStatus = WorkItemStatus.FAILED;
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Only the first policy whose exception types contain the exact runtime type of ex runs; a
        /// subclass of a listed type does not match. It runs after a fixed 3000 ms pause and
        /// receives this queue, the item and the item's argument. With no policies the item keeps
        /// FAILED from ProcessWorkItemAsync.
        /// </summary>
        internal async Task<Object> ExecuteRetryPoliciesAsync(IWorkItem workItemToProcess, Object args, Exception ex)
        {
            if (workItemToProcess.FailurePolicies == null || workItemToProcess.FailurePolicies.Count() == 0) return null;
            Object result = null;
            bool retryPolicyFound = false;
            foreach (var failurePolicy in workItemToProcess.FailurePolicies)
            {
                if (failurePolicy.ExceptionTypes.Any(c => c == ex.GetType()))
                {
                    retryPolicyFound = true;
                    //Execute the foler policy associated with this exception
                    workItemToProcess.CurrentStatus = WorkItemStatus.RETRY_IN_PROGRESS;
                    _logger.Information("Executing Retry Policy " + failurePolicy.Policy.GetType().Name);
                    // This is used to make sure that the current execution stops before the policy takes over
                    await Task.Delay(3000);
                    result = await failurePolicy.Policy.ExecutePolicyAsync(this, workItemToProcess, args);
                    break;
                }
            }
            if (!retryPolicyFound) workItemToProcess.CurrentStatus = WorkItemStatus.FAILED;
            return result;
        }

        public int Count => _workItemQueue.Count;
        public bool IsExecutionStarted { get; private set; }
        public BulkOperationQueueStatus QueueStatus
        {
            get => _queueStatus;
            private set
            {
                // The event fires before the field changes, so a handler that reads QueueStatus
                // still sees the old value. Assigning the current value raises nothing.
                if (_queueStatus != value) this.QueueStatusChanged?.Invoke(this, value);
                _queueStatus = value;
            }
        }

        public void Clear()
        {
            _workItemQueue.Clear();
        }

        /// <summary>
        /// Returns the live queue, not a copy, so enumerating it while Add or a run changes the
        /// queue throws InvalidOperationException.
        /// </summary>
        public IEnumerable<IWorkItem> GetAllWorkItems() => _workItemQueue;

        public void TakeDown()
        {
            this.ExecutionCompleted = null;
            this.QueueStatusChanged = null;
            this.WorkItemDequeued = null;
            _workItemQueue.Clear();
        }

        /// <summary>
        /// Drops the head item without calling TakeDown on it or raising WorkItemDequeued. Dequeue
        /// throws on an empty queue.
        /// </summary>
        internal void Remove()
        {
            _workItemQueue.Dequeue();
        }
    }
}
