/*
 * Runs every work item in the queue in order as one unit, feeding each item's result into the
 * next. Every item except the first, compared by reference, is marked as needing the previous
 * result. A failure goes to the queue's retry policies with the current result and the exception.
 * A non-null outcome lets the chain continue, while a null one rethrows and stops the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LorraVex.Bulk.WorkItems
{
    public class GroupWorkItem :BaseWorkItem
    {
        private readonly IBulkOperationQueue _queue;

        public GroupWorkItem(IBulkOperationQueue queue)
        {
            _queue = queue;
            Name = "GroupWorkItem";
        }

        public override async Task<object> RunAsync(object args)
        {
            // Needs the concrete BulkOperationQueue; any other IBulkOperationQueue throws
            // InvalidCastException here.
            var queue = (BulkOperationQueue)_queue;
            IEnumerable<IWorkItem> allWorkItems = queue.GetAllWorkItems();
            object result=null;
            foreach (var itemToProcess in allWorkItems)
            {
                itemToProcess.RequireResultFromPreviousTask = (itemToProcess != allWorkItems.FirstOrDefault());
                try
                { 
                    result = await queue.ProcessWorkItemAsync(itemToProcess, result);
                    queue.Remove();
                }
                catch (Exception ex)
                {
                    result = await queue.ExecuteRetryPoliciesAsync(itemToProcess, result, ex);
                    if (result == null)
                        throw ex;
                }
                
            }
            return result;
        }


        public override void TakeDown()
        {
        }

        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }

        public override void Abort()
        {
           
        }
    }
}
