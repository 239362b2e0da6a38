/*
 * Lets C# code use a Java viewport-manager base class through JNI. C# subclasses can call its Java
 * implementation and also supply the callbacks that Java invokes. Outgoing calls resolve the Java
 * class and each method or field ID once, cache them in static fields, and invoke them on the
 * object's Handle. Incoming calls from Java arrive through static n_ methods. They are reached by
 * the delegates that the Get*Handler methods build and that the Register attributes name, then
 * wrap the raw pointers and dispatch to the managed virtual or abstract member. Virtual members
 * compare GetType with ThresholdType, so an override calling base reaches the Java body
 * non-virtually instead of looping back into itself.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SciChart.Core.Framework;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Data.Model;

namespace SciChart.Charting.ViewportManagers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']"
    [global::Android.Runtime.Register("com/scichart/charting/viewportManagers/ViewportManagerBase", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"TParentSurface extends com.scichart.charting.visuals.ISciChartSurfaceBase"})]
    public abstract class ViewportManagerBase : global::Java.Lang.Object, global::SciChart.Charting.ViewportManagers.IViewportManager
    {
        // Cached JNI field ID for the Java parentSurface field. Zero means it has not been looked
        // up yet. Both accessors fill it on first use, so the lookup by name and type signature
        // happens once per process rather than on every get or set.
        static IntPtr parentSurface_jfieldId;

        // Reads and writes the Java object's parentSurface field directly rather than through a
        // getter or setter method. No Java logic runs on access, and a subclass sees exactly the
        // reference the Java side stored, typed as the surface interface.
        [global::Android.Runtime.Register ("parentSurface")]
        protected global::SciChart.Charting.Visuals.ISciChartSurfaceBase ParentSurface {
            get {
                // Either accessor may run first, so each performs the same lazy lookup before
                // touching the field.
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurfaceBase;");
                // GetObjectField returns a new local reference. TransferLocalRef gives it to the
                // wrapper lookup, which takes ownership, so the getter must not delete it itself.
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceBase>(JNIEnv.GetObjectField (Handle, parentSurface_jfieldId), JniHandleOwnership.TransferLocalRef);
            } 
            set {
                // Same lazy field-ID lookup as the getter, because a set can come before any get.
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID (class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurfaceBase;");
                // The managed surface is turned into a JNI local reference that is needed only
                // while SetField runs.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    // After this call the Java field holds its own reference to the surface
                    // object, independent of the temporary local one.
                    JNIEnv.SetField (Handle, parentSurface_jfieldId, native_value);
                } finally {
                    // Deleting in finally releases the temporary local reference even when
                    // SetField throws. The surface stays reachable through the field, so this does
                    // not free it.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        // Holds the resolved Java class once FindClass has found it. Every method-ID and field-ID
        // lookup in this class goes through class_ref and so depends on this cache.
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref {
            get {
                // FindClass receives java_class_handle by ref. It resolves the class by its JNI
                // name only when the cache is empty and afterwards returns the stored reference.
                return JNIEnv.FindClass ("com/scichart/charting/viewportManagers/ViewportManagerBase", ref java_class_handle);
            }
        }

        // ThresholdClass and ThresholdType mark the line between this binding and managed
        // subclasses. The virtual members compare GetType with ThresholdType and, when they
        // differ, call the method declared on ThresholdClass non-virtually.
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            // Compared by reference equality with GetType in the virtual members. Only an object
            // whose runtime type is exactly this class takes the plain virtual-call path.
            get { return typeof (ViewportManagerBase); }
        }

        // Used when an existing Java object is being wrapped. The handle and its ownership mode
        // pass straight to Java.Lang.Object, and no Java constructor runs.
        protected ViewportManagerBase(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Cached ID of the Java constructor that takes a java.lang.Class. Only the branch that
        // builds this exact type fills and uses it.
        static IntPtr id_ctor_Ljava_lang_Class_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/constructor[@name='ViewportManagerBase' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
        [Register (".ctor", "(Ljava/lang/Class;)V", "")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"TParentSurface"})]
        protected unsafe ViewportManagerBase (global::Java.Lang.Class parentSurfaceType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passed IntPtr.Zero, so normally no Java object is bound yet. If Handle
            // is already non-zero here, a Java peer is already attached to this instance, and
            // returning avoids creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The single argument, the Class given as parentSurfaceType, is marshalled into a
            // stack-allocated JValue array. The array lives only until this constructor returns.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (parentSurfaceType);
            // For a managed subclass, the Java object is created from GetType rather than from
            // class_ref. The Java class tied to that subclass is instantiated, which is what lets
            // Java calls to its overridden methods come back into C#.
            if (GetType () != typeof (ViewportManagerBase)) {
                // StartCreateInstance returns a local reference, and TransferLocalRef lets this
                // wrapper own it from here on.
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // The Java constructor with the (Ljava/lang/Class;)V signature is run on the
                // object whose handle was just bound. Returning afterwards keeps the exact-type
                // path below from creating a second instance.
                JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
                return;
            }

            // Exact-type path: the constructor ID is looked up on class_ref once and cached for
            // later instances.
            if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
            // The newly created Java object's local reference is adopted by this wrapper in the
            // same way as in the subclass branch.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
                    JniHandleOwnership.TransferLocalRef);
            // Completes construction by running the cached constructor with the same argument
            // array.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
        }

        // Cached delegate for the isAttached callback. It is created on first request and kept in
        // a static field, so the same instance stays referenced for the life of the process.
        static Delegate cb_isAttached;
#pragma warning disable 0169
        // Named in the Register attribute of IsAttached. The runtime asks for this delegate when a
        // managed subclass overriding IsAttached is registered with Java, and Java's calls to
        // isAttached then run it.
        static Delegate GetIsAttachedHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_IsAttached so a managed exception thrown
            // inside is handled at the JNI boundary instead of unwinding through Java frames.
            if (cb_isAttached == null)
                cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
            return cb_isAttached;
        }

        // Entry point from Java. It receives the JNI environment and the raw Java this pointer,
        // finds the managed peer and returns its IsAttached, so a C# override decides the boolean
        // Java sees.
        static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the calling Java frame; the
            // lookup must not release it.
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsAttached;
        }
#pragma warning restore 0169

        // Method ID for isAttached with signature ()Z, resolved against class_ref once and reused
        // by the virtual-call path.
        static IntPtr id_isAttached;
        public virtual bool IsAttached {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='isAttached' and count(parameter)=0]"
            [Register ("isAttached", "()Z", "GetIsAttachedHandler")]
            get {
                // The ID is needed only in the exact-type branch, but it is resolved before the
                // type check on every call's first run.
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
                // Exact type: a normal virtual Java call is made. Subclass: the Java body on
                // ThresholdClass is called non-virtually, because a virtual call would be routed
                // back through n_IsAttached to the override, and an override calling
                // base.IsAttached would recurse without end. That branch looks up its method ID on
                // each call.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAttached", "()Z"));
            }
        }

        static IntPtr id_getIsSuspended;
        // No callback handler appears in its Register attribute and there is no type check, so the
        // value always comes from the Java getIsSuspended body, and C# cannot override it.
        public bool IsSuspended {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='getIsSuspended' and count(parameter)=0]"
            [Register ("getIsSuspended", "()Z", "")]
            get {
                // Lazy lookup of the ()Z getter, cached after the first call.
                if (id_getIsSuspended == IntPtr.Zero)
                    id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_getIsSuspended);
            }
        }

        static IntPtr id_getUpdateSuspenderCount;
        // Wraps the AtomicInteger object that the Java getter returns. Operations through the
        // wrapper act on that same Java object rather than on a managed copy.
        public global::Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='getUpdateSuspenderCount' and count(parameter)=0]"
            [Register ("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                // CallObjectMethod yields a local reference, and TransferLocalRef passes its
                // ownership to the returned wrapper.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Cached delegate for Java-to-managed calls of attachTo, filled on first request by the
        // handler below.
        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        // Named in the Register attribute of AttachTo and used when a subclass overriding AttachTo
        // is registered, so Java's attachTo calls reach the override.
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        // Receives the Java this pointer and the services container pointer and turns both into
        // managed objects before dispatching.
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The container is wrapped with DoNotTransfer because its reference is owned by the
            // Java caller's frame, not by this method.
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch: a subclass override of AttachTo runs here, and the plain Java body
            // runs only if that override calls base.
            __this.AttachTo (services);
        }
#pragma warning restore 0169

        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
        [Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
        {
            // ID for attachTo taking an IServiceContainer, cached after the first lookup.
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            // The services container becomes the single JNI argument, held in stack memory for the
            // duration of the call.
            __args [0] = new JValue (services);

            // Same split as IsAttached: a virtual call for the exact type, and a non-virtual call
            // to the Java body for subclasses, so base.AttachTo from an override does not loop
            // back into it.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

        // Cached delegate for incoming decrementSuspend calls, reused after its first creation.
        static Delegate cb_decrementSuspend;
#pragma warning disable 0169
        // Referenced by name from DecrementSuspend's Register attribute, making that method
        // overridable from C# as seen from Java.
        static Delegate GetDecrementSuspendHandler ()
        {
            if (cb_decrementSuspend == null)
                cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
            return cb_decrementSuspend;
        }

        // Takes no arguments beyond the Java this pointer and forwards straight to the managed
        // virtual DecrementSuspend.
        static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the peer lookup borrows the caller's reference and must not
            // release it.
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DecrementSuspend ();
        }
#pragma warning restore 0169

        static IntPtr id_decrementSuspend;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='decrementSuspend' and count(parameter)=0]"
        [Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
        public virtual void DecrementSuspend ()
        {
            // ID for decrementSuspend, resolved once against class_ref.
            if (id_decrementSuspend == IntPtr.Zero)
                id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");

            // Exact type calls virtually; a subclass calls the Java body non-virtually so a base
            // call from an override stays out of recursion.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_decrementSuspend);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
        }

        // Cached delegate for incoming detach calls.
        static Delegate cb_detach;
#pragma warning disable 0169
        // Supplies the delegate named in Detach's Register attribute, used when a subclass
        // overriding Detach is registered with Java.
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        // Java-side detach calls land here and are forwarded to the managed virtual Detach of the
        // peer.
        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Detach ();
        }
#pragma warning restore 0169

        static IntPtr id_detach;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='detach' and count(parameter)=0]"
        [Register ("detach", "()V", "GetDetachHandler")]
        public virtual void Detach ()
        {
            // ID for detach, cached on first use.
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");

            // Same virtual or non-virtual split as the other overridable members, for the same
            // recursion reason.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
        }

        // Cached ID for invalidateElement. The method has no callback handler, so this call only
        // ever runs the Java body.
        static IntPtr id_invalidateElement;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='invalidateElement' and count(parameter)=0]"
        [Register ("invalidateElement", "()V", "")]
        public void InvalidateElement ()
        {
            // Resolved once, then reused on every later call.
            if (id_invalidateElement == IntPtr.Zero)
                id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
            // Always a plain virtual Java call with no type check, because there is no managed
            // override to bypass.
            JNIEnv.CallVoidMethod (Handle, id_invalidateElement);
        }

        // Cached ID for invalidateParentSurface, which is also forward-only and has no incoming
        // handler.
        static IntPtr id_invalidateParentSurface;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='invalidateParentSurface' and count(parameter)=0]"
        [Register ("invalidateParentSurface", "()V", "")]
        public void InvalidateParentSurface ()
        {
            if (id_invalidateParentSurface == IntPtr.Zero)
                id_invalidateParentSurface = JNIEnv.GetMethodID (class_ref, "invalidateParentSurface", "()V");
            // Calls the Java method directly with no arguments and no type check.
            JNIEnv.CallVoidMethod (Handle, id_invalidateParentSurface);
        }

        // Cached delegate for incoming onApplyAutoRange calls. This is what makes the protected
        // virtual OnApplyAutoRange overridable from Java's point of view.
        static Delegate cb_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
        // Named in OnApplyAutoRange's Register attribute and used when a subclass overriding it is
        // registered.
        static Delegate GetOnApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
        {
            if (cb_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
                cb_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_);
            return cb_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        }

        // Receives the axis pointer from Java, wraps the peer and the axis, and dispatches to the
        // managed virtual method.
        static void n_OnApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The axis reference is borrowed from the Java frame, hence DoNotTransfer.
            global::SciChart.Charting.Visuals.Axes.IAxisCore axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_axis, JniHandleOwnership.DoNotTransfer);
            __this.OnApplyAutoRange (axis);
        }
#pragma warning restore 0169

        static IntPtr id_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onApplyAutoRange' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("onApplyAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
        protected virtual unsafe void OnApplyAutoRange (global::SciChart.Charting.Visuals.Axes.IAxisCore axis)
        {
            // ID for onApplyAutoRange taking an IAxisCore, cached after the first lookup.
            if (id_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
                id_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onApplyAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (axis);

            // Exact type calls virtually; subclasses reach the Java body non-virtually, so
            // base.OnApplyAutoRange from an override does not re-enter it.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_onApplyAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onApplyAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V"), __args);
        }

        // Cached delegate for incoming onUpdateXAxis calls. OnUpdateXAxis is abstract, so Java's
        // calls can only be served by a C# subclass implementation reached through this delegate.
        static Delegate cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
        // Named in the Register attribute on the abstract OnUpdateXAxis. There is no matching
        // method-ID field, because there is no Java body to call from here.
        static Delegate GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
        {
            if (cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
                cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
            return cb_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        }

        // Wraps the Java this pointer and the x-axis pointer and invokes the subclass's
        // OnUpdateXAxis implementation.
        static void n_OnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xAxis)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The axis reference stays owned by the Java caller (DoNotTransfer).
            global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_xAxis, JniHandleOwnership.DoNotTransfer);
            __this.OnUpdateXAxis (xAxis);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onUpdateXAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
        protected abstract void OnUpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis);

        // Cached delegate for incoming onUpdateYAxis calls, which, like the x-axis case, can only
        // be served by a subclass implementation.
        static Delegate cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
#pragma warning disable 0169
        // Named in the Register attribute on the abstract OnUpdateYAxis and used when the
        // implementing subclass is registered.
        static Delegate GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler ()
        {
            if (cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == null)
                cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_);
            return cb_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        }

        // Wraps the y-axis pointer and calls the subclass's OnUpdateYAxis.
        static void n_OnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yAxis)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_yAxis, JniHandleOwnership.DoNotTransfer);
            __this.OnUpdateYAxis (yAxis);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onUpdateYAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
        protected abstract void OnUpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis);

        // Cached delegate for incoming onVisibleRangeChanged calls. Its signature carries three
        // object pointers plus a boolean.
        static Delegate cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
#pragma warning disable 0169
        static Delegate GetOnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ZHandler ()
        {
            if (cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == null)
                cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z);
            return cb_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
        }

        // Converts each Java pointer to its managed wrapper in parameter order and passes
        // isAnimating through unchanged.
        static void n_OnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_axis, IntPtr native_oldRange, IntPtr native_newRange, bool isAnimating)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.IAxisCore axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (native_axis, JniHandleOwnership.DoNotTransfer);
            // Both ranges are borrowed references from the Java frame, so neither lookup takes
            // ownership.
            global::SciChart.Data.Model.IRange oldRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_oldRange, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange newRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_newRange, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch lets a subclass override react to the range change, with the Java
            // body reached only through base.
            __this.OnVisibleRangeChanged (axis, oldRange, newRange, isAnimating);
        }
#pragma warning restore 0169

        static IntPtr id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='onVisibleRangeChanged' and count(parameter)=4 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore'] and parameter[2][@type='com.scichart.data.model.IRange'] and parameter[3][@type='com.scichart.data.model.IRange'] and parameter[4][@type='boolean']]"
        [Register ("onVisibleRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V", "GetOnVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ZHandler")]
        public virtual unsafe void OnVisibleRangeChanged (global::SciChart.Charting.Visuals.Axes.IAxisCore axis, global::SciChart.Data.Model.IRange oldRange, global::SciChart.Data.Model.IRange newRange, bool isAnimating)
        {
            // ID for the four-argument onVisibleRangeChanged, cached after the first lookup.
            if (id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == IntPtr.Zero)
                id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNIEnv.GetMethodID (class_ref, "onVisibleRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V");
            // Four JValue slots hold the arguments in the same order as the JNI signature. The
            // order must match the signature string exactly, or Java receives the wrong values.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (axis);
            __args [1] = new JValue (oldRange);
            __args [2] = new JValue (newRange);
            // The C# bool is marshalled as the JNI boolean that the Z in the signature requires.
            __args [3] = new JValue (isAnimating);

            // Exact type calls virtually; subclasses take the non-virtual path to avoid
            // re-entering their own override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_onVisibleRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onVisibleRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V"), __args);
        }

        // Cached delegate for incoming resumeUpdates calls.
        static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
#pragma warning disable 0169
        // Named in ResumeUpdates' Register attribute so that a C# override receives Java's
        // resumeUpdates calls.
        static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
        {
            if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
                cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
            return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        }

        // Wraps the suspender pointer from Java and passes it to the managed virtual
        // ResumeUpdates.
        static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The suspender reference is borrowed from the Java frame (DoNotTransfer).
            global::SciChart.Core.Framework.IUpdateSuspender suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer);
            __this.ResumeUpdates (suspender);
        }
#pragma warning restore 0169

        static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='resumeUpdates' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IUpdateSuspender']]"
        [Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler")]
        public virtual unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
        {
            // ID for resumeUpdates taking an IUpdateSuspender, cached on first use.
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (suspender);

            // Same virtual or non-virtual split as the other overridable members.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V"), __args);
        }

        // Cached ID for suspendUpdates. The method has no incoming handler, so it always runs the
        // Java body.
        static IntPtr id_suspendUpdates;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='suspendUpdates' and count(parameter)=0]"
        [Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
        public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates ()
        {
            // Resolved once against class_ref.
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            // Returns the Java suspender wrapped as IUpdateSuspender, which is the type
            // ResumeUpdates accepts. The wrapper owns the local reference through
            // TransferLocalRef.
            return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
        }

        // Cached ID for tryPerformAutoRange. It has no handler, no type check and cannot be
        // overridden from C#.
        static IntPtr id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='tryPerformAutoRange' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("tryPerformAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "")]
        public unsafe void TryPerformAutoRange (global::SciChart.Charting.Visuals.Axes.IAxisCore axis)
        {
            if (id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
                id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "tryPerformAutoRange", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
            JValue* __args = stackalloc JValue [1];
            // The axis is the only argument, passed as a single stack-allocated JValue.
            __args [0] = new JValue (axis);
            // A plain virtual Java call. Any Java override of tryPerformAutoRange still applies,
            // but there is no managed hook here.
            JNIEnv.CallVoidMethod (Handle, id_tryPerformAutoRange_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
        }

        // Cached ID for the public updateXAxis. Unlike the abstract OnUpdateXAxis, it has no
        // handler and only forwards to the Java method.
        static IntPtr id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='updateXAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("updateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "")]
        public unsafe void UpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis)
        {
            if (id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
                id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "updateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (xAxis);
            // Calls updateXAxis on the Java object with the given axis.
            JNIEnv.CallVoidMethod (Handle, id_updateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
        }

        // Cached ID for the public updateYAxis, forward-only like UpdateXAxis.
        static IntPtr id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='updateYAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
        [Register ("updateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "")]
        public unsafe void UpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis)
        {
            if (id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
                id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "updateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (yAxis);
            // Calls updateYAxis on the Java object with the given axis.
            JNIEnv.CallVoidMethod (Handle, id_updateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
        }

        // Cached delegate for incoming animateZoomExtents calls. The method is abstract, so a
        // subclass must provide the body that Java reaches through this delegate.
        static Delegate cb_animateZoomExtents_J;
#pragma warning disable 0169
        static Delegate GetAnimateZoomExtents_JHandler ()
        {
            if (cb_animateZoomExtents_J == null)
                cb_animateZoomExtents_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtents_J);
            return cb_animateZoomExtents_J;
        }

        // Finds the managed peer and passes the duration straight to its AnimateZoomExtents
        // implementation.
        static void n_AnimateZoomExtents_J (IntPtr jnienv, IntPtr native__this, long duration)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AnimateZoomExtents (duration);
        }
#pragma warning restore 0169

        // Cached delegate for incoming animateZoomExtentsX calls, served only by a subclass
        // implementation.
        static Delegate cb_animateZoomExtentsX_J;
#pragma warning disable 0169
        static Delegate GetAnimateZoomExtentsX_JHandler ()
        {
            if (cb_animateZoomExtentsX_J == null)
                cb_animateZoomExtentsX_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsX_J);
            return cb_animateZoomExtentsX_J;
        }

        // Forwards the Java-supplied duration unchanged to the subclass's AnimateZoomExtentsX.
        static void n_AnimateZoomExtentsX_J (IntPtr jnienv, IntPtr native__this, long duration)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AnimateZoomExtentsX (duration);
        }
#pragma warning restore 0169

        // Cached delegate for incoming animateZoomExtentsY calls, again served only by a subclass.
        static Delegate cb_animateZoomExtentsY_J;
#pragma warning disable 0169
        static Delegate GetAnimateZoomExtentsY_JHandler ()
        {
            if (cb_animateZoomExtentsY_J == null)
                cb_animateZoomExtentsY_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsY_J);
            return cb_animateZoomExtentsY_J;
        }

        // Forwards the duration unchanged to the subclass's AnimateZoomExtentsY.
        static void n_AnimateZoomExtentsY_J (IntPtr jnienv, IntPtr native__this, long duration)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AnimateZoomExtentsY (duration);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtents' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("animateZoomExtents", "(J)V", "GetAnimateZoomExtents_JHandler")]
        public abstract void AnimateZoomExtents (long duration);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtentsX' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("animateZoomExtentsX", "(J)V", "GetAnimateZoomExtentsX_JHandler")]
        public abstract void AnimateZoomExtentsX (long duration);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='animateZoomExtentsY' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("animateZoomExtentsY", "(J)V", "GetAnimateZoomExtentsY_JHandler")]
        public abstract void AnimateZoomExtentsY (long duration);

        // Cached delegate for incoming zoomExtents calls. Because ZoomExtents is abstract with no
        // method-ID field, this delegate is the only route from Java to its body.
        static Delegate cb_zoomExtents;
#pragma warning disable 0169
        static Delegate GetZoomExtentsHandler ()
        {
            if (cb_zoomExtents == null)
                cb_zoomExtents = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtents);
            return cb_zoomExtents;
        }

        // Wraps the Java this pointer and invokes the subclass's ZoomExtents.
        static void n_ZoomExtents (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ZoomExtents ();
        }
#pragma warning restore 0169

        // Cached delegate for incoming zoomExtentsX calls, created once on first request.
        static Delegate cb_zoomExtentsX;
#pragma warning disable 0169
        static Delegate GetZoomExtentsXHandler ()
        {
            if (cb_zoomExtentsX == null)
                cb_zoomExtentsX = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsX);
            return cb_zoomExtentsX;
        }

        // Invokes the subclass's ZoomExtentsX for the peer Java passed in.
        static void n_ZoomExtentsX (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ZoomExtentsX ();
        }
#pragma warning restore 0169

        // Cached delegate for incoming zoomExtentsY calls, created once on first request.
        static Delegate cb_zoomExtentsY;
#pragma warning disable 0169
        static Delegate GetZoomExtentsYHandler ()
        {
            if (cb_zoomExtentsY == null)
                cb_zoomExtentsY = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsY);
            return cb_zoomExtentsY;
        }

        // Invokes the subclass's ZoomExtentsY for the peer Java passed in.
        static void n_ZoomExtentsY (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.ViewportManagers.ViewportManagerBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ZoomExtentsY ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtents' and count(parameter)=0]"
        [Register ("zoomExtents", "()V", "GetZoomExtentsHandler")]
        public abstract void ZoomExtents ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtentsX' and count(parameter)=0]"
        [Register ("zoomExtentsX", "()V", "GetZoomExtentsXHandler")]
        public abstract void ZoomExtentsX ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase']/method[@name='zoomExtentsY' and count(parameter)=0]"
        [Register ("zoomExtentsY", "()V", "GetZoomExtentsYHandler")]
        public abstract void ZoomExtentsY ();
    }
}
