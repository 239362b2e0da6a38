/*
 * Upload queue that takes a stored file path, its readout start time and credentials, matching the
 * arguments of UploadWorkItem's file-based constructor.
 */
using System;
using LorraVex.Bulk;

namespace NordeTor.BL.Interfaces
{
    /// <summary>
    /// Description of BulkUploadService.
    /// </summary>
    public interface IBulkUploadService : IBulkOperationService
    {
        /// <summary>
        /// Raised with each work item as it leaves the queue.
        /// </summary>
        event EventHandler<IWorkItem> WorkItemDequeued;

        bool Add(string path, long readoutStartTime, string username, string password);

        bool UploadIsInProgress { get; }
        void ResetUploadQueue();
    }
}
