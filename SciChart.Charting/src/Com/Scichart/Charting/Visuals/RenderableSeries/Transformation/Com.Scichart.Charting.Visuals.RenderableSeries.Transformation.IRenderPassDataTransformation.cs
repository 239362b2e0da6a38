/*
 * Exposes a Java chart-transformation API to managed code through JNI: an interface wrapper, an
 * abstract base class with its concrete wrapper, and an enum wrapper. Calls from C# into Java look
 * up a JNI method or field ID once, cache it, and call through JNIEnv on the wrapped Handle. Calls
 * from Java into C# arrive at static n_* callbacks, whose delegates the Get*Handler methods build
 * lazily; each callback finds the managed peer for the Java handle and then calls the matching
 * managed member. Managed subclasses of RenderPassDataTransformationBase implement its abstract
 * steps, while the invoker classes stand in for Java objects that have no managed subclass. Local
 * JNI references created here are either released in finally blocks or handed to the returned
 * wrapper with TransferLocalRef.
 */
using Android.Runtime;
using Com.Scichart.Charting.Visuals.RenderableSeries;
using Java.Interop;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using SciChart.Core;
using SciChart.Core.Framework;
using System;

namespace Com.Scichart.Charting.Visuals.RenderableSeries.Transformation
{
    /// <summary>
    /// Wraps a Java object that is known only through the IRenderPassDataTransformation interface,
    /// so managed code can use it through that interface; every member forwards to the Java object
    /// over JNI.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation", DoNotGenerateAcw=true)]
    internal class IRenderPassDataTransformationInvoker : Java.Lang.Object, global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation {
        /// <summary>
        /// Global reference to the wrapped object's own runtime Java class. The constructor takes
        /// it and Dispose releases it. Method IDs below are resolved against this class rather than
        /// against the interface.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Reports the object's own runtime class, not the interface class, as the Java class this
        /// wrapper is bound to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Names the wrapper type for the Java.Lang.Object base.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (IRenderPassDataTransformationInvoker); }
        }

        /// <summary>
        /// Constructs an instance of this type from an existing JNI object handle, transferring
        /// the handle's ownership according to the specified <see cref="T:Android.Runtime.JniHandleOwnership" />.
        /// </summary>
        /// <param name="handle">The handle of an existing JNI object.</param>
        /// <param name="transfer">The handle transfer mode.</param>
        public static new global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle whose object does not implement the
        /// interface is rejected with InvalidCastException before any wrapper state exists. The
        /// message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.renderableSeries.transformation.IRenderPassDataTransformation"));
            return handle;
        }

        /// <summary>
        /// Frees the global class reference once. The field is zeroed after deletion, so a second
        /// Dispose call skips DeleteGlobalRef and goes straight to the base.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Once Validate has accepted the handle, the constructor promotes the object's class to a
        /// global reference and then deletes the local one. A local reference is valid only during
        /// the current JNI call frame, while class_ref must outlive it.
        /// </summary>
        public IRenderPassDataTransformationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }
        
        /// <summary>
        /// Delegate cache shared by all instances. It stays null until the first handler request
        /// and is reused after that.
        /// </summary>
        static Delegate cb_onRenderPassDataChanged;
        /// <summary>
        /// Builds the JNI-callable delegate for n_OnRenderPassDataChanged on first use and returns
        /// the cached one on every later call.
        /// </summary>
        static Delegate GetOnRenderPassDataChangedHandler ()
        {
            if (cb_onRenderPassDataChanged == null)
                cb_onRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderPassDataChanged);
            return cb_onRenderPassDataChanged;
        }

        /// <summary>
        /// Entry point for a call coming from Java. It finds the managed peer for native__this with
        /// DoNotTransfer, because Java still owns that reference, and then calls the interface
        /// member on the peer.
        /// </summary>
        static void n_OnRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnRenderPassDataChanged ();
        }

        /// <summary>
        /// This ID is cached per instance, not statically, because it is resolved against this
        /// instance's class_ref. Two wrappers around objects of different Java classes each resolve
        /// their own ID. Zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_onRenderPassDataChanged;
        /// <summary>
        /// The signature "()V" means a Java method with no parameters and a void result. The
        /// virtual JNI call runs whatever implementation the object's Java class provides.
        /// </summary>
        public void OnRenderPassDataChanged ()
        {
            if (id_onRenderPassDataChanged == IntPtr.Zero)
                id_onRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onRenderPassDataChanged", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onRenderPassDataChanged);
        }

        static Delegate cb_transform;
        /// <summary>
        /// Same lazy delegate cache as above, for the Java transform method.
        /// </summary>
        static Delegate GetTransformHandler ()
        {
            if (cb_transform == null)
                cb_transform = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Transform);
            return cb_transform;
        }

        /// <summary>
        /// Routes a Java call of transform to the managed peer's Transform.
        /// </summary>
        static void n_Transform (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Transform ();
        }

        IntPtr id_transform;
        /// <summary>
        /// Resolves transform on the object's runtime class on the first call, then makes a plain
        /// virtual call.
        /// </summary>
        public void Transform ()
        {
            if (id_transform == IntPtr.Zero)
                id_transform = JNIEnv.GetMethodID (class_ref, "transform", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_transform);
        }

        static Delegate cb_isAttached;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate for n_IsAttached, whose Func returns the boolean Java
        /// expects.
        /// </summary>
        static Delegate GetIsAttachedHandler ()
        {
            if (cb_isAttached == null)
                cb_isAttached = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAttached);
            return cb_isAttached;
        }

        /// <summary>
        /// The peer is fetched as the transformation interface and then used as IAttachable, the
        /// interface through which IsAttached is reached.
        /// </summary>
        static bool n_IsAttached (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Core.Framework.IAttachable __this = global::Java.Lang.Object.GetObject<global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsAttached;
        }
