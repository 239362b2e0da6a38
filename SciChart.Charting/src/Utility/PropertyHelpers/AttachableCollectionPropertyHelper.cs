/*
 * Wraps a Java collection helper whose items are attachable objects, so managed code can build it
 * and call its attachTo and detach through JNI. A managed call resolves a Java method ID once,
 * caches it in a static field and invokes it on the Java peer held in Handle. Calls from Java come
 * back through the delegates returned by the handler getters named in each Register attribute.
 * Those delegates run the n_ methods, which wrap the raw handles and call the virtual member, so a
 * managed override also sees calls that start in Java. The class reference is resolved lazily and
 * shared by every instance.
 */
using Android.Runtime;
using System;

namespace SciChart.Charting.Utility.PropertyHelpers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AttachableCollectionPropertyHelper']"
    [Register("com/scichart/charting/utility/propertyHelpers/AttachableCollectionPropertyHelper", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"E extends com.scichart.core.framework.IAttachable"})]
    public class AttachableCollectionPropertyHelper : global::SciChart.Charting.Utility.PropertyHelpers.CollectionPropertyHelper
    {

        // Stays zero until class_ref is first read, then holds the resolved Java class for all
        // later lookups.
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // FindClass resolves the class only while java_class_handle is zero and stores the
                // result through the ref parameter, so repeated reads reuse one reference.
                return JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/AttachableCollectionPropertyHelper", ref java_class_handle);
            }
        }

        // The Java class whose own implementation the wrappers below call non-virtually when the
        // object is a managed subclass.
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        // Each wrapper compares this with GetType() to choose between a virtual and a non-virtual
        // Java call.
        protected override global::System.Type ThresholdType {
            get { return typeof (AttachableCollectionPropertyHelper); }
        }

        // Used when a Java object already exists and only a managed wrapper is needed; transfer
        // states whether the wrapper takes over the given reference.
        protected AttachableCollectionPropertyHelper(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        // Constructor ID for the holder-and-int signature, resolved at most once and reused for
        // every construction of exactly this type.
        static IntPtr id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AttachableCollectionPropertyHelper']/constructor[@name='AttachableCollectionPropertyHelper' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.utility.propertyHelpers.IPropertyHolder'] and parameter[2][@type='int']]"
        [Register (".ctor", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", "")]
        public unsafe AttachableCollectionPropertyHelper (global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder propertyHolder, int propertyId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java peer was already bound, so a second Java object
            // must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments sit in stack memory in Java signature order: index 0 is the holder, index
            // 1 the integer id.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (propertyHolder);
            __args [1] = new JValue (propertyId);
            // A managed subclass needs a Java instance of its own peer type, so Java overrides can
            // route back to managed code; the cached ID below belongs to the base Java class and
            // is not used then.
            if (GetType () != typeof (AttachableCollectionPropertyHelper)) {
                // TransferLocalRef makes the wrapper take ownership of the new local reference.
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V", __args);
                // Returning here keeps the base-type path below from creating a second Java
                // object.
                return;
            }

            if (id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;I)V");
            // Creation is split: StartCreateInstance allocates the object and binds the handle,
            // then FinishCreateInstance runs the Java constructor, so the handle is set before the
            // constructor body executes.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_I, __args);
        }
        static Delegate cb_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        // Builds the Java-to-managed delegate for attachTo once and caches it, so every
        // registration shares one wrapper.
        static Delegate GetAttachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_;
        }

        // Wraps this, the item and the services from raw handles without taking ownership, then
        // calls the virtual AttachTo so a managed override runs.
        static void n_AttachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item, IntPtr native_services)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The item is typed as the Java base object because the Java type parameter is only
            // bounded by IAttachable.
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (item, services);
        }
#pragma warning restore 0169

        // Method ID used for the plain virtual call when the object is exactly this type.
        static IntPtr id_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AttachableCollectionPropertyHelper']/method[@name='attachTo' and count(parameter)=2 and parameter[1][@type='com.scichart.core.framework.IAttachable'] and parameter[2][@type='com.scichart.core.IServiceContainer']]"
        [Register ("attachTo", "(Lcom/scichart/core/framework/IAttachable;Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_Handler")]
        protected override unsafe void AttachTo (global::Java.Lang.Object item, global::SciChart.Core.IServiceContainer services)
        {
            if (id_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/framework/IAttachable;Lcom/scichart/core/IServiceContainer;)V");
            // Creates a local JNI reference for the item; the finally block deletes it, so it is
            // released even if the Java call throws.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_item);
                __args [1] = new JValue (services);
                // Exact type gets a normal virtual call; a managed subclass gets a non-virtual
                // call into this class's Java code, so a base call from an override does not loop
                // back through the Java peer into the same override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_framework_IAttachable_Lcom_scichart_core_IServiceContainer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/framework/IAttachable;Lcom/scichart/core/IServiceContainer;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_item);
            }
        }

        // Delegate cache for Java calls to detach, filled on first request like the attachTo
        // cache.
        static Delegate cb_detach_Lcom_scichart_core_framework_IAttachable_;
#pragma warning disable 0169
        static Delegate GetDetach_Lcom_scichart_core_framework_IAttachable_Handler ()
        {
            if (cb_detach_Lcom_scichart_core_framework_IAttachable_ == null)
                cb_detach_Lcom_scichart_core_framework_IAttachable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Detach_Lcom_scichart_core_framework_IAttachable_);
            return cb_detach_Lcom_scichart_core_framework_IAttachable_;
        }

        // Wraps the handles without taking ownership and calls the virtual Detach, so Java-side
        // detach calls reach managed overrides.
        static void n_Detach_Lcom_scichart_core_framework_IAttachable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object item = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_item, JniHandleOwnership.DoNotTransfer);
            __this.Detach (item);
        }
#pragma warning restore 0169

        // Method ID for the exact-type detach call, resolved once.
        static IntPtr id_detach_Lcom_scichart_core_framework_IAttachable_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='AttachableCollectionPropertyHelper']/method[@name='detach' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IAttachable']]"
        [Register ("detach", "(Lcom/scichart/core/framework/IAttachable;)V", "GetDetach_Lcom_scichart_core_framework_IAttachable_Handler")]
        protected override unsafe void Detach (global::Java.Lang.Object item)
        {
            if (id_detach_Lcom_scichart_core_framework_IAttachable_ == IntPtr.Zero)
                id_detach_Lcom_scichart_core_framework_IAttachable_ = JNIEnv.GetMethodID (class_ref, "detach", "(Lcom/scichart/core/framework/IAttachable;)V");
            // Same local-reference handling as AttachTo: created here, released in the finally
            // block.
            IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_item);
                // Same dispatch choice as AttachTo: virtual for the exact type, non-virtual on
                // ThresholdClass otherwise.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_detach_Lcom_scichart_core_framework_IAttachable_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "(Lcom/scichart/core/framework/IAttachable;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_item);
            }
        }
    }
}
