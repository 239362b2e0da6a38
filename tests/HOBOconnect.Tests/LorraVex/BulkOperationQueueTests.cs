/*
 * Runs the SDK's bulk operation queue over work items whose job is a given function. It checks how
 * results pass between items, how a failure carries over to the item that needs its result, and
 * how retry rules apply. Each Job counts its runs and records the argument it was given, and the
 * function gets that argument and the current run number, so a job can fail on early runs and
 * succeed later. Each test builds a new queue from a fresh session's logger, adds items in order
 * and awaits ExecuteAsync before checking the results.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Bulk;
using LorraVex.Bulk.Exceptions;
using LorraVex.Bulk.FailurePolicies;
using LorraVex.Logs;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    public class BulkOperationQueueTests
    {
        /// <summary>
        /// A work item of the app's own kind (BaseWorkItem) whose job is the given function.
        /// </summary>
        private class Job : BaseWorkItem
        {
            private readonly Func<object, int, object> _run;
            public int Runs;
            public object ReceivedArgs;

            public Job(string name, Func<object, int, object> run, bool needsPreviousResult = false)
            {
                Name = name;
                _run = run;
                // When set, the queue hands this item the previous item's result as its argument.
                RequireResultFromPreviousTask = needsPreviousResult;
            }

            public override Task<object> RunAsync(object args)
            {
                Runs++;
                ReceivedArgs = args;
                // Runs is incremented before the call, so the function sees 1 on the first run.
                return Task.FromResult(_run(args, Runs));
            }

            public override void TakeDown() { }
            public override Dictionary<string, object> GetSerializedObject() => new Dictionary<string, object>();
        }

        private static BulkOperationQueue NewQueue() => new BulkOperationQueue(LorraVexSession.Start().GetInstance<ILogger>());

        [Fact]
        public async Task Queue_HandsOnResults_AndFailsItemsWhoseJobOrInputFailed()
        {
            var queue = NewQueue();
            var first = new Job("first", (args, run) => "a");
            var second = new Job("second", (args, run) => (string)args + "b", needsPreviousResult: true);
            var broken = new Job("broken", (args, run) => throw new InvalidOperationException("broken"))
            {
                // A rule for another exception type does not apply.
                FailurePolicies = new List<FailurePolicyRule> { new FailurePolicyRule { ExceptionTypes = new[] { typeof(DeviceConnectionFailedException) }, Policy = new RetryFailurePolicy(3) } }
            };
            // This item needs the broken item's result, so the assertions expect it to end as
            // FAILED without ever running.
            var needsBroken = new Job("needsBroken", (args, run) => "never", needsPreviousResult: true);
            var third = new Job("third", (args, run) => "c");
            // This item depends only on third, the item just before it, so it still receives "c"
            // even though earlier items failed.
            var afterThird = new Job("afterThird", (args, run) => args, needsPreviousResult: true);
            var dequeued = new List<string>();
            var statuses = new List<BulkOperationQueueStatus>();
            queue.WorkItemDequeued += (s, item) => dequeued.Add(item.Name);
            queue.QueueStatusChanged += (s, status) => statuses.Add(status);
            foreach (var job in new[] { first, second, broken, needsBroken, third, afterThird }) queue.Add(job);

            await queue.ExecuteAsync(CancellationToken.None);

            Assert.Equal("a", second.ReceivedArgs);
            Assert.Equal(WorkItemStatus.COMPLETED, second.CurrentStatus);
            Assert.Equal(1, broken.Runs);
            Assert.Equal(WorkItemStatus.FAILED, broken.CurrentStatus);
            Assert.IsType<InvalidOperationException>(broken.ExceptionInfo);
            Assert.Equal(0, needsBroken.Runs);
            Assert.Equal(WorkItemStatus.FAILED, needsBroken.CurrentStatus);
            Assert.Equal("c", afterThird.ReceivedArgs);
            // Every item is dequeued in the order it was added, including the one that never ran.
            Assert.Equal(new[] { "first", "second", "broken", "needsBroken", "third", "afterThird" }, dequeued);
            Assert.Equal(0, queue.Count);
            // Only the last status is checked, because the queue may report other statuses along
            // the way.
            Assert.Equal(BulkOperationQueueStatus.Completed, statuses[statuses.Count - 1]);
            Assert.False(queue.IsExecutionStarted);
        }

        [Fact]
        public async Task RetryPolicy_RerunsAnItemThatFailedWithItsException_UntilItSucceeds()
        {
            var queue = NewQueue();
            // Throws on runs 1 and 2 and returns "done" on run 3. A retry limit of 3 is enough for
            // it to succeed.
            var flaky = new Job("flaky", (args, run) => run < 3 ? throw new DeviceConnectionFailedException("no link") : (object)"done")
            {
                FailurePolicies = new List<FailurePolicyRule> { new FailurePolicyRule { ExceptionTypes = new[] { typeof(DeviceConnectionFailedException) }, Policy = new RetryFailurePolicy(3) } }
            };
            var next = new Job("next", (args, run) => args, needsPreviousResult: true);
            queue.Add(flaky);
            queue.Add(next);

            await queue.ExecuteAsync(CancellationToken.None);

            Assert.Equal(3, flaky.Runs);
            // An item that succeeds after a retry ends as Success, not COMPLETED as in the first
            // test.
            Assert.Equal(WorkItemStatus.Success, flaky.CurrentStatus);
            Assert.Equal("done", next.ReceivedArgs);
        }

        [Fact]
        public async Task RetryPolicy_GivesUpAfterItsLimit()
        {
            var queue = NewQueue();
            var dead = new Job("dead", (args, run) => throw new DeviceConnectionFailedException("no link"))
            {
                FailurePolicies = new List<FailurePolicyRule> { new FailurePolicyRule { ExceptionTypes = new[] { typeof(DeviceConnectionFailedException) }, Policy = new RetryFailurePolicy(2) } }
            };
            queue.Add(dead);

            await queue.ExecuteAsync(CancellationToken.None);

            // A limit of 2 allows the first run plus two retries, so three runs in all before the
            // item is marked RetriesExhausted.
            Assert.Equal(3, dead.Runs);
            Assert.Equal(WorkItemStatus.RetriesExhausted, dead.CurrentStatus);
        }
    }
}
