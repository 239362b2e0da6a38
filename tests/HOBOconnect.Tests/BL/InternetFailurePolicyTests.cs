/*
 * Drives the internet failure policy over a work item that throws a chosen exception on its first
 * runs and then returns a result. Each test builds a fresh item and policy, with zero as the first
 * argument and default settings. It calls ExecutePolicyAsync with null for the other two
 * arguments, then checks how many times the item ran and the status it ended with. The constructor
 * resets the shared Sdk state before every test.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LorraVex.Bulk;
using NordeTor.BL.Bulk.Exceptions;
using NordeTor.BL.FailurePolicies;
using Xunit;

namespace HOBOconnect.Tests.BL
{
    [Collection("NorsaFen")]
    public class InternetFailurePolicyTests
    {
        /// <summary>
        /// Fails its first runs with the given exception, then succeeds.
        /// </summary>
        private class FlakyItem : BaseWorkItem
        {
            private readonly int _failures;
            private readonly Func<Exception> _error;
            public int Runs;

            public FlakyItem(int failures, Func<Exception> error = null)
            {
                _failures = failures;
                // Without a factory, the item fails with a network failure exception, which is the
                // kind the first test expects to be retried.
                _error = error ?? (() => new NetworkFailedException("offline"));
                Name = "flaky";
            }

            public override Task<object> RunAsync(object args)
            {
                Runs++;
                // Runs counts every call, so with failures set to 2, calls 1 and 2 throw and call
                // 3 returns "done". The factory makes a new exception on each throw.
                if (Runs <= _failures) throw _error();
                return Task.FromResult<object>("done");
            }

            public override void TakeDown() { }
            public override Dictionary<string, object> GetSerializedObject() => new Dictionary<string, object>();
        }

        public InternetFailurePolicyTests() => Sdk.Reset();

        [Fact]
        public async Task Network_failures_are_retried_until_the_item_succeeds()
        {
            var item = new FlakyItem(2);

            await new InternetFailurePolicy(0, new AppSettings()).ExecutePolicyAsync(null, item, null);

            Assert.Equal(3, item.Runs);
            Assert.Equal(WorkItemStatus.COMPLETED, item.CurrentStatus);
        }

        [Fact]
        public async Task Another_failure_ends_the_retries()
        {
            // Five planned failures of a non-network kind. The assertions expect the policy to
            // stop after the first one and leave the item at Retrying_Failed.
            var item = new FlakyItem(5, () => new InvalidOperationException());

            await new InternetFailurePolicy(0, new AppSettings()).ExecutePolicyAsync(null, item, null);

            Assert.Equal(1, item.Runs);
            Assert.Equal(WorkItemStatus.Retrying_Failed, item.CurrentStatus);
        }

        [Fact]
        public async Task With_wifi_only_the_item_runs_at_once_on_a_wifi_network()
        {
            var item = new FlakyItem(0);
            var run = Task.Run(() => new InternetFailurePolicy(0, new AppSettings { IsWifiOnlySettingEnabled = true }).ExecutePolicyAsync(null, item, null));

            // WhenAny returns whichever task finishes first, so the run must complete within five
            // seconds. Task.Run lets the delay win if the policy blocks, instead of hanging the
            // test thread.
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(5000)));
            Assert.Equal(1, item.Runs);
        }
    }
}
