/*
 * Exposes a Java helper for axis collections that extends the attachable collection wrapper, adds
 * attachTo and detach overloads typed to IAxis, and overrides the collection-change callbacks, all
 * forwarding to Java through JNI. The constructor passes a holder, an event id and a boolean flag
 * straight to the Java constructor. Every Java method here uses three parts: a static method-ID
 * cache for managed-to-Java calls, a static delegate cache returned by the handler getter named in
 * its Register attribute, and an n_ method that Java invokes. Since class_ref is hidden here,
 * method IDs resolve against this Java class.
 */
using Android.Runtime;
using System;

namespace SciChart.Charting.Utility.PropertyHelpers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']"
    [Register("com/scichart/charting/utility/propertyHelpers/AxesPropertyHelper", DoNotGenerateAcw = true)]
    public class AxesPropertyHelper : global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper
    {

        /// <summary>
        /// This class's own class-handle cache, separate from the base field, filled on the first
        /// read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Declared new to hide the base class_ref, so every method-ID lookup in this class,
        /// including the IAxis-typed signatures, resolves against the axes Java class rather than
        /// the base one.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/AxesPropertyHelper", ref java_class_handle);
            }
        }

        /// <summary>
        /// Points the non-virtual fallback at this class's Java implementation instead of the base
        /// class's.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Only instances of exactly this type take the plain virtual-call branch in the wrappers
        /// below; a managed subclass takes the non-virtual branch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (AxesPropertyHelper); }
        }

        /// <summary>
        /// Wraps an existing Java object without creating one; used when the peer already exists on
        /// the Java side.
        /// </summary>
        protected AxesPropertyHelper(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        /// <summary>
        /// Constructor ID for the holder, int and boolean signature, resolved once and reused for
        /// exact-type constructions.
        /// </summary>
        static IntPtr id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_IZ;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']/constructor[@name='AxesPropertyHelper' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.utility.propertyHelpers.IPropertyHolder'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
        [Register (".ctor", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;IZ)V", "")]
        public unsafe AxesPropertyHelper (global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder propertyHolder, int eventId, bool isXAxisProperty) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means the Java peer exists, so construction stops before
            // creating a duplicate.
            if (Handle != IntPtr.Zero)
                return;

            // Three slots in Java signature order: index 0 the holder, index 1 the event id, index
            // 2 the flag, which JValue passes as a Java boolean.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (propertyHolder);
            __args [1] = new JValue (eventId);
            __args [2] = new JValue (isXAxisProperty);
            // A managed subclass is created from its own type so its Java peer can forward
            // overrides to managed code; the cached base constructor ID is skipped.
            if (GetType () != typeof (AxesPropertyHelper)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;IZ)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;IZ)V", __args);
                // Returning keeps the exact-type path below from creating a second Java object.
                return;
            }

            // Resolved against this class's reference the first time an exact-type instance is
            // built.
            if (id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_IZ == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_IZ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;IZ)V");
            // The handle is bound by StartCreateInstance before FinishCreateInstance runs the Java
            // constructor, and the wrapper owns the new local reference.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_IZ, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_IZ, __args);
        }
        /// <summary>
        /// Delegate cache for Java calls to the IAxis-typed attachTo, separate from the base
        /// class's object-typed cache.
        /// </summary>
        static Delegate cb_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the same instance afterwards.
        /// </summary>
        static Delegate GetAttachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_;
        }

        /// <summary>
        /// Java entry point: wraps this, the axis and the services without taking ownership, then
        /// calls the IAxis overload rather than the inherited object-typed one.
        /// </summary>
        static void n_AttachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_services)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The item is wrapped through the IAxis interface, so the managed object exposes the
            // axis members directly.
            global::SciChart.Charting.Visuals.Axes.IAxis item = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (native_item, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (item, services);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the IAxis-typed attachTo, cached after the first exact-type call.
        /// </summary>
        static IntPtr id_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']/method[@name='attachTo' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxis'] and parameter[2][@type='com.scichart.core.IServiceContainer']]"
        [Register ("attachTo", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_Handler")]
        protected virtual unsafe void AttachTo (global::SciChart.Charting.Visuals.Axes.IAxis item, global::SciChart.Core.IServiceContainer services)
        {
            if (id_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/core/IServiceContainer;)V");
            // The axis and services go straight into the argument slots; unlike the base AttachTo,
            // no local reference is created here, so nothing is deleted afterwards.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (item);
            __args [1] = new JValue (services);
            // Exact type makes a normal virtual call; a managed subclass calls this class's Java
            // implementation non-virtually, so a base call from an override does not re-enter that
            // override through the Java peer.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

        /// <summary>
        /// Delegate cache for Java calls to the IAxis-typed detach.
        /// </summary>
        static Delegate cb_detach_Lcom_scichart_charting_visuals_axes_IAxis_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the detach delegate once and returns the cached instance on later requests.
        /// </summary>
        static Delegate GetDetach_Lcom_scichart_charting_visuals_axes_IAxis_Handler ()
        {
            if (cb_detach_Lcom_scichart_charting_visuals_axes_IAxis_ == null)
                cb_detach_Lcom_scichart_charting_visuals_axes_IAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Detach_Lcom_scichart_charting_visuals_axes_IAxis_);
            return cb_detach_Lcom_scichart_charting_visuals_axes_IAxis_;
        }

        /// <summary>
        /// Wraps this and the axis without taking ownership and calls the IAxis-typed Detach,
        /// letting a managed override handle Java-originated detaches.
        /// </summary>
        static void n_Detach_Lcom_scichart_charting_visuals_axes_IAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.IAxis item = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxis> (native_item, JniHandleOwnership.DoNotTransfer);
            __this.Detach (item);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the IAxis-typed detach, resolved on first exact-type use.
        /// </summary>
        static IntPtr id_detach_Lcom_scichart_charting_visuals_axes_IAxis_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxis']]"
        [Register ("detach", "(Lcom/scichart/charting/visuals/axes/IAxis;)V", "GetDetach_Lcom_scichart_charting_visuals_axes_IAxis_Handler")]
        protected virtual unsafe void Detach (global::SciChart.Charting.Visuals.Axes.IAxis item)
        {
            if (id_detach_Lcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero)
                id_detach_Lcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (class_ref, "detach", "(Lcom/scichart/charting/visuals/axes/IAxis;)V");
            // One slot holding the axis; it passes the existing reference, so no cleanup follows.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (item);
            // Same virtual versus non-virtual choice as AttachTo, keyed on whether GetType()
            // equals ThresholdType.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_detach_Lcom_scichart_charting_visuals_axes_IAxis_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "(Lcom/scichart/charting/visuals/axes/IAxis;)V"), __args);
        }
        /// <summary>
        /// Delegate cache for Java calls to onCollectionChanged on this class.
        /// </summary>
        static Delegate cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the collection-change delegate once; later requests return the cached instance.
        /// </summary>
        static Delegate GetOnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
        {
            if (cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
                cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_);
            return cb_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        }

        /// <summary>
        /// Wraps this, the changed collection and the event arguments without taking ownership,
        /// then calls the virtual OnCollectionChanged so a managed override receives notifications
        /// that Java delivers.
        /// </summary>
        static void n_OnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_collection, IntPtr native_args)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.Observable.ObservableCollection collection = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_collection, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.Observable.CollectionChangedEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
            __this.OnCollectionChanged (collection, args);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for onCollectionChanged, resolved against the axes Java class the first time
        /// an exact-type call is made.
        /// </summary>
        static IntPtr id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']/method[@name='onCollectionChanged' and count(parameter)=2 and parameter[1][@type='com.scichart.core.observable.ObservableCollection'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
        [Register ("onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
        public override unsafe void OnCollectionChanged (global::SciChart.Core.Observable.ObservableCollection collection, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
        {
            if (id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
            // Two slots in Java signature order: the collection, then the change arguments.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (collection);
            __args [1] = new JValue (args);
            // Exact type uses a virtual call; a managed subclass calls this class's Java code
            // non-virtually to avoid re-entering its own override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onCollectionChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCollectionChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V"), __args);
        }
        /// <summary>
        /// Delegate cache for Java calls to onCollectionDrasticallyChanged.
        /// </summary>
        static Delegate cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
#pragma warning disable 0169
        /// <summary>
        /// Creates that delegate on first request and returns the cached one afterwards.
        /// </summary>
        static Delegate GetOnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_Handler ()
        {
            if (cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ == null)
                cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_);
            return cb_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
        }

        /// <summary>
        /// Wraps the previous and the replacement collection from raw handles, keeping that order,
        /// and calls the virtual OnCollectionDrasticallyChanged.
        /// </summary>
        static void n_OnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldValue, IntPtr native_newValue)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AxesPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.Observable.ObservableCollection oldValue = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_oldValue, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.Observable.ObservableCollection newValue = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.ObservableCollection> (native_newValue, JniHandleOwnership.DoNotTransfer);
            __this.OnCollectionDrasticallyChanged (oldValue, newValue);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for onCollectionDrasticallyChanged, cached after its first exact-type use.
        /// </summary>
        static IntPtr id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AxesPropertyHelper']/method[@name='onCollectionDrasticallyChanged' and count(parameter)=2 and parameter[1][@type='com.scichart.core.observable.ObservableCollection'] and parameter[2][@type='com.scichart.core.observable.ObservableCollection']]"
        [Register ("onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V", "GetOnCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_Handler")]
        public override unsafe void OnCollectionDrasticallyChanged (global::SciChart.Core.Observable.ObservableCollection oldValue, global::SciChart.Core.Observable.ObservableCollection newValue)
        {
            if (id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
                id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID (class_ref, "onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V");
            // The old collection goes in slot 0 and the new one in slot 1, matching the Java
            // signature; swapping them would hand Java the collections reversed.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (oldValue);
            __args [1] = new JValue (newValue);
            // Same dispatch rule as the other wrappers: virtual for the exact type, non-virtual on
            // ThresholdClass for a managed subclass.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onCollectionDrasticallyChanged_Lcom_scichart_core_observable_ObservableCollection_Lcom_scichart_core_observable_ObservableCollection_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCollectionDrasticallyChanged", "(Lcom/scichart/core/observable/ObservableCollection;Lcom/scichart/core/observable/ObservableCollection;)V"), __args);
        }
    }
}
