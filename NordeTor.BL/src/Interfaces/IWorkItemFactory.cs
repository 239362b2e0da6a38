using System.Collections.Generic;
using LorraVex.Bulk;


namespace NordeTor.BL.Interfaces
{
    /// <summary>
    /// WorkItemFactory allows to revive bulk operation queue from seriallized object
    /// </summary>
    public interface IWorkItemFactory
    {
        /// <summary>
        /// Rebuilds work items from their serialized dictionaries into the given queue.
        /// </summary>
        IBulkOperationQueue Build(IBulkOperationQueue queue,IEnumerable<Dictionary<string, object>> serializedWorkItemsInfo);
    }
}
