using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk
{
    /// <summary>
    /// Runs its work items one after the other, handing each the result of the one before.
    /// </summary>
    public interface IBulkOperationQueue
    {
        event EventHandler<object> ExecutionCompleted;
        event EventHandler<BulkOperationQueueStatus> QueueStatusChanged;
        event EventHandler<IWorkItem> WorkItemDequeued;

        int Count { get; }
        bool IsExecutionStarted { get; }
        BulkOperationQueueStatus QueueStatus { get; }

        void Add(IWorkItem item);
        Task ExecuteAsync(CancellationToken cancellationToken);
        void Clear();
        IEnumerable<IWorkItem> GetAllWorkItems();
        void TakeDown();
    }
}
