/*
 * Exposes a Java tooltip-layout helper and its nested callback interface to managed code. C# can
 * construct the helper, attach it to and detach it from a service container, apply a theme, and
 * drive tooltip creation, updating and removal. Each managed member resolves its Java class, field
 * or method ID once, caches it, packs the arguments into a JValue array and forwards the call over
 * JNI to the Java object behind Handle. The virtual members also carry a static handler and
 * native-callback pair, so Java can call back into a managed subclass that overrides them. The
 * nested invoker works the other way round: it lets managed code call a Java object that
 * implements the callback interface.
 */
using System;
using Android.Runtime;
using JavaObject = Java.Lang.Object;

namespace SciChart.Charting.Modifiers.Behaviors
{
    /// <summary>
    /// Register binds this managed type to the Java class. DoNotGenerateAcw means no Java wrapper
    /// class is produced for this type itself; wrappers are produced only for managed subclasses.
    /// JavaTypeParameters records the Java generic bounds, which are erased from every managed
    /// signature here.
    /// </summary>
    [Register("com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[]
    {
            "TRenderableSeries extends com.scichart.charting.visuals.renderableSeries.IRenderableSeriesCore",
			"TSeriesTooltip extends com.scichart.charting.visuals.renderableSeries.tooltips.ISeriesTooltipCore"
    })]
    public class TooltipLayoutHelper : JavaObject, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Core.Framework.IAttachable
    {
        // Cached JNI field ID for the Java "services" field, shared by the getter and the setter.
        // Zero means it has not been resolved yet, so whichever accessor runs first performs the
        // lookup.
        private static IntPtr services_jfieldId;

        // Reads and writes the Java field directly through JNI rather than through a Java accessor
        // method, so no Java-side logic runs on get or set.
        [Register("services")]
        protected global::SciChart.Core.AttachableServiceContainer Services
        {
            get
            {
                if (services_jfieldId == IntPtr.Zero)
                {
                    services_jfieldId = JNIEnv.GetFieldID(class_ref, "services", "Lcom/scichart/core/AttachableServiceContainer;");
                }
                // GetObjectField returns a fresh local reference. TransferLocalRef hands it to the
                // wrapper, which then owns it and releases it, so repeated reads do not pile up
                // local references.
                return GetObject<global::SciChart.Core.AttachableServiceContainer>(JNIEnv.GetObjectField(Handle, services_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (services_jfieldId == IntPtr.Zero)
                {
                    services_jfieldId = JNIEnv.GetFieldID(class_ref, "services", "Lcom/scichart/core/AttachableServiceContainer;");
                }
                // The setter makes its own local reference to the value. The finally block deletes
                // it even if SetField throws, so the JNI local-reference table is not exhausted by
                // repeated assignments.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, services_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Global handle of the Java class. FindClass fills it through the ref argument on first
        // use and reuses it after that.
        internal static IntPtr java_class_handle;
        // Every method ID and field ID lookup in this class goes through this property, so the
        // Java class is resolved at most once and then shared by all instances.
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper", ref java_class_handle); }
        }

        // ThresholdClass and ThresholdType together mark the boundary of this binding. The virtual
        // wrappers compare GetType() with ThresholdType: equal means a plain instance, anything
        // else means a managed subclass.
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(TooltipLayoutHelper); }
        }

        // Used by the runtime when wrapping an existing Java instance; transfer tells the wrapper
        // whether it takes ownership of javaReference.
        protected TooltipLayoutHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Delegate built once by the handler below and kept in this field so that repeated native
        // registrations reuse it.
        static Delegate? cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;

#pragma warning disable 0169
        // Connector named in ApplyThemeProvider's Register attribute. The runtime invokes it when
        // registering natives for a managed subclass that overrides the method. The wrapped
        // delegate routes Java calls into n_ApplyThemeProvider.
        static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler()
        {
            if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
                cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
            return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        }

        // Native entry point that Java calls. It wraps the raw this and argument handles with
        // DoNotTransfer, because Java still owns those references. It then dispatches virtually,
        // so the subclass override runs.
        static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::SciChart.Charting.Themes.IThemeProvider? themeProvider = GetObject<global::SciChart.Charting.Themes.IThemeProvider>(native_themeProvider, JniHandleOwnership.DoNotTransfer)!;
            __this.ApplyThemeProvider(themeProvider);
        }
#pragma warning restore 0169


