using System;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Bulk
{
    /// <summary>
    /// Base class, providing the commonly used data properties.
    /// </summary>
    /// <seealso cref="LorraVex.Bulk.IWorkItem" />
    public abstract class BaseWorkItem : IWorkItem
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the current status.
        /// </summary>
        /// <value>
        /// The current status.
        /// </value>
        public WorkItemStatus CurrentStatus
        {
            // Setter only raises the event on a real change; handlers see the new value before it
            // is stored.
            get
            {
                return _currentStatus;
            }
            set
            {
                if (_currentStatus != value)
                {
                    // Handlers run synchronously; reading CurrentStatus inside them still returns
                    // the old value.
                    WorkItemStatusChanged?.Invoke(this, value);
                }
                _currentStatus = value;
            }
        }

        /// <summary>
        /// Every work item starts Idle.
        /// </summary>
        private WorkItemStatus _currentStatus = WorkItemStatus.Idle;

        /// <summary>
        /// Gets or sets the failure policies.
        /// </summary>
        /// <value>
        /// The failure policies.
        /// </value>
        public List<FailurePolicyRule> FailurePolicies { get; set; }

        /// <summary>
        /// Gets or sets the exception information.
        /// </summary>
        /// <value>
        /// The exception information.
        /// </value>
        public Exception ExceptionInfo { get; set; } = null;

        /// <summary>
        /// Occurs when [work item status has changed].
        /// </summary>
        public event EventHandler<WorkItemStatus> WorkItemStatusChanged;

        /// <summary>
        /// Gets or sets a value indicating whether this instance needs result from the previous task.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance needs previous result; otherwise, <c>false</c>.
        /// </value>
        public bool RequireResultFromPreviousTask { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public object Result { get; set; }

        /// <summary>
        /// Runs the asynchronous.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        public abstract System.Threading.Tasks.Task<object> RunAsync(object args);

        /// <summary>
        /// Aborts this instance.
        /// </summary>
        public virtual void Abort()
        {
            // Goes through the setter, so listeners are told unless the item is already Aborted.
            CurrentStatus = WorkItemStatus.Aborted;
        }

        /// <summary>
        /// Tears down the cache if current work item is finished.
        /// </summary>
        public abstract void TakeDown();

        /// <summary>
        /// Gets the serialized object.
        /// </summary>
        /// <returns></returns>
        public abstract Dictionary<string, object> GetSerializedObject();

        /// <summary>
        /// Serializes the failure policies.
        /// </summary>
        protected Dictionary<string, object> SerializeFailurePolicies()
        {
            // Any failure, including FailurePolicies being null, is logged and gives an empty
            // dictionary.
            try
            {
                var failurePolicyList = new Dictionary<string, object>();
                foreach (var rule in FailurePolicies)
                {
                    var rulesObject = new Dictionary<string, object>();
                    var exceptionTypes = new List<string>();
                    // The collected names are not used; the raw type collection is stored instead.
                    rule.ExceptionTypes.ToList().ForEach(c => exceptionTypes.Add(c.Name));
                    // The cast throws unless the policy returns a Dictionary<string, object>.
                    rulesObject.Add("Parameters", rule.Policy.GetSerializedObject());
                    rulesObject.Add("ExceptionTypes", rule.ExceptionTypes);
                    // Keyed by policy type name, so two rules with the same policy type make Add
                    // throw and the whole result becomes empty.
                    failurePolicyList.Add(rule.Policy.GetType().Name, rulesObject);
                }
                return failurePolicyList;
            }
            catch (Exception exception)
            {
                // Logger is resolved from the session only when a failure happens.
                var logger = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Logs.ILogger>();
                logger.Error(exception.ToString());
            }
            return new Dictionary<string, object>();
        }
    }
}
