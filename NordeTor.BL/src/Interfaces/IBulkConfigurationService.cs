/*
 * Bulk queue for configuration work items. Add queues an item, StartExecution begins running the
 * queue, and a flag reports whether a run is in progress.
 */
using LorraVex.Bulk;

namespace NordeTor.BL.Interfaces
{
    /// <summary>
    /// Description of BulkConfigurationService.
    /// </summary>
    public interface IBulkConfigurationService: IBulkOperationService
    {
        bool Add(IWorkItem workItem);
        void StartExecution();
        bool IsBulkConfigurationInProgress { get; }
    }
}