        // Method ID for applyThemeProvider, resolved against class_ref on first call and reused
        // for every instance after that.
        static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        [Register("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
        public virtual unsafe void ApplyThemeProvider(global::SciChart.Charting.Themes.IThemeProvider? themeProvider)
        {
            if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
                id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID(class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(themeProvider);

                // For a managed subclass, an ordinary virtual JNI call would be routed by Java
                // back to the managed override. If that override called base, the two would
                // recurse without end. CallNonvirtualVoidMethod on ThresholdClass runs the Java
                // base implementation directly instead. On this branch the method ID is looked up
                // on every call rather than taken from the cache.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
            }
            finally
            {
            }
        }


        static IntPtr id_ctor_ILcom_scichart_core_observable_ProjectionCollection_Lcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_;
        // Binds the Java constructor that takes an int layout resource ID, a ProjectionCollection
        // and a SeriesTooltipCallback. The base call passes a zero handle so that the Java object
        // is created below rather than adopted.
        [Register(".ctor", "(ILcom/scichart/core/observable/ProjectionCollection;Lcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V", "")]
        public unsafe TooltipLayoutHelper(int tooltipContainerLayoutResId, global::SciChart.Core.Observable.ProjectionCollection seriesTooltips, global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback tooltipCallback) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means the runtime has already bound this wrapper to a Java
            // instance, as happens when Java creates the object and activates its managed peer.
            // Continuing would create a second, orphaned Java object.
            if (Handle != IntPtr.Zero)
                return;

            // JNI constructor signature: an int followed by two object references, with a void
            // return.
            const string __id = "(ILcom/scichart/core/observable/ProjectionCollection;Lcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V";
            try
            {
                // Arguments are packed in Java parameter order (resource ID, collection,
                // callback); the order must match the signature string above.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(tooltipContainerLayoutResId);
                __args[1] = new JValue(seriesTooltips);
                __args[2] = new JValue(tooltipCallback);
                // For a managed subclass, StartCreateInstance with GetType() instantiates the
                // subclass's own Java wrapper class, so Java-side virtual calls reach managed
                // overrides. SetHandle takes ownership of the local reference it returns.
                // FinishCreateInstance then runs the Java constructor with the same arguments.
                if (GetType() != typeof(TooltipLayoutHelper))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), __id, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, __id, __args);
                    return;
                }

                // Plain case: uses the Java class's own constructor, with the method ID cached in
                // the static field after the first construction.
                if (id_ctor_ILcom_scichart_core_observable_ProjectionCollection_Lcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ == IntPtr.Zero)
                    id_ctor_ILcom_scichart_core_observable_ProjectionCollection_Lcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ = JNIEnv.GetMethodID(class_ref, "<init>", "(ILcom/scichart/core/observable/ProjectionCollection;Lcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_ILcom_scichart_core_observable_ProjectionCollection_Lcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_ILcom_scichart_core_observable_ProjectionCollection_Lcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_, __args);
            }
            finally
            {
            }
        }


        // Cached delegate for the attachTo callback, filled lazily by the connector below.
        static Delegate? cb_attachTo_Lcom_scichart_core_IServiceContainer_;

#pragma warning disable 0169
        // Connector for AttachTo. It is used only when a managed subclass overrides AttachTo and
        // Java needs a native method to call.
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        // Java calls to attachTo on a subclass instance arrive here. The service container handle
        // is wrapped without taking ownership and passed to the virtual AttachTo.
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_(IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::SciChart.Core.IServiceContainer? services = GetObject<global::SciChart.Core.IServiceContainer>(native_services, JniHandleOwnership.DoNotTransfer)!;
            __this.AttachTo(services);
        }
#pragma warning restore 0169


        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        // Forwards attachment to the Java object. It pairs with Detach, and IsAttached reads the
        // resulting state back from Java, so the managed wrapper itself keeps no attachment flag.
        [Register("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo(global::SciChart.Core.IServiceContainer? services)
        {
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID(class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(services);

                // Same threshold split as ApplyThemeProvider: a virtual call for the plain type,
                // and a non-virtual call to the Java base for subclasses, to avoid recursing back
                // into the override.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
            }
            finally
            {
            }
        }


        static Delegate? cb_createTooltip_Landroid_content_Context_;

#pragma warning disable 0169
        static Delegate GetCreateTooltip_Landroid_content_Context_Handler()
        {
            if (cb_createTooltip_Landroid_content_Context_ == null)
                cb_createTooltip_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_CreateTooltip_Landroid_content_Context_);
            return cb_createTooltip_Landroid_content_Context_;
        }

        // Unlike the void callbacks, this one returns a value. The managed ITooltipContainer is
        // converted into a new local JNI reference, and Java receives that reference as the
        // method's return value.
        static IntPtr n_CreateTooltip_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.CreateTooltip(context));
            return __ret;
        }
