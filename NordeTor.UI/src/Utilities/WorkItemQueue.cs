/*
 * Runs queued asynchronous work items on a fixed timer. The constructor starts a loop that waits
 * one interval, then tries every queued item once in queue order. Items that complete are removed,
 * and items that throw are logged and stay queued for the next round. Add keeps at most one copy
 * of a delegate by removing an equal one before enqueuing, which moves it to the back. The queue
 * passed in is used directly until the first removal, which replaces it with a new Queue.
 */
using LorraVex.Logs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NordeTor.UI.Utilities
{
    public class WorkItemQueue
    {
        private Queue<Func<Task>> _workItemQue;
        private readonly ILogger _logger;
        private readonly int _timeIntervalInMinutes;
        private readonly int _maxQueueItems;

        public WorkItemQueue(Queue<Func<Task>> actions, ILogger logger, int timeIntervalInMinutes = 5, int maxQueueItems = 10)
        {
            _logger = logger;
            _timeIntervalInMinutes = timeIntervalInMinutes;
            _maxQueueItems = maxQueueItems;
            _workItemQue = actions;
            // The returned task is not awaited, so the loop keeps running in the background after
            // the constructor returns.
            InitializeLoopAsync();
        }

        private async Task InitializeLoopAsync()
        {
            while (true) {
                // Minutes are converted to milliseconds, so the default of 5 gives 300000 ms
                // between rounds. The first round starts only after one full interval.
                int delayPeriodInMilliseconds = _timeIntervalInMinutes *60000;
                await Task.Delay(delayPeriodInMilliseconds);
                await ProcessQueue();
            }
        }
       
        public void Add(Func<Task> item)
        {

            //Removing Item from queue to make sure there is only one action at any time
            if (Exist(item))
            {
                RemoveItemFromQueue(item);
            }

            _workItemQue.Enqueue(item);
        }

        public bool Exist(Func<Task> workItem)
        {
            // Delegates are equal when they have the same target and method list. A method group
            // on the same object therefore matches, while separately created closures over
            // different objects do not.
            return _workItemQue.Any(q => q.Equals(workItem));
        }

        public void RemoveItemFromQueue(Func<Task> item)
        {
            // Only the first equal item is removed. The queue is rebuilt from the remaining items
            // in their order and replaces the field, so other holders of the old queue instance no
            // longer see changes.
            var queueItems = _workItemQue.ToList();

            for (int i = 0; i < queueItems.Count; i++)
            {
                if (queueItems[i].Equals(item))
                {
                    queueItems.RemoveAt(i);
                    _workItemQue = new Queue<Func<Task>>(queueItems);
                    return;
                }
            }
        }

        private async Task ProcessQueue()
        {
            // Iterates over a snapshot, so removals during the loop are allowed. Items added while
            // a round runs wait for the next round.
            foreach (var itemToProcess in _workItemQue.ToList())
            {
                try {
                    await itemToProcess();
                    RemoveItemFromQueue(itemToProcess);
                }
                catch {

                    // Failures are logged and swallowed, so one failing item does not stop the
                    // rest and is tried again every interval.
                    _logger.Error($"WorkItemQueue.ProcessQueue: Failed to Process WorkItem:{itemToProcess.ToString()}");
                }

            }
        }

        public int Count
        {
            get
            {
                return _workItemQue.Count;
            }
        }

        public void Clear()
        {
            _workItemQue.Clear(); 
        }

    }
}
