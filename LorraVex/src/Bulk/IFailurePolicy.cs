using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Bulk
{
    /// <summary>
    /// What the queue does with a work item that failed with one of the rule's exceptions.
    /// </summary>
    public interface IFailurePolicy
    {
        Task<object> ExecutePolicyAsync(IBulkOperationQueue queue, IWorkItem workItem, object args);
        Dictionary<string, object> GetSerializedObject();
    }
}