#pragma warning restore 0169


        static IntPtr id_createTooltip_Landroid_content_Context_;
        // Protected virtual factory. A subclass can override it to supply its own tooltip
        // container, and Java reaches the override through the handler above. The result of
        // CallObjectMethod is a local reference, which TransferLocalRef gives to the returned
        // wrapper.
        [Register("createTooltip", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/ITooltipContainer;", "GetCreateTooltip_Landroid_content_Context_Handler")]
        protected virtual unsafe ITooltipContainer CreateTooltip(global::Android.Content.Context? context)
        {
            if (id_createTooltip_Landroid_content_Context_ == IntPtr.Zero)
                id_createTooltip_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "createTooltip", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/ITooltipContainer;");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(context);

                global::SciChart.Charting.Modifiers.Behaviors.ITooltipContainer __retVal;
                if (GetType() == ThresholdType)
                    __retVal = GetObject<global::SciChart.Charting.Modifiers.Behaviors.ITooltipContainer>(JNIEnv.CallObjectMethod(Handle, id_createTooltip_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef)!;
                else
                    __retVal = GetObject<global::SciChart.Charting.Modifiers.Behaviors.ITooltipContainer>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "createTooltip", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/ITooltipContainer;"), __args), JniHandleOwnership.TransferLocalRef)!;
                return __retVal;
            }
            finally
            {
            }
        }


        static Delegate? cb_createTooltipLayout_Landroid_content_Context_;

#pragma warning disable 0169
        static Delegate GetCreateTooltipLayout_Landroid_content_Context_Handler()
        {
            if (cb_createTooltipLayout_Landroid_content_Context_ == null)
                cb_createTooltipLayout_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_CreateTooltipLayout_Landroid_content_Context_);
            return cb_createTooltipLayout_Landroid_content_Context_;
        }

        // Same return path as the CreateTooltip callback, but it yields a TooltipLayout handle to
        // Java.
        static IntPtr n_CreateTooltipLayout_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.CreateTooltipLayout(context));
            return __ret;
        }
#pragma warning restore 0169


        static IntPtr id_createTooltipLayout_Landroid_content_Context_;
        // Companion factory to CreateTooltip for the layout object. It follows the same lookup,
        // threshold split and ownership transfer on the returned reference.
        [Register("createTooltipLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/TooltipLayout;", "GetCreateTooltipLayout_Landroid_content_Context_Handler")]
        protected virtual unsafe TooltipLayout CreateTooltipLayout(global::Android.Content.Context? context)
        {
            if (id_createTooltipLayout_Landroid_content_Context_ == IntPtr.Zero)
                id_createTooltipLayout_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "createTooltipLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/TooltipLayout;");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(context);

                global::SciChart.Charting.Modifiers.Behaviors.TooltipLayout __retVal;
                if (GetType() == ThresholdType)
                    __retVal = GetObject<global::SciChart.Charting.Modifiers.Behaviors.TooltipLayout>(JNIEnv.CallObjectMethod(Handle, id_createTooltipLayout_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef)!;
                else
                    __retVal = GetObject<global::SciChart.Charting.Modifiers.Behaviors.TooltipLayout>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "createTooltipLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/TooltipLayout;"), __args), JniHandleOwnership.TransferLocalRef)!;
                return __retVal;
            }
            finally
            {
            }
        }


        // Delegate for the argument-less detach callback; its type is Action<IntPtr, IntPtr>,
        // carrying only the JNI environment and this.
        static Delegate? cb_detach;

#pragma warning disable 0169
        static Delegate GetDetachHandler()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Detach);
            return cb_detach;
        }

        // Java-to-managed entry for detach. Only the this handle needs wrapping because the Java
        // method takes no parameters.
        static void n_Detach(IntPtr jnienv, IntPtr native__this)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Detach();
        }