#pragma warning restore 0169

        IntPtr id_isAttached;
        /// <summary>
        /// The signature "()Z" means a no-argument Java method returning boolean. Each read asks
        /// Java again; only the method ID is cached, never the result.
        /// </summary>
        public bool IsAttached {
            get {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
            }
        }

        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate for n_AttachTo_Lcom_scichart_core_IServiceContainer_, which
        /// takes the extra services handle.
        /// </summary>
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        /// <summary>
        /// The services argument arrives as a raw JNI handle. It is wrapped with DoNotTransfer, so
        /// the wrapper does not take over or release the reference Java passed in.
        /// </summary>
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            global::SciChart.Core.Framework.IAttachable __this = global::Java.Lang.Object.GetObject<global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (services);
        }
#pragma warning restore 0169

        IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        /// <summary>
        /// JNI passes arguments as an array of JValue. Here the array holds one element, is
        /// stack-allocated and lives only for this call, and the managed services object is
        /// converted into its first slot.
        /// </summary>
        public unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
        {
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (services);
            JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
        }

        static Delegate cb_detach;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the delegate for n_Detach.
        /// </summary>
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        /// <summary>
        /// Routes a Java call of detach to the managed peer through IAttachable.
        /// </summary>
        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Core.Framework.IAttachable __this = global::Java.Lang.Object.GetObject<global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Detach ();
        }
