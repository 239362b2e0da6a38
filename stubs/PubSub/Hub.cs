// Stand-in for the PubSub package (not served): an in-process publish/subscribe hub with the
// members the app calls. Handlers run synchronously on the publisher's thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PubSub
{
    public class Hub
    {
        private class Subscription
        {
            public Type MessageType;
            public Delegate Handler;
            public Action<object> Invoke;
        }

        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// Calls the handler for every published message that is a T (derived types included).
        /// </summary>
        public void Subscribe<T>(Action<T> handler)
        {
            if (handler == null)
                throw new ArgumentNullException(nameof(handler));
            lock (_lock)
                _subscriptions.Add(new Subscription { MessageType = typeof(T), Handler = handler, Invoke = m => handler((T)m) });
        }

        /// <summary>
        /// Removes the handler's subscriptions for T; an unknown handler is ignored.
        /// </summary>
        public void Unsubscribe<T>(Action<T> handler)
        {
            lock (_lock)
                _subscriptions.RemoveAll(s => s.MessageType == typeof(T) && Equals(s.Handler, handler));
        }

        /// <summary>
        /// Delivers the message to the handlers subscribed to its type or a base type of it.
        /// Handlers added or removed while publishing take effect from the next message.
        /// </summary>
        public void Publish<T>(T data)
        {
            var messageType = data?.GetType() ?? typeof(T);
            List<Subscription> targets;
            lock (_lock)
                targets = _subscriptions.Where(s => s.MessageType.IsAssignableFrom(messageType)).ToList();
            foreach (var subscription in targets)
                subscription.Invoke(data);
        }
    }
}
