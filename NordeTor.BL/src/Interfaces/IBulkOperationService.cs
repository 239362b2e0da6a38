/*
 * Common surface of the bulk queues: they report progress through events and can be aborted, saved
 * to disk and restored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LorraVex.Bulk;

namespace NordeTor.BL.Interfaces
{
    public interface IBulkOperationService
    {
        int Count { get; }

        event EventHandler<object> ExecutionCompleted;

        event EventHandler<WorkItemStatus> StatusChanged;

        bool SaveToDisk { get; set; }

        void Abort();

        // methods to serialise and deseriailize bulk operations queues.
        void SerializeQueue();

        /// <summary>
        /// Async restore counterpart of SerializeQueue.
        /// </summary>
        Task DeserializeQueueAsync();


        IEnumerable<IWorkItem> GetAllWorkItems();

    }
}
