/*
 * Describes a queued job that reports each status change through WorkItemStatusChanged, keeps its
 * output in Result and any failure in ExceptionInfo, and carries FailurePolicyRules that tie
 * exception types to the policy that handles them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Bulk
{
    /// <summary>
    /// One job of a bulk operation queue.
    /// </summary>
    public interface IWorkItem
    {
        Guid Id { get; set; }
        string Name { get; set; }
        WorkItemStatus CurrentStatus { get; set; }
        List<FailurePolicyRule> FailurePolicies { get; set; }
        Exception ExceptionInfo { get; set; }
        bool RequireResultFromPreviousTask { get; set; }
        object Result { get; set; }

        event EventHandler<WorkItemStatus> WorkItemStatusChanged;

        Task<object> RunAsync(object args);
        void Abort();
        void TakeDown();
        Dictionary<string, object> GetSerializedObject();
    }
}