#pragma warning restore 0169


        static IntPtr id_detach;
        // Forwards detach to Java. With no arguments, no JValue array is built and the JNI
        // overloads without arguments are used.
        [Register("detach", "()V", "GetDetachHandler")]
        public virtual void Detach()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID(class_ref, "detach", "()V");
            try
            {

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_detach);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "detach", "()V"));
            }
            finally
            {
            }
        }


        static IntPtr id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_;
        // The empty connector string marks this method as non-virtual on the managed side. No
        // Java-to-managed callback exists, so a subclass cannot intercept it.
        [Register("setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V", "")]
        public unsafe void SetObservableSeries(global::SciChart.Core.Observable.ObservableCollection observableSeries)
        {
            if (id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
                id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID(class_ref, "setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(observableSeries);
                // A plain virtual JNI call is always made here, with no threshold check, because
                // there is no managed override to recurse into.
                JNIEnv.CallVoidMethod(Handle, id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_, __args);
            }
            finally
            {
            }
        }


        static Delegate? cb_tryRemoveTooltip;

#pragma warning disable 0169
        static Delegate GetTryRemoveTooltipHandler()
        {
            if (cb_tryRemoveTooltip == null)
                cb_tryRemoveTooltip = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_TryRemoveTooltip);
            return cb_tryRemoveTooltip;
        }

        // Java-to-managed entry for tryRemoveTooltip on subclass instances; it takes no arguments
        // beyond this.
        static void n_TryRemoveTooltip(IntPtr jnienv, IntPtr native__this)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TryRemoveTooltip();
        }
#pragma warning restore 0169


        static IntPtr id_tryRemoveTooltip;
        // Forwards the removal request to Java. Any decision about whether a tooltip is actually
        // removed is made on the Java side.
        [Register("tryRemoveTooltip", "()V", "GetTryRemoveTooltipHandler")]
        public virtual void TryRemoveTooltip()
        {
            if (id_tryRemoveTooltip == IntPtr.Zero)
                id_tryRemoveTooltip = JNIEnv.GetMethodID(class_ref, "tryRemoveTooltip", "()V");
            try
            {

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_tryRemoveTooltip);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "tryRemoveTooltip", "()V"));
            }
            finally
            {
            }
        }


        static Delegate? cb_tryUpdateTooltip_Landroid_graphics_PointF_;

#pragma warning disable 0169
        static Delegate GetTryUpdateTooltip_Landroid_graphics_PointF_Handler()
        {
            if (cb_tryUpdateTooltip_Landroid_graphics_PointF_ == null)
                cb_tryUpdateTooltip_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_TryUpdateTooltip_Landroid_graphics_PointF_);
            return cb_tryUpdateTooltip_Landroid_graphics_PointF_;
        }

        // The PointF arrives as a Java object handle and is wrapped without taking ownership
        // before being passed to the managed override.
        static void n_TryUpdateTooltip_Landroid_graphics_PointF_(IntPtr jnienv, IntPtr native__this, IntPtr native_point)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.PointF? point = GetObject<global::Android.Graphics.PointF>(native_point, JniHandleOwnership.DoNotTransfer)!;
            __this.TryUpdateTooltip(point);
        }
#pragma warning restore 0169


        static IntPtr id_tryUpdateTooltip_Landroid_graphics_PointF_;
        // Forwards a point to Java's tryUpdateTooltip. The point travels as an object reference,
        // not as two floats, unlike UpdateTooltip below.
        [Register("tryUpdateTooltip", "(Landroid/graphics/PointF;)V", "GetTryUpdateTooltip_Landroid_graphics_PointF_Handler")]
        public virtual unsafe void TryUpdateTooltip(global::Android.Graphics.PointF? point)
        {
            if (id_tryUpdateTooltip_Landroid_graphics_PointF_ == IntPtr.Zero)
                id_tryUpdateTooltip_Landroid_graphics_PointF_ = JNIEnv.GetMethodID(class_ref, "tryUpdateTooltip", "(Landroid/graphics/PointF;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(point);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_tryUpdateTooltip_Landroid_graphics_PointF_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "tryUpdateTooltip", "(Landroid/graphics/PointF;)V"), __args);
            }
            finally
            {
            }
        }


        // The delegate type carries two raw floats between the handles, because JNI passes
        // primitive float arguments by value with no marshalling.
        static Delegate? cb_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_;

