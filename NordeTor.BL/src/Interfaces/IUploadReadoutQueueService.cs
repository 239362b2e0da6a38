/*
 * Feeds readout files into the bulk upload queue it exposes. A single upload can be aborted by its
 * work item name, which for file uploads is the file name.
 */
using System.Collections.Generic;

namespace NordeTor.BL.Interfaces
{
    public interface IUploadReadoutQueueService
    {
        IBulkUploadService _bulkUploadService {get;}
        void AddReadoutToQueue(string fileName, long readoutStartTime, string username, string password);
        IEnumerable<string> PopulateReadoutFilesQueue(string username = null, string password = null);
        void AbortUpload(string workItemName);
    }
}
