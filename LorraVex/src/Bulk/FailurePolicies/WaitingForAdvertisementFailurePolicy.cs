/*
 * Failure policy that waits for Bluetooth, pauses for a configured delay and then puts the same
 * work item back on the queue, returning null rather than a result. The delay is rebuilt from a
 * dictionary under the MillisecondsDelay key that GetSerializedObject writes.
 */
using LorraVex.Logs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Bulk.FailurePolicies
{
    public class WaitingForAdvertisementFailurePolicy : BaseFailurePolicy
    {
        private readonly int _millisecondsDelay;
        private readonly ILogger _logger;
        public WaitingForAdvertisementFailurePolicy(Dictionary<string, int> info)
            : this(info["MillisecondsDelay"])
        {
        }

        public WaitingForAdvertisementFailurePolicy(int millisecondsDelay)
        {
            _millisecondsDelay = millisecondsDelay;
            _logger = NorsaFen.Current.GetInstance<ILogger>();
        }

        public override async Task<object> ExecutePolicyAsync(IBulkOperationQueue queue, IWorkItem workItem, object args)
        {
            WaitForBlueoothIfInActive();
            // The delay starts only after the Bluetooth wait, so the total time before requeueing
            // can exceed it.
            await Task.Delay(_millisecondsDelay);
            queue.Add(workItem);
            _logger.Information("WorkItem Added To Queue Again : " + workItem.Name);
            return null;

        }

        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>
            {
                {"MillisecondsDelay" , _millisecondsDelay }
            };
        }
    }
}