#pragma warning disable 0169
        static Delegate GetUpdateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_Handler()
        {
            if (cb_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ == null)
                cb_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float, float, IntPtr>)n_UpdateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_);
            return cb_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_;
        }

        // x and y arrive as plain floats and are used as they are; only the this and callback
        // handles need converting to managed objects.
        static void n_UpdateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_(IntPtr jnienv, IntPtr native__this, float x, float y, IntPtr native_tooltipCallback)
        {
            TooltipLayoutHelper __this = GetObject<TooltipLayoutHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback? tooltipCallback = GetObject<global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback>(native_tooltipCallback, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateTooltip(x, y, tooltipCallback);
        }
#pragma warning restore 0169


        static IntPtr id_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_;
        // Protected virtual member that takes coordinates as separate floats plus a callback. A
        // subclass override receives Java's calls through the handler above.
        [Register("updateTooltip", "(FFLcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V", "GetUpdateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_Handler")]
        protected virtual unsafe void UpdateTooltip(float x, float y, global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback? tooltipCallback)
        {
            if (id_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ == IntPtr.Zero)
                id_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_ = JNIEnv.GetMethodID(class_ref, "updateTooltip", "(FFLcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V");
            try
            {
                // Three JValues in the order given by "(FF...)": x, then y, then the callback
                // reference. Swapping them would pass mismatched types to Java.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(x);
                __args[1] = new JValue(y);
                __args[2] = new JValue(tooltipCallback);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_updateTooltip_FFLcom_scichart_charting_modifiers_behaviors_TooltipLayoutHelper_SeriesTooltipCallback_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "updateTooltip", "(FFLcom/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback;)V"), __args);
            }
            finally
            {
            }
        }

        // Method ID for the read-only isAttached query, cached on first access.
        static IntPtr id_isAttached;
        public bool IsAttached
        {
            [Register("isAttached", "()Z", "")]
            get
            {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID(class_ref, "isAttached", "()Z");
                // The result comes straight from the Java object through CallBooleanMethod, so it
                // reflects AttachTo and Detach calls made from either side.
                return JNIEnv.CallBooleanMethod(Handle, id_isAttached);
            }
        }

        static IntPtr id_getTooltipPosition;
        static IntPtr id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_;
        // Getter and setter map to Java's getTooltipPosition and setTooltipPosition, each with its
        // own cached method ID. Neither accessor is virtual, so both use plain JNI calls.
        public unsafe TooltipPosition TooltipPosition
        {
            [Register("getTooltipPosition", "()Lcom/scichart/charting/modifiers/TooltipPosition;", "")]
            get
            {
                if (id_getTooltipPosition == IntPtr.Zero)
                    id_getTooltipPosition = JNIEnv.GetMethodID(class_ref, "getTooltipPosition", "()Lcom/scichart/charting/modifiers/TooltipPosition;");
                // The returned local reference is handed to the TooltipPosition wrapper through
                // TransferLocalRef.
                return GetObject<global::SciChart.Charting.Modifiers.TooltipPosition>(JNIEnv.CallObjectMethod(Handle, id_getTooltipPosition), JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setTooltipPosition", "(Lcom/scichart/charting/modifiers/TooltipPosition;)V", "")]
            set
            {
                if (id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ == IntPtr.Zero)
                    id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ = JNIEnv.GetMethodID(class_ref, "setTooltipPosition", "(Lcom/scichart/charting/modifiers/TooltipPosition;)V");
                JValue* __args = stackalloc JValue[1];
                // The value is passed as a JValue built directly from the object, without creating
                // a separate local reference.
                __args[0] = new JValue(value);
                JNIEnv.CallVoidMethod(Handle, id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_, __args);
            }
        }

        // Managed proxy for a Java object that implements the SeriesTooltipCallback interface. It
        // lets C# call such an object through ISeriesTooltipCallback; the interface's Register
        // attribute names this type as its invoker.
        [Register("com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback", DoNotGenerateAcw = true)]
        internal class ISeriesTooltipCallbackInvoker : global::Java.Lang.Object, global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback
        {
            /// <summary>
            /// Static handle of the Java interface itself. It is used only by Validate for instance
            /// checks, not for method lookups.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback");

            /// <summary>
            /// Global reference to the wrapped object's concrete Java class. Method IDs are
            /// resolved against it, and Dispose releases it.
            /// </summary>
            private IntPtr class_ref;

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return typeof(ISeriesTooltipCallbackInvoker); }
            }

            /// <summary>
            /// Typed lookup that returns the managed peer for a Java handle, with ownership
            /// governed by transfer.
            /// </summary>
            public static global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback? GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<global::SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper.ISeriesTooltipCallback>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor. It throws InvalidCastException, naming both the
            /// actual and the expected type, when the handle does not implement the Java interface,
            /// so the wrapper never binds to an unrelated object.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.scichart.charting.modifiers.behaviors.TooltipLayoutHelper.SeriesTooltipCallback"));
                return handle;
            }

            /// <summary>
            /// Deletes the per-instance global class reference before base disposal. Zeroing the
            /// field afterwards stops a second Dispose from deleting it again.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass yields a local reference, which would become invalid once the current
            /// JNI frame ends. It is promoted to a global reference and the local one is freed.
            /// </summary>
            public ISeriesTooltipCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate? cb_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF;

