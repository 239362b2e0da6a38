/*
 * Wraps a Java abstract series class through JNI so C# code can read its state, call its methods
 * and override its abstract and virtual members. Calls to Java look up a field or method ID on
 * first use, cache it in a static field, and then call through the Java object in Handle. Calls
 * from Java into C# enter through static n_* methods, whose delegates are built once by the
 * Get*Handler methods named in the Register attributes, and then reach the managed override. All
 * cached IDs, delegates and the class handle are static, so every instance shares them. The two
 * change events connect .NET handlers to Java listener registration, with one implementor object
 * per event held by weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.RenderableSeries
{
    /// <summary>
    /// Ties this type to the named Java class; DoNotGenerateAcw means the build emits no Java
    /// wrapper for this type itself, since the Java class it binds already exists.
    /// </summary>
    [Register ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesCore", DoNotGenerateAcw=true)]
    public abstract class RenderableSeriesCore : global::Java.Lang.Object, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesCore
    {
        /// <summary>
        /// JNI field IDs for the four protected Java fields below; each is IntPtr.Zero until its
        /// property is first used, and is then reused for every instance.
        /// </summary>
        static IntPtr invalidateElementCallback_jfieldId;
        static IntPtr isSelectedProperty_jfieldId;
        static IntPtr isVisibleProperty_jfieldId;
        static IntPtr opacityProperty_jfieldId;
        /// <summary>
        /// JNI method IDs, filled on first call of the matching member; a zero value is the only
        /// signal that the lookup has not happened yet.
        /// </summary>
        static IntPtr id_isAttached;
        static IntPtr id_getIsSelected;
        static IntPtr id_setIsSelected_Z;
        static IntPtr id_getIsSuspended;
        static IntPtr id_getIsVisible;
        static IntPtr id_setIsVisible_Z;
        static IntPtr id_getOpacity;
        static IntPtr id_setOpacity_F;
        static IntPtr id_getSelectedSeriesStyle;
        static IntPtr id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_;
        static IntPtr id_getServices;
        static IntPtr id_getUpdateSuspenderCount;

        /// <summary>
        /// Weak reference to the one implementor that forwards Java isSelected change callbacks to
        /// the .NET handlers of IsSelectedChange; it is weak so this wrapper does not keep the
        /// implementor alive.
        /// </summary>
        WeakReference? weak_implementor_AddIsSelectedChangeListener;
        /// <summary>
        /// Subscribing adds a handler to a shared implementor instead of registering a new Java
        /// listener for each handler, so many .NET handlers cost one Java listener.
        /// </summary>
        public event EventHandler<global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesChangeEventArgs> IsSelectedChange {
            add {
                // On the first subscription, or after the weakly held implementor has been
                // collected, EventHelper creates one through
                // __CreateIRenderableSeriesChangeListenerImplementor and registers it with
                // AddIsSelectedChangeListener; after that it only appends the handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor>(
                        ref this.weak_implementor_AddIsSelectedChangeListener,
                        __CreateIRenderableSeriesChangeListenerImplementor,
                        AddIsSelectedChangeListener,
                        __v => __v.Handler += value);
            }
            remove {
                // Removes the handler from the implementor; once __IsEmpty reports that no
                // handlers remain, the implementor is unregistered through
                // RemoveIsSelectedChangeListener and the weak reference is cleared.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor>(
                        ref this.weak_implementor_AddIsSelectedChangeListener,
                        global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor.__IsEmpty,
                        this.RemoveIsSelectedChangeListener,
                        __v => __v.Handler -= value);
            }
        }

        /// <summary>
        /// Separate weak reference for visibility changes, so IsVisibleChange and IsSelectedChange
        /// each register their own Java listener and never share handler lists.
        /// </summary>
        WeakReference? weak_implementor_AddIsVisibleChangeListener;
        public event EventHandler<global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesChangeEventArgs> IsVisibleChange {
            add {
                // Same lifecycle as IsSelectedChange: the first handler creates and registers the
                // implementor through AddIsVisibleChangeListener, and later handlers reuse it.
                global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor>(
                        ref this.weak_implementor_AddIsVisibleChangeListener,
                        __CreateIRenderableSeriesChangeListenerImplementor,
                        AddIsVisibleChangeListener,
                        __v => __v.Handler += value);
            }
            remove {
                // The Java listener is dropped with RemoveIsVisibleChangeListener only when the
                // last handler goes; removing a handler that was never added leaves the
                // registration in place.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener, global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor>(
                        ref this.weak_implementor_AddIsVisibleChangeListener,
                        global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor.__IsEmpty,
                        this.RemoveIsVisibleChangeListener,
                        __v => __v.Handler -= value);
            }
        }

        /// <summary>
        /// Builds a new implementor bound to this instance; each event calls it separately, so the
        /// two events never end up with the same implementor object.
        /// </summary>
        private global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor __CreateIRenderableSeriesChangeListenerImplementor ()
        {
            return new global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListenerImplementor (this);
        }
        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/field[@name='invalidateElementCallback']"
        [Register ("invalidateElementCallback")]
        protected global::SciChart.Core.Framework.InvalidatableElementCallback InvalidateElementCallback {
            // Reads the Java field directly rather than through a getter method; GetObjectField
            // returns a local reference, and TransferLocalRef lets the returned wrapper take over
            // and release it.
            get {
                // The lookup uses class_ref, so the ID is resolved against the bound Java class;
                // the type signature string must match the declared Java field type exactly or
                // GetFieldID fails.
                if (invalidateElementCallback_jfieldId == IntPtr.Zero)
                    invalidateElementCallback_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementCallback", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.InvalidatableElementCallback> (JNIEnv.GetObjectField (Handle, invalidateElementCallback_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (invalidateElementCallback_jfieldId == IntPtr.Zero)
                    invalidateElementCallback_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementCallback", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
                // A local JNI reference is made for the value to be stored; it is only needed
                // until SetField copies the reference into the Java field.
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, invalidateElementCallback_jfieldId, local_value);
                } finally {
                    // Deleting the local reference in finally keeps the local reference table from
                    // growing, even when SetField throws.
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/field[@name='isSelectedProperty']"
        [Register ("isSelectedProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean IsSelectedProperty {
            // Same direct field read as InvalidateElementCallback, here returning the Java
            // SmartPropertyBoolean object that holds selection state rather than a plain bool.
            get {
                if (isSelectedProperty_jfieldId == IntPtr.Zero)
                    isSelectedProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isSelectedProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, isSelectedProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Setting this replaces the property object in the Java field; it does not change
                // the selected value held by the old object.
                if (isSelectedProperty_jfieldId == IntPtr.Zero)
                    isSelectedProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isSelectedProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, isSelectedProperty_jfieldId, local_value);
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/field[@name='isVisibleProperty']"
        [Register ("isVisibleProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean IsVisibleProperty {
            // Returns a wrapper over the Java visibility property object, read straight from the
            // field with ownership of the local reference moved to the wrapper.
            get {
                if (isVisibleProperty_jfieldId == IntPtr.Zero)
                    isVisibleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isVisibleProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, isVisibleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Replaces the whole SmartPropertyBoolean in the Java field; the local reference
                // made for it is released in finally as in the other setters.
                if (isVisibleProperty_jfieldId == IntPtr.Zero)
                    isVisibleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "isVisibleProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, isVisibleProperty_jfieldId, local_value);
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/field[@name='opacityProperty']"
        [Register ("opacityProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyFloat OpacityProperty {
            // Returns the Java SmartPropertyFloat field behind Opacity; the field ID is looked up
            // on first use with the float property type signature.
            get {
                if (opacityProperty_jfieldId == IntPtr.Zero)
                    opacityProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "opacityProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, opacityProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Swaps the property object stored in the Java field; the Opacity property below
                // goes through getOpacity and setOpacity instead of this field.
                if (opacityProperty_jfieldId == IntPtr.Zero)
                    opacityProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "opacityProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, opacityProperty_jfieldId, local_value);
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        /// <summary>
        /// Holds the Java class reference that FindClass stores through the ref argument, so the
        /// class is resolved once and reused by every later lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method ID lookup in this type resolves against this class, including the
        /// ones inherited members use through ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesCore", ref java_class_handle);
            }
        }

        /// <summary>
        /// Used by the virtual members below as the Java class whose implementation is called
        /// non-virtually when a managed subclass calls the base member.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared against GetType() in the virtual members: a match means a plain virtual Java
        /// call, and a mismatch means the caller is a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (RenderableSeriesCore); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of javaReference or only borrows it.
        /// </summary>
        protected RenderableSeriesCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the Java no-argument constructor, cached after its first lookup.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/constructor[@name='RenderableSeriesCore' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        protected RenderableSeriesCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this wrapper, so creating
            // another one would leave two Java objects for one managed instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // For a managed subclass, the Java instance is created from the subclass's own
                // Java wrapper class, so Java calls to abstract or overridden methods route back
                // to the managed overrides.
                if (GetType () != typeof (RenderableSeriesCore)) {
                    SetHandle (
                            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance runs the Java constructor on the object that
                    // StartCreateInstance allocated; SetHandle has already bound it, so any
                    // callback during construction finds this wrapper.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static Delegate? cb_isValidForDrawing;
        #pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of IsValidForDrawing; the runtime calls it when binding
        /// the native method, and the delegate is cached so the wrapping is done only once.
        /// </summary>
        static Delegate GetIsValidForDrawingHandler ()
        {
            if (cb_isValidForDrawing == null)
                cb_isValidForDrawing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForDrawing);
            return cb_isValidForDrawing;
        }

        /// <summary>
        /// Entry point for Java calls to isValidForDrawing: it looks up the managed wrapper of
        /// native__this without taking ownership, since the caller owns that reference, and returns
        /// the override's answer.
        /// </summary>
        static bool n_IsValidForDrawing (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IsValidForDrawing;
            return __ret;
        }
        #pragma warning restore 0169

        /// <summary>
        /// Abstract, so every concrete subclass must supply this; Java calls reach it through
        /// n_IsValidForDrawing, and nothing in this type calls it from C#.
        /// </summary>
        public abstract bool IsValidForDrawing {
            [Register ("isValidForDrawing", "()Z", "GetIsValidForDrawingHandler")]
            get;
        }

        static Delegate? cb_isValidForUpdate;
        #pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate the runtime binds to the Java isValidForUpdate method, in
        /// the same way as the drawing check.
        /// </summary>
        static Delegate GetIsValidForUpdateHandler ()
        {
            if (cb_isValidForUpdate == null)
                cb_isValidForUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForUpdate);
            return cb_isValidForUpdate;
        }

        /// <summary>
        /// Forwards a Java isValidForUpdate call to the managed override on the wrapper found for
        /// native__this, returning its bool to Java unchanged.
        /// </summary>
        static bool n_IsValidForUpdate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IsValidForUpdate;
            return __ret;
        }
        #pragma warning restore 0169

        /// <summary>
        /// Subclasses must implement this; its only caller shown here is the Java side through
        /// n_IsValidForUpdate.
        /// </summary>
        public abstract bool IsValidForUpdate {
            [Register ("isValidForUpdate", "()Z", "GetIsValidForUpdateHandler")]
            get;
        }

        /// <summary>
        /// A non-virtual binding: it always makes a normal Java call, so Java dispatch picks the
        /// implementation and no managed override is possible.
        /// </summary>
        public bool IsAttached {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='isAttached' and count(parameter)=0]"
            [Register ("isAttached", "()Z", "")]
            get {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
                } finally {
                }
            }
        }

        static Delegate? cb_invalidateElement;
        #pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the Java invalidateElement callback so that native registration
        /// wraps n_InvalidateElement only once.
        /// </summary>
        static Delegate GetInvalidateElementHandler ()
        {
            if (cb_invalidateElement == null)
                cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
            return cb_invalidateElement;
        }

        /// <summary>
        /// Java calls to invalidateElement land here and go to the managed override; any exception
        /// from the override surfaces inside a callback that came from Java.
        /// </summary>
        static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.InvalidateElement ();
        }
        #pragma warning restore 0169

        /// <summary>
        /// Abstract: each subclass decides what invalidation does, and the Java object reaches it
        /// through the registered handler.
        /// </summary>
        [Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
        public abstract void InvalidateElement ();

        /// <summary>
        /// Both accessors call the Java getter and setter methods, so the value lives only in the
        /// Java object and no managed copy is kept.
        /// </summary>
        public unsafe bool IsSelected {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getIsSelected' and count(parameter)=0]"
            [Register ("getIsSelected", "()Z", "")]
            get {
                if (id_getIsSelected == IntPtr.Zero)
                    id_getIsSelected = JNIEnv.GetMethodID (class_ref, "getIsSelected", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_getIsSelected);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='setIsSelected' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setIsSelected", "(Z)V", "")]
            set {
                if (id_setIsSelected_Z == IntPtr.Zero)
                    id_setIsSelected_Z = JNIEnv.GetMethodID (class_ref, "setIsSelected", "(Z)V");
                // A one-element JValue array on the stack carries the bool argument for the call;
                // stackalloc is why the property is marked unsafe.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                try {
                    JNIEnv.CallVoidMethod  (Handle, id_setIsSelected_Z, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Read-only bridge to Java getIsSuspended; it is queried on each read rather than cached,
        /// so it reflects the latest suspend and resume calls on the Java side.
        /// </summary>
        public bool IsSuspended {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getIsSuspended' and count(parameter)=0]"
            [Register ("getIsSuspended", "()Z", "")]
            get {
                if (id_getIsSuspended == IntPtr.Zero)
                    id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_getIsSuspended);
                } finally {
                }
            }
        }

        /// <summary>
        /// Visibility is read and written through Java getIsVisible and setIsVisible; there is no
        /// managed field behind it.
        /// </summary>
        public unsafe bool IsVisible {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getIsVisible' and count(parameter)=0]"
            [Register ("getIsVisible", "()Z", "")]
            get {
                if (id_getIsVisible == IntPtr.Zero)
                    id_getIsVisible = JNIEnv.GetMethodID (class_ref, "getIsVisible", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_getIsVisible);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='setIsVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setIsVisible", "(Z)V", "")]
            set {
                // Only the method ID is cached; each set packs the new bool into a fresh stack
                // JValue and calls setIsVisible.
                if (id_setIsVisible_Z == IntPtr.Zero)
                    id_setIsVisible_Z = JNIEnv.GetMethodID (class_ref, "setIsVisible", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                try {
                    JNIEnv.CallVoidMethod  (Handle, id_setIsVisible_Z, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// No range check is made here: the float goes to setOpacity as given, and the getter
        /// returns whatever getOpacity reports.
        /// </summary>
        public unsafe float Opacity {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getOpacity' and count(parameter)=0]"
            [Register ("getOpacity", "()F", "")]
            get {
                if (id_getOpacity == IntPtr.Zero)
                    id_getOpacity = JNIEnv.GetMethodID (class_ref, "getOpacity", "()F");
                try {
                    return JNIEnv.CallFloatMethod  (Handle, id_getOpacity);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='setOpacity' and count(parameter)=1 and parameter[1][@type='float']]"
            [Register ("setOpacity", "(F)V", "")]
            set {
                if (id_setOpacity_F == IntPtr.Zero)
                    id_setOpacity_F = JNIEnv.GetMethodID (class_ref, "setOpacity", "(F)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                try {
                    JNIEnv.CallVoidMethod  (Handle, id_setOpacity_F, __args);
                } finally {
                }
            }
        }

        static Delegate? cb_getContext;
        #pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for Java getContext callbacks on first use and reuses it afterwards.
        /// </summary>
        static Delegate GetGetContextHandler ()
        {
            if (cb_getContext == null)
                cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
            return cb_getContext;
        }

        /// <summary>
        /// Returns the managed override's Context to Java as a new local JNI handle, because Java
        /// receives method results as local references.
        /// </summary>
        static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Context);
        }
        #pragma warning restore 0169

        /// <summary>
        /// Abstract, so subclasses supply the Android Context; n_GetContext is the only shown
        /// caller.
        /// </summary>
        public abstract global::Android.Content.Context? Context {
            [Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
            get;
        }

        /// <summary>
        /// Style applied while the series is selected, read and written through Java methods; a
        /// null value crosses the bridge as a null reference.
        /// </summary>
        public unsafe global::SciChart.Charting.Visuals.RenderableSeries.IStyle? SelectedSeriesStyle {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getSelectedSeriesStyle' and count(parameter)=0]"
            [Register ("getSelectedSeriesStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;", "")]
            get {
                if (id_getSelectedSeriesStyle == IntPtr.Zero)
                    id_getSelectedSeriesStyle = JNIEnv.GetMethodID (class_ref, "getSelectedSeriesStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;");
                try {
                    // The returned local reference is handed to the wrapper with TransferLocalRef,
                    // so it is not released separately here.
                    return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IStyle> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedSeriesStyle), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='setSelectedSeriesStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IStyle']]"
            [Register ("setSelectedSeriesStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V", "")]
            set {
                if (id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ == IntPtr.Zero)
                    id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ = JNIEnv.GetMethodID (class_ref, "setSelectedSeriesStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V");
                JValue* __args = stackalloc JValue [1];
                // The JValue holds the style's JNI handle for the duration of the call; no local
                // reference is created or deleted here, unlike the field setters above.
                __args [0] = new JValue (value);
                try {
                    JNIEnv.CallVoidMethod  (Handle, id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns the service container the Java object currently reports; each read makes a fresh
        /// JNI call.
        /// </summary>
        public global::SciChart.Core.IServiceContainer? Services {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getServices' and count(parameter)=0]"
            [Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
            get {
                if (id_getServices == IntPtr.Zero)
                    id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
                try {
                    return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod  (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Returns a wrapper over the Java AtomicInteger the getter gives back, not an int copy, so
        /// reads through it show later changes to that object.
        /// </summary>
        public global::Java.Util.Concurrent.Atomic.AtomicInteger? UpdateSuspenderCount {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getUpdateSuspenderCount' and count(parameter)=0]"
            [Register ("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached ID for Java addIsSelectedChangeListener, also used by IsSelectedChange when it
        /// registers its implementor.
        /// </summary>
        static IntPtr id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='addIsSelectedChangeListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.RenderableSeriesChangeListener']]"
        [Register ("addIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V", "")]
        public unsafe void AddIsSelectedChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener? listener)
        {
            if (id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ == IntPtr.Zero)
                id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ = JNIEnv.GetMethodID (class_ref, "addIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            try {
                JNIEnv.CallVoidMethod  (Handle, id_addIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_, __args);
            } finally {
            }
        }

        static IntPtr id_addIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='addIsVisibleChangeListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.RenderableSeriesChangeListener']]"
        [Register ("addIsVisibleChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V", "")]
        public unsafe void AddIsVisibleChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener? listener)
        {
            if (id_addIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ == IntPtr.Zero)
                id_addIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ = JNIEnv.GetMethodID (class_ref, "addIsVisibleChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            try {
                JNIEnv.CallVoidMethod  (Handle, id_addIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_, __args);
            } finally {
            }
        }

        static Delegate? cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        #pragma warning disable 0169
        /// <summary>
        /// Delegate for Java attachTo calls, named in the Register attribute of AttachTo and
        /// created once.
        /// </summary>
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        /// <summary>
        /// Wraps both this and the services argument with DoNotTransfer, since Java owns those
        /// references for the length of the call, then calls the virtual AttachTo so managed
        /// overrides run.
        /// </summary>
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer)!;
            __this.AttachTo (services);
        }
        #pragma warning restore 0169

        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
        [Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer? services)
        {
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (services);
            try {
                // When the runtime type equals ThresholdType, a normal virtual call is made;
                // otherwise the caller is a managed subclass calling base, so the method is called
                // non-virtually on ThresholdClass. For a subclass S overriding AttachTo, a virtual
                // call would reach S's Java wrapper, go back through n_AttachTo into S.AttachTo,
                // and loop.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
            } finally {
            }
        }

        static Delegate? cb_decrementSuspend;
        #pragma warning disable 0169
        /// <summary>
        /// Creates and caches the delegate Java uses to call decrementSuspend on a managed
        /// subclass.
        /// </summary>
        static Delegate GetDecrementSuspendHandler ()
        {
            if (cb_decrementSuspend == null)
                cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
            return cb_decrementSuspend;
        }

        /// <summary>
        /// Routes a Java decrementSuspend call to the managed DecrementSuspend, which may be an
        /// override.
        /// </summary>
        static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DecrementSuspend ();
        }
        #pragma warning restore 0169

        static IntPtr id_decrementSuspend;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='decrementSuspend' and count(parameter)=0]"
        [Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
        public virtual unsafe void DecrementSuspend ()
        {
            if (id_decrementSuspend == IntPtr.Zero)
                id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_decrementSuspend);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
            } finally {
            }
        }

        static Delegate? cb_detach;
        #pragma warning disable 0169
        /// <summary>
        /// Delegate for the Java detach callback, built the first time the runtime asks for it.
        /// </summary>
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        /// <summary>
        /// Java-side detach calls enter here and reach the managed Detach through normal virtual
        /// dispatch.
        /// </summary>
        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Detach ();
        }
        #pragma warning restore 0169

        static IntPtr id_detach;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='detach' and count(parameter)=0]"
        [Register ("detach", "()V", "GetDetachHandler")]
        public virtual unsafe void Detach ()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
            try {
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_detach);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
            } finally {
            }
        }

        static IntPtr id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='removeIsSelectedChangeListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.RenderableSeriesChangeListener']]"
        [Register ("removeIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V", "")]
        public unsafe void RemoveIsSelectedChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener? listener)
        {
            if (id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ == IntPtr.Zero)
                id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ = JNIEnv.GetMethodID (class_ref, "removeIsSelectedChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            try {
                JNIEnv.CallVoidMethod  (Handle, id_removeIsSelectedChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_, __args);
            } finally {
            }
        }

        static IntPtr id_removeIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='removeIsVisibleChangeListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.RenderableSeriesChangeListener']]"
        [Register ("removeIsVisibleChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V", "")]
        public unsafe void RemoveIsVisibleChangeListener (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesChangeListener? listener)
        {
            if (id_removeIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ == IntPtr.Zero)
                id_removeIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_ = JNIEnv.GetMethodID (class_ref, "removeIsVisibleChangeListener", "(Lcom/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            try {
                JNIEnv.CallVoidMethod  (Handle, id_removeIsVisibleChangeListener_Lcom_scichart_charting_visuals_renderableSeries_RenderableSeriesChangeListener_, __args);
            } finally {
            }
        }

        static Delegate? cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        #pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for Java resumeUpdates callbacks, which carry one suspender
        /// argument.
        /// </summary>
        static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
        {
            if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
                cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
            return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        }

        /// <summary>
        /// Wraps the incoming suspender without taking ownership and passes it to the managed
        /// ResumeUpdates, so a subclass override receives it.
        /// </summary>
        static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer)!;
            __this.ResumeUpdates (suspender);
        }
        #pragma warning restore 0169

        static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='resumeUpdates' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IUpdateSuspender']]"
        [Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler")]
        public virtual unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender? suspender)
        {
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (suspender);
            try {
                // A managed subclass calling base.ResumeUpdates takes the non-virtual branch,
                // which looks up resumeUpdates on ThresholdClass on each call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V"), __args);
            } finally {
            }
        }

        static IntPtr id_suspendUpdates;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='suspendUpdates' and count(parameter)=0]"
        [Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
        public unsafe global::SciChart.Core.Framework.IUpdateSuspender? SuspendUpdates ()
        {
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            try {
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod  (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
