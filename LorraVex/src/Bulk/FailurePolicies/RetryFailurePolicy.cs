/*
 * Failure policy that reruns a failed work item up to a fixed count, after first waiting for
 * Bluetooth. The count comes either straight from the constructor or from a dictionary under the
 * same MaximumNumberOfRetry key that GetSerializedObject writes, so a serialized policy can be
 * rebuilt.
 */
using LorraVex.Logs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Bulk.FailurePolicies
{
    public class RetryFailurePolicy : BaseFailurePolicy
    {
        private readonly int _maximumNumberOfRetry;
        private readonly ILogger _logger;
        public RetryFailurePolicy(Dictionary<string, int> info)
           : this(info["MaximumNumberOfRetry"])
        {
        }

        public RetryFailurePolicy(int maximumNumberOfRetry = 5)
        {
            _maximumNumberOfRetry = maximumNumberOfRetry;
            _logger = NorsaFen.Current.GetInstance<ILogger>();
        }

        public override async Task<object> ExecutePolicyAsync(IBulkOperationQueue queue, IWorkItem workItem, object args)
        {
            WaitForBlueoothIfInActive();
            _logger.Information($"In Retry Policy for WorkItem {workItem}");
            // Attempts are counted from 1. With the default of 5, attempts 1 to 5 run, and a fifth
            // failure leaves the counter at 6, ending the loop. A maximum of 0 or less runs
            // nothing and returns null.
            var numberOfRetries = 1;
            object result = null;

            while (numberOfRetries <= _maximumNumberOfRetry)
            {
                _logger.Information($"Retrying The WorkItem : {numberOfRetries}");
                workItem.CurrentStatus = WorkItemStatus.Running;
                try
                {
                    result = await workItem.RunAsync(args);
                    workItem.CurrentStatus = WorkItemStatus.Success;
                }
                catch (OperationCanceledException operationCancelledException)
                {
                    // Cancellation ends the loop through the break below without counting an
                    // attempt or marking the item Failed.
                    _logger.Information("Retry Cancelled For : " + workItem.Name);
                    _logger.Error(operationCancelledException.Message);
                }
                catch (Exception ex)
                {
                    workItem.CurrentStatus = WorkItemStatus.Failed;
                    numberOfRetries++;
                    _logger.Information("Retry Failed For : " + workItem.Name);
                    _logger.Error(ex.Message);
                    continue;
                }
                break;
            }
            // Any status but Success or Cancelled becomes RetriesExhausted, including a cancelled
            // run still marked Running.
            if (workItem.CurrentStatus != WorkItemStatus.Success && workItem.CurrentStatus != WorkItemStatus.Cancelled)
                workItem.CurrentStatus = WorkItemStatus.RetriesExhausted;
            return result;
        }


        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>
            {
                {"MaximumNumberOfRetry" , _maximumNumberOfRetry }
            };
        }
    }
}