#pragma warning disable 0169
            static Delegate GetTryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FFHandler()
            {
                if (cb_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF == null)
                    cb_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, float, float, bool>)n_TryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF);
                return cb_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF;
            }

            /// <summary>
            /// Entry point Java uses when a managed class implements the interface. seriesTooltip
            /// arrives as Java.Lang.Object because the generic bound T is erased, and the bool
            /// result goes straight back to Java.
            /// </summary>
            static bool n_TryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF(IntPtr jnienv, IntPtr native__this, IntPtr native_seriesTooltip, float x, float y)
            {
                TooltipLayoutHelper.ISeriesTooltipCallback __this = global::Java.Lang.Object.GetObject<TooltipLayoutHelper.ISeriesTooltipCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object seriesTooltip = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_seriesTooltip, JniHandleOwnership.DoNotTransfer)!;
                bool __ret = __this.TryUpdateTooltip(seriesTooltip, x, y);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Kept per instance rather than static, because it is resolved against this instance's
            /// class_ref, which can differ from one wrapped object to another.
            /// </summary>
            IntPtr id_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF;
            public unsafe bool TryUpdateTooltip(global::Java.Lang.Object? seriesTooltip, float x, float y)
            {
                if (id_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF == IntPtr.Zero)
                    id_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF = JNIEnv.GetMethodID(class_ref, "tryUpdateTooltip", "(Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltipCore;FF)Z");
                // A local reference is made for the tooltip argument and deleted once the boolean
                // call returns.
                IntPtr native_seriesTooltip = JNIEnv.ToLocalJniHandle(seriesTooltip);
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(native_seriesTooltip);
                __args[1] = new JValue(x);
                __args[2] = new JValue(y);
                // A plain virtual call, so Java dispatches to whichever class the wrapped object
                // actually is.
                bool __ret = JNIEnv.CallBooleanMethod(Handle, id_tryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FF, __args);
                JNIEnv.DeleteLocalRef(native_seriesTooltip);
                return __ret;
            }

        }

        // Binds the Java nested interface to this managed interface. The third argument names the
        // invoker type that the runtime uses to wrap Java objects seen through this interface.
        [Register("com/scichart/charting/modifiers/behaviors/TooltipLayoutHelper$SeriesTooltipCallback", "", "SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper/ISeriesTooltipCallbackInvoker")]
        [global::Java.Interop.JavaTypeParameters(new string[]
        {
            "T extends com.scichart.charting.visuals.renderableSeries.tooltips.ISeriesTooltipCore"
        })]
        public interface ISeriesTooltipCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable
        {
            // The connector string names the handler in the invoker along with its assembly, so a
            // managed class implementing this interface gets the method registered for Java to
            // call.
            [Register("tryUpdateTooltip", "(Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltipCore;FF)Z", "GetTryUpdateTooltip_Lcom_scichart_charting_visuals_renderableSeries_tooltips_ISeriesTooltipCore_FFHandler:SciChart.Charting.Modifiers.Behaviors.TooltipLayoutHelper/ISeriesTooltipCallbackInvoker, SciChart.Android.Charting")]
            bool TryUpdateTooltip(global::Java.Lang.Object? seriesTooltip, float x, float y);
        }
    }
}
