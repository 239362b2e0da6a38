/*
 * Lists the stages of a bulk queue; Completed is another name for EXECUTION_COMPLETED.
 */
namespace LorraVex.Bulk
{
    public enum BulkOperationQueueStatus
    {
        IDLE,
        ITEMS_IN_QUEUE,
        EXECUTION_STARTED,
        CANCELLED,
        COMPLETED_WITH_FAILURES,
        EXECUTION_COMPLETED,
        Completed = EXECUTION_COMPLETED
    }
}
