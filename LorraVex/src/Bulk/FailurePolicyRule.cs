using System;
using System.Collections.Generic;

namespace LorraVex.Bulk
{
    /// <summary>
    /// Links the exception types of a failed work item to the policy that handles them.
    /// </summary>
    public class FailurePolicyRule
    {
        public IEnumerable<Type> ExceptionTypes { get; set; }
        public IFailurePolicy Policy { get; set; }
    }
}