#pragma warning restore 0169

        IntPtr id_detach;
        /// <summary>
        /// Forwards to Java's detach with a virtual call on the wrapped object.
        /// </summary>
        public void Detach ()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_detach);
        }

        /// <summary>
        /// Resolved once when the type is initialized. Validate uses it to check that incoming
        /// handles implement the interface.
        /// </summary>
        private static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/transformation/IRenderPassDataTransformation");
    }
    
    /// <summary>
    /// Abstract managed peer of the Java RenderPassDataTransformationBase class. Its Java type
    /// parameter is bounded by ISeriesRenderPassData, which here surfaces as the RenderPassData
    /// property of that interface type. Managed subclasses implement ApplyTransformation,
    /// DiscardTransformation, OnInternalRenderPassDataChanged and SaveOriginalData, and Java
    /// reaches those implementations through the n_* callbacks.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/transformation/RenderPassDataTransformationBase", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"TRenderPassData extends com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData"})]
    public abstract class RenderPassDataTransformationBase : Java.Lang.Object, global::Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation {

        // Static field ID shared by the getter and the setter. Whichever runs first resolves it
        // against the base class.
        static IntPtr renderPassData_jfieldId;
        [global::Android.Runtime.Register ("renderPassData")]
        protected SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData RenderPassData {
            get {
                if (renderPassData_jfieldId == IntPtr.Zero)
                    renderPassData_jfieldId = JNIEnv.GetFieldID (class_ref, "renderPassData", "Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;");
                // GetObjectField returns a new local reference, and TransferLocalRef hands it to
                // the returned wrapper, so repeated reads do not pile up local references.
                return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData> (JNIEnv.GetObjectField (Handle, renderPassData_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (renderPassData_jfieldId == IntPtr.Zero)
                    renderPassData_jfieldId = JNIEnv.GetFieldID (class_ref, "renderPassData", "Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;");
                // The value is turned into a temporary local reference for Java to store in the
                // field. The finally block deletes it whether or not SetField throws.
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, renderPassData_jfieldId, local_value);
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        // Cache that FindClass fills on the first read of class_ref. Later reads return the stored
        // handle instead of searching again.
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/transformation/RenderPassDataTransformationBase", ref java_class_handle);
            }
        }

        // Every instance binds to the abstract base Java class, whatever its managed subclass is.
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        // The virtual methods below compare GetType() with this value to decide between virtual
        // and non-virtual JNI calls.
        protected override global::System.Type ThresholdType {
            get { return typeof (RenderPassDataTransformationBase); }
        }

        // Used when wrapping an existing Java object. The transfer mode decides whether this
        // wrapper takes over the handle.
        protected RenderPassDataTransformationBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_Ljava_lang_Class_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/constructor[@name='RenderPassDataTransformationBase' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;)V", "")]
        protected unsafe RenderPassDataTransformationBase (global::Java.Lang.Class rpdType)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java instance is already bound to this peer, so
            // creating another one would leave the first unbound.
            if (Handle != IntPtr.Zero)
                return;

            // The Java constructor takes a single Class argument, and rpdType fills it.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (rpdType);
            // For a managed subclass, the Java object is created from the subclass's own Java
            // counterpart, found through GetType(). This is what lets Java calls to the abstract
            // methods reach the subclass's overrides.
            if (GetType () != typeof (RenderPassDataTransformationBase)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
                return;
            }

            // Reached only when the exact type is this class. In that case the base constructor ID
            // is looked up once and cached statically.
            if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
        }

        // AbstractMethod
        [global::Android.Runtime.Register ("applyTransformation", "()V", "GetApplyTransformationHandler")]
        protected abstract void ApplyTransformation ();

        // Delegate cache for the applyTransformation callback. The Register attribute on
        // ApplyTransformation names GetApplyTransformationHandler as its source.
        static Delegate cb_applyTransformation;
        static Delegate GetApplyTransformationHandler ()
        {
            if (cb_applyTransformation == null)
                cb_applyTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ApplyTransformation);
            return cb_applyTransformation;
        }

        // Java's call to its abstract applyTransformation lands here and is sent on to the managed
        // subclass's override.
        static void n_ApplyTransformation (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ApplyTransformation ();
        }

        // IsAttached is not virtual on the managed side, so it always makes a virtual JNI call and
        // leaves dispatch to Java.
        public bool IsAttached {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='isAttached' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isAttached", "()Z", "")]
            get {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
            }
        }

        static IntPtr id_isAttached;
        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        // Lazily builds the delegate through which Java's attachTo reaches a managed override of
        // AttachTo.
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        // Wraps both handles with DoNotTransfer and calls the managed AttachTo, which may be a
        // subclass override.
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (services);
        }
