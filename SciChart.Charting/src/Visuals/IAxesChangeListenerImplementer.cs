/*
 * Turns Java axes change listener callbacks into .NET events. The implementor is a Java peer
 * created through its own registered Java class. When Java calls one of its four listener methods,
 * it reads the matching handler field and raises it with the stored sender. The two EventArgs
 * classes wrap the collection change arguments so that X and Y changes carry distinct types.
 * __IsEmpty reports whether all four handler fields are unset.
 */
using System;
using Android.Runtime;
using SciChart.Core.Observable;

namespace SciChart.Charting.Visuals
{
    public class XAxesCollectionChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the argument exactly as passed in; a null value is stored without any check.
        /// </summary>
        private CollectionChangedEventArgs args;

        public XAxesCollectionChangedEventArgs(CollectionChangedEventArgs args)
        {
            this.args = args;
        }

        public CollectionChangedEventArgs Args { get { return this.args; } }
    }

    public class YAxesCollectionChangedEventArgs : System.EventArgs
    {
        private CollectionChangedEventArgs args;

        public YAxesCollectionChangedEventArgs(CollectionChangedEventArgs args)
        {
            this.args = args;
        }

        public CollectionChangedEventArgs Args { get { return this.args; } }
    }

    [global::Android.Runtime.Register("mono/com/scichart/charting/visuals/IAxesChangeListenerImplementor")]
    internal sealed class IAxesChangeListenerImplementor : global::Java.Lang.Object, global::SciChart.Charting.Visuals.IAxesChangeListener
    {
        /// <summary>
        /// Passed as the sender to every handler and fixed at construction.
        /// </summary>
        private object __sender;
        /// <summary>
        /// Public multicast fields that the owner adds handlers to; while a field is null, its
        /// callback raises nothing.
        /// </summary>
        public EventHandler<XAxesCollectionChangedEventArgs> OnXAxesCollectionChangedHandler;
        public EventHandler OnXAxesDrasticallyChangedHandler;
        public EventHandler<YAxesCollectionChangedEventArgs> OnYAxesCollectionChangedHandler;
        public EventHandler OnYAxesDrasticallyChangedHandler;

        /// <summary>
        /// The base call allocates the Java peer and the body finishes it before the sender is
        /// stored.
        /// </summary>
        public IAxesChangeListenerImplementor(object sender) : base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/scichart/charting/visuals/IAxesChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            __sender = sender;
        }

        public void OnXAxesCollectionChanged(CollectionChangedEventArgs args)
        {
            // Copying the field to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            var __handlers = OnXAxesCollectionChangedHandler;
            if (__handlers != null)
                __handlers(__sender, new XAxesCollectionChangedEventArgs(args));
        }

        public void OnXAxesDrasticallyChanged()
        {
            var __handlers = OnXAxesDrasticallyChangedHandler;
            // The drastic-change callbacks carry no data, so a new empty EventArgs is sent.
            if (__handlers != null)
                __handlers(__sender, new System.EventArgs());
        }

        public void OnYAxesCollectionChanged(CollectionChangedEventArgs args)
        {
            var __handlers = OnYAxesCollectionChangedHandler;
            if (__handlers != null)
                __handlers(__sender, new YAxesCollectionChangedEventArgs(args));
        }

        public void OnYAxesDrasticallyChanged()
        {
            var __handlers = OnYAxesDrasticallyChangedHandler;
            if (__handlers != null)
                __handlers(__sender, new System.EventArgs());
        }

        internal static bool __IsEmpty(IAxesChangeListenerImplementor value)
        {
            // True only when all four fields are null; value must not be null, since it is
            // dereferenced.
            return value.OnXAxesCollectionChangedHandler == null && value.OnXAxesDrasticallyChangedHandler == null && value.OnYAxesCollectionChangedHandler == null && value.OnYAxesDrasticallyChangedHandler == null;
        }
    }
}
