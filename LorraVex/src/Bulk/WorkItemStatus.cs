namespace LorraVex.Bulk
{
    /// <summary>
    /// Where a work item stands. The queue and the failure policies name some states differently;
    /// such names share one value.
    /// </summary>
    public enum WorkItemStatus
    {
        Idle,
        ADDED_TO_QUEUE,
        IN_PROGRESS,
        Running = IN_PROGRESS,
        Executing = IN_PROGRESS,
        COMPLETED,
        Success = COMPLETED,
        Completed = COMPLETED,
        FAILED,
        Failed = FAILED,
        CANCELLED,
        Cancelled = CANCELLED,
        CancelledDueToLowBattery,
        RETRY_IN_PROGRESS,
        RetriesExhausted,
        Retrying_Failed,
        Aborted,
        ERROR,
        FAILED_TO_CONNECT,
        INVALID_VERIFICATION_KEY_ERROR
    }
}