#pragma warning restore 0169

        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        [global::Android.Runtime.Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
        {
            // The cached ID is used only on the virtual path. The other path looks the method up
            // on ThresholdClass on every call.
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (services);
            // If the object is exactly ThresholdType, Java dispatches virtually. For a managed
            // subclass, the Java class's own attachTo is called non-virtually instead. Example: an
            // override of AttachTo calls base.AttachTo, GetType() differs from ThresholdType, and
            // CallNonvirtualVoidMethod runs the base Java code instead of dispatching back into
            // the override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='detach' and count(parameter)=0]"
        static Delegate cb_detach;
#pragma warning disable 0169
        // Lazily builds the delegate through which Java's detach reaches a managed override of
        // Detach.
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        // Routes a Java call of detach to the managed peer, which may run a subclass override.
        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Detach ();
        }
#pragma warning restore 0169

        static IntPtr id_detach;
        [global::Android.Runtime.Register ("detach", "()V", "GetDetachHandler")]
        public virtual void Detach ()
        {
            // Follows the same virtual or non-virtual choice as AttachTo, so a base.Detach call
            // from an override reaches Java's implementation.
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
        }

        // Delegate cache for the abstract discardTransformation callback. Subclasses supply the
        // behaviour through DiscardTransformation.
        static Delegate cb_discardTransformation;
        // AbstractMethod
        [global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
        protected abstract void DiscardTransformation ();

#pragma warning disable 0169
        // Lazily builds and caches the delegate for n_DiscardTransformation.
        static Delegate GetDiscardTransformationHandler ()
        {
            if (cb_discardTransformation == null)
                cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
            return cb_discardTransformation;
        }

        // Sends Java's discardTransformation call to the managed subclass's DiscardTransformation.
        static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DiscardTransformation ();
        }
#pragma warning restore 0169

        // Delegate cache for the abstract onInternalRenderPassDataChanged callback.
        static Delegate cb_onInternalRenderPassDataChanged;
        // AbstractMethod
        [global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
        protected abstract void OnInternalRenderPassDataChanged ();

#pragma warning disable 0169
        // Lazily builds and caches the delegate for n_OnInternalRenderPassDataChanged.
        static Delegate GetOnInternalRenderPassDataChangedHandler ()
        {
            if (cb_onInternalRenderPassDataChanged == null)
                cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
            return cb_onInternalRenderPassDataChanged;
        }

        // Sends Java's onInternalRenderPassDataChanged call to the managed subclass's override.
        static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnInternalRenderPassDataChanged ();
        }
#pragma warning restore 0169

        // OnRenderPassDataChanged is not virtual on the managed side, so no callback delegate is
        // kept for it.
        static IntPtr id_onRenderPassDataChanged;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='onRenderPassDataChanged' and count(parameter)=0]"
        [global::Android.Runtime.Register ("onRenderPassDataChanged", "()V", "")]
        public void OnRenderPassDataChanged ()
        {
            // Resolved once against the base class. After that, Java's virtual dispatch picks the
            // implementation.
            if (id_onRenderPassDataChanged == IntPtr.Zero)
                id_onRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onRenderPassDataChanged", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onRenderPassDataChanged);
        }

        // AbstractMethod
        [global::Android.Runtime.Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
        protected abstract void SaveOriginalData ();

        // Delegate cache for the abstract saveOriginalData callback.
        static Delegate cb_saveOriginalData;
#pragma warning disable 0169
        // Lazily builds and caches the delegate for n_SaveOriginalData.
        static Delegate GetSaveOriginalDataHandler ()
        {
            if (cb_saveOriginalData == null)
                cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
            return cb_saveOriginalData;
        }

        // Sends Java's saveOriginalData call to the managed subclass's SaveOriginalData.
        static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SaveOriginalData ();
        }
#pragma warning restore 0169

        // Delegate cache for the overridable shouldUpdateOnRenderPassDataChanged, which returns a
        // boolean.
        static Delegate cb_shouldUpdateOnRenderPassDataChanged;
#pragma warning disable 0169
        static Delegate GetShouldUpdateOnRenderPassDataChangedHandler ()
        {
            if (cb_shouldUpdateOnRenderPassDataChanged == null)
                cb_shouldUpdateOnRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldUpdateOnRenderPassDataChanged);
            return cb_shouldUpdateOnRenderPassDataChanged;
        }

        // Hands back to Java, as the result of shouldUpdateOnRenderPassDataChanged, the boolean
        // chosen by the managed implementation or its override.
        static bool n_ShouldUpdateOnRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
        {
            Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase __this = global::Java.Lang.Object.GetObject<Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShouldUpdateOnRenderPassDataChanged ();
        }
#pragma warning restore 0169

        static IntPtr id_shouldUpdateOnRenderPassDataChanged;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='shouldUpdateOnRenderPassDataChanged' and count(parameter)=0]"
        [global::Android.Runtime.Register ("shouldUpdateOnRenderPassDataChanged", "()Z", "GetShouldUpdateOnRenderPassDataChangedHandler")]
        protected virtual bool ShouldUpdateOnRenderPassDataChanged ()
        {
            if (id_shouldUpdateOnRenderPassDataChanged == IntPtr.Zero)
                id_shouldUpdateOnRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "shouldUpdateOnRenderPassDataChanged", "()Z");
            // Follows the same rule as AttachTo. An override that calls
            // base.ShouldUpdateOnRenderPassDataChanged gets the Java class's own answer through a
            // non-virtual call, which is not cached.
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod  (Handle, id_shouldUpdateOnRenderPassDataChanged);
            else
                return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldUpdateOnRenderPassDataChanged", "()Z"));
        }

        // Static ID for transform, which, like OnRenderPassDataChanged, has no managed callback
        // because it is not overridable here.
        static IntPtr id_transform;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='transform' and count(parameter)=0]"
        [global::Android.Runtime.Register ("transform", "()V", "")]
        public void Transform ()
        {
            // Resolved once against the base class, then called virtually on the wrapped object.
            if (id_transform == IntPtr.Zero)
                id_transform = JNIEnv.GetMethodID (class_ref, "transform", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_transform);
        }

    }
    
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/transformation/RenderPassDataTransformationBase", DoNotGenerateAcw=true)]
    internal class RenderPassDataTransformationBaseInvoker : RenderPassDataTransformationBase {

        /// <summary>
        /// Only wraps an existing handle. It never creates a Java object.
        /// </summary>
        public RenderPassDataTransformationBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Returning the invoker's own type makes GetType() equal ThresholdType for invoker
        /// instances. As a result, the inherited AttachTo, Detach and
        /// ShouldUpdateOnRenderPassDataChanged always take the virtual-call path into Java.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (RenderPassDataTransformationBaseInvoker); }
        }

        /// <summary>
        /// Cached statically for all invoker instances.
        /// </summary>
        static IntPtr id_applyTransformation;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='applyTransformation' and count(parameter)=0]"
        [global::Android.Runtime.Register ("applyTransformation", "()V", "GetApplyTransformationHandler")]
        protected override void ApplyTransformation ()
        {
            // Looked up on the base class, where applyTransformation is declared. The virtual call
            // then runs the concrete Java subclass's implementation.
            if (id_applyTransformation == IntPtr.Zero)
                id_applyTransformation = JNIEnv.GetMethodID (RenderPassDataTransformationBase.class_ref, "applyTransformation", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_applyTransformation);
        }

        static IntPtr id_discardTransformation;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='discardTransformation' and count(parameter)=0]"
        [global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
        protected override void DiscardTransformation ()
        {
            // Same pattern: the ID comes from the base class, and the virtual call runs the
            // object's own Java discardTransformation.
            if (id_discardTransformation == IntPtr.Zero)
                id_discardTransformation = JNIEnv.GetMethodID (RenderPassDataTransformationBase.class_ref, "discardTransformation", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
        }

        static IntPtr id_onInternalRenderPassDataChanged;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
        [global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
        protected override void OnInternalRenderPassDataChanged ()
        {
            // Forwards to the Java object's onInternalRenderPassDataChanged through a virtual
            // call.
            if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
                id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (RenderPassDataTransformationBase.class_ref, "onInternalRenderPassDataChanged", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
        }

        static IntPtr id_saveOriginalData;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.transformation']/class[@name='RenderPassDataTransformationBase']/method[@name='saveOriginalData' and count(parameter)=0]"
        [global::Android.Runtime.Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
        protected override void SaveOriginalData ()
        {
            // Forwards to the Java object's saveOriginalData through a virtual call.
            if (id_saveOriginalData == IntPtr.Zero)
                id_saveOriginalData = JNIEnv.GetMethodID (RenderPassDataTransformationBase.class_ref, "saveOriginalData", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_saveOriginalData);
        }

    }
}


namespace SciChart.Charting {
	/// <summary>
	/// Defines how X and Y axes will be clipped. Use <c>ClipMode.None</c> to switch off any clipping
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/ClipMode", DoNotGenerateAcw=true)]
	public sealed class ClipMode : global::Java.Lang.Enum {


		/// <summary>
		/// The field ID is cached after the first read. Each read still fetches the current static
		/// field value from Java.
		/// </summary>
		static IntPtr ClipAtExtents_jfieldId;

		/// <summary>
		/// Defines the default behavior. Data will be clipped according to the plot area margins. Input series are within plot area bounds, original Y poins defining indicator signals maybe not (out of clipping margins shown in a grey area)
		/// </summary>
		[global::Android.Runtime.Register ("ClipAtExtents")]
		public static global::SciChart.Charting.ClipMode ClipAtExtents {
			// Looks up the ClipAtExtents constant on the Java enum class and wraps it.
			get {
				if (ClipAtExtents_jfieldId == IntPtr.Zero)
					ClipAtExtents_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ClipAtExtents", "Lcom/scichart/charting/ClipMode;");
				// TransferLocalRef gives the local reference from GetStaticObjectField to the
				// returned wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.GetStaticObjectField (class_ref, ClipAtExtents_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ClipAtMax_jfieldId;

		/// <summary>
		/// Only data above the Max Y will be clipped, data below Min Y will not be clipped and will be rendered out side plot area. In this case clipping is less ineffective, as such there may be an area where signal graphs or area fills may be rendered without X Axis even being rendered in the visible area.
		/// </summary>
		[global::Android.Runtime.Register ("ClipAtMax")]
		public static global::SciChart.Charting.ClipMode ClipAtMax {
			// Same lookup as ClipAtExtents, for the ClipAtMax constant.
			get {
				if (ClipAtMax_jfieldId == IntPtr.Zero)
					ClipAtMax_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ClipAtMax", "Lcom/scichart/charting/ClipMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.GetStaticObjectField (class_ref, ClipAtMax_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ClipAtMin_jfieldId;

		/// <summary>
		/// Only data below the Min Y will be clipped, data above MaxY will not be clipped and will be rendered out side plot area.In this case clipping is less ineffective, as such there may be an area where signal graphs or area fills may be rendered without X Axis even being rendered in the visible area.
		/// </summary>
		[global::Android.Runtime.Register ("ClipAtMin")]
		public static global::SciChart.Charting.ClipMode ClipAtMin {
			// Same lookup, for the ClipAtMin constant.
			get {
				if (ClipAtMin_jfieldId == IntPtr.Zero)
					ClipAtMin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ClipAtMin", "Lcom/scichart/charting/ClipMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.GetStaticObjectField (class_ref, ClipAtMin_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr None_jfieldId;

		/// <summary>
		/// No clipping will be applied, data can be rendered outside plot area
		/// </summary>
		[global::Android.Runtime.Register ("None")]
		public static global::SciChart.Charting.ClipMode None {
			// Same lookup, for the None constant.
			get {
				if (None_jfieldId == IntPtr.Zero)
					None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lcom/scichart/charting/ClipMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.GetStaticObjectField (class_ref, None_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr StretchAtExtents_jfieldId;

		/// <summary>
		/// Data will be clipped according to the plot area margins and in addition data will be stretched as such, if data intersects with clipping bounds, then it will be stretched with a straight line to these bounds. Used not to skip outlayers from being rendered
		/// </summary>
		[global::Android.Runtime.Register ("StretchAtExtents")]
		public static global::SciChart.Charting.ClipMode StretchAtExtents {
			// Same lookup, for the StretchAtExtents constant.
			get {
				if (StretchAtExtents_jfieldId == IntPtr.Zero)
					StretchAtExtents_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "StretchAtExtents", "Lcom/scichart/charting/ClipMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.GetStaticObjectField (class_ref, StretchAtExtents_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolved through FindClass on the first access, then served from java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/ClipMode", ref java_class_handle);
			}
		}

		/// <summary>
		/// Binds every ClipMode wrapper to the Java ClipMode class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ClipMode); }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets instances only through the static
		/// properties, ValueOf or Values.
		/// </summary>
		internal ClipMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/ClipMode;", "")]
		public static unsafe global::SciChart.Charting.ClipMode ValueOf (string name)
		{
			// The static method ID for valueOf is resolved once and cached.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/scichart/charting/ClipMode;");
			// The managed name becomes a new Java string local reference, which the finally block
			// deletes even if valueOf throws. Java's enum valueOf is case-sensitive: "ClipAtMax"
			// resolves, "clipatmax" throws IllegalArgumentException, and a null name throws
			// NullPointerException.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// TransferLocalRef lets the returned wrapper own the local reference returned by
				// valueOf.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ClipMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting']/class[@name='ClipMode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/scichart/charting/ClipMode;", "")]
		public static global::SciChart.Charting.ClipMode[] Values ()
		{
			// The static method ID for values is resolved once and cached.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/scichart/charting/ClipMode;");
			// GetArray converts the Java array into a managed ClipMode array holding one wrapper
			// per Java constant, in declaration order. TransferLocalRef releases the Java array
			// reference once it has been converted.
			return (global::SciChart.Charting.ClipMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SciChart.Charting.ClipMode));
		}

	}
}
