/*
 * Exposes a Java chart-modifier behavior class to .NET through JNI, so managed code can read and
 * write its protected fields, call its methods and override its virtual ones. Most members look up
 * a JNI field or method ID once, cache it in a static IntPtr, then read, write or invoke through
 * JNIEnv on the object's Handle. Virtual methods work in two directions: outbound wrappers choose
 * virtual or non-virtual dispatch by comparing the runtime type with ThresholdType, while inbound
 * n_ callbacks, bound through delegates cached by the Get...Handler methods, find the managed peer
 * and run its override. ModifierBehaviorInvoker gives the abstract type a concrete peer for Java
 * objects that were not created from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Core.Framework;

namespace SciChart.Charting.Modifiers.Behaviors
{
    /// <summary>
    /// Register ties this type to the named Java class, and DoNotGenerateAcw means no Java callable
    /// wrapper is emitted for this type itself, so that existing Java class is its Java side.
    /// </summary>
    [Register("com/scichart/charting/modifiers/behaviors/ModifierBehavior", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new global::System.String[]{"T extends com.scichart.charting.modifiers.IChartModifierCore"})]
    public abstract class ModifierBehavior : Java.Lang.Object, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Core.Framework.IAttachable
    {
        // JNI field IDs for the five protected Java fields; each stays IntPtr.Zero until its
        // property is first used, then serves every instance, because a field ID belongs to the
        // class, not to one object.
        static IntPtr lastUpdatePoint_jfieldId;
        static IntPtr modifier_jfieldId;
        static IntPtr modifierType_jfieldId;
        static IntPtr parentSurface_jfieldId;
        static IntPtr services_jfieldId;
        // Global reference to the Java class, filled on first use of class_ref and reused after
        // that.
        internal static IntPtr java_class_handle;
        // Method IDs are cached lazily the same way; each belongs to one exact signature string,
        // which is why the two attachTo overloads keep separate fields.
        static IntPtr id_ctor_Ljava_lang_Class_;
        static IntPtr id_isAttached;
        static IntPtr id_getIsEnabled;
        static IntPtr id_setIsEnabled_Z;
        static IntPtr id_isLastPointValid;
        static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        static IntPtr id_attachTo_Lcom_scichart_charting_modifiers_behaviors_ModifierBehavior_Lcom_scichart_charting_modifiers_IChartModifierCore_Z;
        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        static IntPtr id_clear;
        static IntPtr id_detach;
        static IntPtr id_onBeginUpdate_Landroid_graphics_PointF_Z;
        static IntPtr id_onEndUpdate_Landroid_graphics_PointF_Z;
        static IntPtr id_onIsEnabledChanged_Z;
        static IntPtr id_onUpdate_Landroid_graphics_PointF_Z;
        static IntPtr id_resetLastUpdatePoint;

        // Accesses the Java field directly, not through a Java getter or setter, so no Java code
        // runs when it is read or written.
        [Register("lastUpdatePoint")]
        protected global::Android.Graphics.PointF LastUpdatePoint
        {
            get
            {
                if (lastUpdatePoint_jfieldId == IntPtr.Zero)
                    lastUpdatePoint_jfieldId = JNIEnv.GetFieldID(class_ref, "lastUpdatePoint", "Landroid/graphics/PointF;");
                // TransferLocalRef hands the local reference returned by GetObjectField to the
                // wrapper, so repeated reads do not pile up local references.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(JNIEnv.GetObjectField(Handle, lastUpdatePoint_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (lastUpdatePoint_jfieldId == IntPtr.Zero)
                    lastUpdatePoint_jfieldId = JNIEnv.GetFieldID(class_ref, "lastUpdatePoint", "Landroid/graphics/PointF;");
                // ToLocalJniHandle makes a local reference for the value; the finally deletes it
                // even if SetField throws, because local references are a limited per-frame JNI
                // resource.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, lastUpdatePoint_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Reads and writes the Java modifier field as raw state; setting it through JNI runs no
        // Java method, so nothing on the object is told of the change.
        [Register("modifier")]
        protected global::SciChart.Charting.Modifiers.IChartModifierCore Modifier
        {
            get
            {
                if (modifier_jfieldId == IntPtr.Zero)
                    modifier_jfieldId = JNIEnv.GetFieldID(class_ref, "modifier", "Lcom/scichart/charting/modifiers/IChartModifierCore;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.IChartModifierCore>(JNIEnv.GetObjectField(Handle, modifier_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (modifier_jfieldId == IntPtr.Zero)
                    modifier_jfieldId = JNIEnv.GetFieldID(class_ref, "modifier", "Lcom/scichart/charting/modifiers/IChartModifierCore;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, modifier_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Holds a java.lang.Class object, accessed with the same field pattern as LastUpdatePoint.
        [Register("modifierType")]
        protected global::Java.Lang.Class ModifierType
        {
            get
            {
                if (modifierType_jfieldId == IntPtr.Zero)
                    modifierType_jfieldId = JNIEnv.GetFieldID(class_ref, "modifierType", "Ljava/lang/Class;");
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Class>(JNIEnv.GetObjectField(Handle, modifierType_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (modifierType_jfieldId == IntPtr.Zero)
                    modifierType_jfieldId = JNIEnv.GetFieldID(class_ref, "modifierType", "Ljava/lang/Class;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, modifierType_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // The parent surface stored in the Java field, typed by ISciChartSurfaceBase; reads give a
        // fresh wrapper lookup each time.
        [Register("parentSurface")]
        protected global::SciChart.Charting.Visuals.ISciChartSurfaceBase ParentSurface
        {
            get
            {
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID(class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurfaceBase;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceBase>(JNIEnv.GetObjectField(Handle, parentSurface_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (parentSurface_jfieldId == IntPtr.Zero)
                    parentSurface_jfieldId = JNIEnv.GetFieldID(class_ref, "parentSurface", "Lcom/scichart/charting/visuals/ISciChartSurfaceBase;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, parentSurface_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Service container field, accessed the same way as the other protected fields.
        [Register("services")]
        protected global::SciChart.Core.AttachableServiceContainer Services
        {
            get
            {
                if (services_jfieldId == IntPtr.Zero)
                    services_jfieldId = JNIEnv.GetFieldID(class_ref, "services", "Lcom/scichart/core/AttachableServiceContainer;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.AttachableServiceContainer>(JNIEnv.GetObjectField(Handle, services_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (services_jfieldId == IntPtr.Zero)
                    services_jfieldId = JNIEnv.GetFieldID(class_ref, "services", "Lcom/scichart/core/AttachableServiceContainer;");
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

        // Hides the base member of the same name; FindClass stores the found class in
        // java_class_handle through ref, so later calls return the cached handle instead of
        // searching again.
        internal static new IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/ModifierBehavior", ref java_class_handle);
            }
        }

        // The Java class used as the target of the non-virtual calls in the wrappers below.
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        // Wrappers compare GetType() with this value; equal means a plain virtual JNI call is
        // made, while a managed subclass gets a non-virtual call on ThresholdClass, because a
        // virtual call would reach the subclass's Java callable wrapper and come straight back
        // into the managed override, recursing without end.
        protected override global::System.Type ThresholdType
        {
            get
            {
                return typeof(ModifierBehavior);
            }
        }

        // Wraps an existing Java object without creating one; transfer tells the wrapper whether
        // it takes over the given reference.
        protected ModifierBehavior(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Constructor for managed subclasses; it creates the Java object and binds it to this
        // peer.
        [Register(".ctor", "(Ljava/lang/Class;)V", "")]
        protected unsafe ModifierBehavior(global::Java.Lang.Class modifierType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java object already exists, for example when Java
            // constructed it and is now activating this managed peer, so no second object is made.
            if (Handle != IntPtr.Zero)
                return;

            // The single argument lives on the stack only for the JNI calls made in this
            // constructor.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(modifierType);

            // For a subclass such as MyBehavior, GetType() is MyBehavior, so the object is created
            // from that type's Java callable wrapper and its managed overrides receive Java calls.
            if (GetType() != typeof (ModifierBehavior))
            {
                // Creation is split in two so Handle is set before the Java constructor runs in
                // FinishCreateInstance; constructor code that calls an overridden method can then
                // already reach this peer.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", __args);
                return;
            }

            // Path that uses the constructor ID of this Java class itself, cached like the method
            // IDs.
            if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Class;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
        }

        // Not virtual in C# and registered without a connector, so managed code cannot override
        // it; the JNI call is always virtual, so whatever the Java object implements answers.
        public bool IsAttached
        {
            [Register("isAttached", "()Z", "")]
            get
            {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID(class_ref, "isAttached", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_isAttached);
            }
        }

        // Both accessors always use virtual JNI calls; the setter passes the bool to setIsEnabled
        // as a one-element JValue array.
        public unsafe bool IsEnabled
        {
            [Register("getIsEnabled", "()Z", "")]
            get
            {
                if (id_getIsEnabled == IntPtr.Zero)
                    id_getIsEnabled = JNIEnv.GetMethodID(class_ref, "getIsEnabled", "()Z");
                return JNIEnv.CallBooleanMethod(Handle, id_getIsEnabled);
            }
            [Register("setIsEnabled", "(Z)V", "")]
            set
            {
                if (id_setIsEnabled_Z == IntPtr.Zero)
                    id_setIsEnabled_Z = JNIEnv.GetMethodID(class_ref, "setIsEnabled", "(Z)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(value);
                JNIEnv.CallVoidMethod(Handle, id_setIsEnabled_Z, __args);
            }
        }

        // Protected and overridable; the connector name in Register lets Java calls on a managed
        // subclass reach the override through n_IsLastPointValid.
        protected virtual bool IsLastPointValid
        {
            [Register("isLastPointValid", "()Z", "GetIsLastPointValidHandler")]
            get
            {
                if (id_isLastPointValid == IntPtr.Zero)
                    id_isLastPointValid = JNIEnv.GetMethodID(class_ref, "isLastPointValid", "()Z");
                // Example: inside a MyBehavior override, base.IsLastPointValid sees GetType() !=
                // ThresholdType and calls the Java base method non-virtually, so it gets the Java
                // result instead of re-entering the override.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isLastPointValid);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isLastPointValid", "()Z"));
            }
        }

        // Kept in a static field so the delegate bound to the Java native method stays reachable
        // for as long as Java may call it.
        static Delegate cb_isLastPointValid;
#pragma warning disable 0169
        // Builds the delegate once; JNINativeWrapper.CreateDelegate wraps n_IsLastPointValid so a
        // managed exception is passed to Java instead of unwinding through the JNI frame.
        static Delegate GetIsLastPointValidHandler ()
        {
            if (cb_isLastPointValid == null)
                cb_isLastPointValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLastPointValid);
            return cb_isLastPointValid;
        }

        // Entry point from Java; the lookup uses DoNotTransfer because the reference belongs to
        // the JNI call and must not be deleted here, and the property is read virtually so the
        // most derived override answers.
        static bool n_IsLastPointValid (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsLastPointValid;
        }
#pragma warning restore 0169

        // Forwards the theme provider to Java; a managed subclass calling base gets the Java
        // implementation through the non-virtual branch.
        [Register("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
        public virtual unsafe void ApplyThemeProvider(global::SciChart.Charting.Themes.IThemeProvider themeProvider)
        {
            if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
                id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID(class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(themeProvider);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
        }

        static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
        static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
        {
            if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
                cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
            return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        }

        // Java-to-managed path for applyThemeProvider on managed subclasses.
        static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The provider is wrapped without taking its reference, which still belongs to the JNI
            // caller.
            global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider>(native_themeProvider, JniHandleOwnership.DoNotTransfer);
            __this.ApplyThemeProvider (themeProvider);
        }
#pragma warning restore 0169

        // Static Java call: its ID comes from GetStaticMethodID, it has no connector and cannot be
        // overridden, and the three arguments fill the slots in the order the signature lists
        // them.
        [Register("attachTo", "(Lcom/scichart/charting/modifiers/behaviors/ModifierBehavior;Lcom/scichart/charting/modifiers/IChartModifierCore;Z)V", "")]
        public static unsafe void AttachTo(global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior behavior, global::SciChart.Charting.Modifiers.IChartModifierCore modifier, bool isEnabled)
        {
            if (id_attachTo_Lcom_scichart_charting_modifiers_behaviors_ModifierBehavior_Lcom_scichart_charting_modifiers_IChartModifierCore_Z == IntPtr.Zero)
                id_attachTo_Lcom_scichart_charting_modifiers_behaviors_ModifierBehavior_Lcom_scichart_charting_modifiers_IChartModifierCore_Z = JNIEnv.GetStaticMethodID(class_ref, "attachTo", "(Lcom/scichart/charting/modifiers/behaviors/ModifierBehavior;Lcom/scichart/charting/modifiers/IChartModifierCore;Z)V");
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(behavior);
            __args[1] = new JValue(modifier);
            __args[2] = new JValue(isEnabled);
            JNIEnv.CallStaticVoidMethod(class_ref, id_attachTo_Lcom_scichart_charting_modifiers_behaviors_ModifierBehavior_Lcom_scichart_charting_modifiers_IChartModifierCore_Z, __args);
        }

        // Handler named by the Register attribute on the AttachTo(IServiceContainer) overload
        // further down.
        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        // Converts the JNI services reference to IServiceContainer without ownership, then calls
        // the virtual managed AttachTo.
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer>(native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (services);
        }
#pragma warning restore 0169

        // Instance overload sharing the Java name attachTo with the static method; the descriptor
        // string alone tells the two apart.
        [Register("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo(global::SciChart.Core.IServiceContainer services)
        {
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID(class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(services);
            // The same virtual or non-virtual choice as the other overridable wrappers, shown in
            // the IsLastPointValid example.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

        // Delegate cache for clear, held for the same reason as cb_isLastPointValid.
        static Delegate cb_clear;
#pragma warning disable 0169
        static Delegate GetClearHandler ()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
            return cb_clear;
        }

        // Java-to-managed path for clear; takes no arguments beyond the peer.
        static void n_Clear (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Clear ();
        }
#pragma warning restore 0169

        // Overridable wrapper for the Java clear method; it carries no arguments, so no JValue
        // array is built.
        [Register("clear", "()V", "GetClearHandler")]
        public virtual void Clear()
        {
            if (id_clear == IntPtr.Zero)
                id_clear = JNIEnv.GetMethodID(class_ref, "clear", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_clear);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "clear", "()V"));
        }

        // Delegate cache for detach.
        static Delegate cb_detach;
#pragma warning disable 0169
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Detach ();
        }
#pragma warning restore 0169

        // Overridable wrapper for the Java detach method, dispatched like Clear.
        [Register("detach", "()V", "GetDetachHandler")]
        public virtual void Detach()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID(class_ref, "detach", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "detach", "()V"));
        }

        // OnBeginUpdate, OnUpdate and OnEndUpdate share one signature yet each has its own method
        // ID and handler; the order in which they are called is decided by their callers, not
        // here.
        [Register("onBeginUpdate", "(Landroid/graphics/PointF;Z)V", "GetOnBeginUpdate_Landroid_graphics_PointF_ZHandler")]
        public virtual unsafe void OnBeginUpdate(global::Android.Graphics.PointF point, bool isMaster)
        {
            if (id_onBeginUpdate_Landroid_graphics_PointF_Z == IntPtr.Zero)
                id_onBeginUpdate_Landroid_graphics_PointF_Z = JNIEnv.GetMethodID(class_ref, "onBeginUpdate", "(Landroid/graphics/PointF;Z)V");
            // Slot 0 holds the point and slot 1 the isMaster flag, matching the order in the
            // descriptor.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(point);
            __args[1] = new JValue(isMaster);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onBeginUpdate_Landroid_graphics_PointF_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onBeginUpdate", "(Landroid/graphics/PointF;Z)V"), __args);
        }

        // Delegate cache for onBeginUpdate; its Action type lists env, this, point and the flag,
        // the same shape as the native callback.
        static Delegate cb_onBeginUpdate_Landroid_graphics_PointF_Z;
#pragma warning disable 0169
        static Delegate GetOnBeginUpdate_Landroid_graphics_PointF_ZHandler ()
        {
            if (cb_onBeginUpdate_Landroid_graphics_PointF_Z == null)
                cb_onBeginUpdate_Landroid_graphics_PointF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnBeginUpdate_Landroid_graphics_PointF_Z);
            return cb_onBeginUpdate_Landroid_graphics_PointF_Z;
        }

        // The flag arrives as a plain bool from the delegate signature, while the point is wrapped
        // without taking its reference.
        static void n_OnBeginUpdate_Landroid_graphics_PointF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_point, bool isMaster)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.PointF point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(native_point, JniHandleOwnership.DoNotTransfer);
            __this.OnBeginUpdate (point, isMaster);
        }
#pragma warning restore 0169

        // End-of-update wrapper, identical in shape to OnBeginUpdate.
        [Register("onEndUpdate", "(Landroid/graphics/PointF;Z)V", "GetOnEndUpdate_Landroid_graphics_PointF_ZHandler")]
        public virtual unsafe void OnEndUpdate(global::Android.Graphics.PointF point, bool isMaster)
        {
            if (id_onEndUpdate_Landroid_graphics_PointF_Z == IntPtr.Zero)
                id_onEndUpdate_Landroid_graphics_PointF_Z = JNIEnv.GetMethodID(class_ref, "onEndUpdate", "(Landroid/graphics/PointF;Z)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(point);
            __args[1] = new JValue(isMaster);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onEndUpdate_Landroid_graphics_PointF_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onEndUpdate", "(Landroid/graphics/PointF;Z)V"), __args);
        }

        static Delegate cb_onEndUpdate_Landroid_graphics_PointF_Z;
#pragma warning disable 0169
        static Delegate GetOnEndUpdate_Landroid_graphics_PointF_ZHandler ()
        {
            if (cb_onEndUpdate_Landroid_graphics_PointF_Z == null)
                cb_onEndUpdate_Landroid_graphics_PointF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnEndUpdate_Landroid_graphics_PointF_Z);
            return cb_onEndUpdate_Landroid_graphics_PointF_Z;
        }

        static void n_OnEndUpdate_Landroid_graphics_PointF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_point, bool isMaster)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.PointF point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(native_point, JniHandleOwnership.DoNotTransfer);
            __this.OnEndUpdate (point, isMaster);
        }
#pragma warning restore 0169

        // Protected overridable hook; a managed subclass overrides it to react to enabled-state
        // changes, and calling base reaches the Java implementation.
        [Register("onIsEnabledChanged", "(Z)V", "GetOnIsEnabledChanged_ZHandler")]
        protected virtual unsafe void OnIsEnabledChanged(bool isEnabled)
        {
            if (id_onIsEnabledChanged_Z == IntPtr.Zero)
                id_onIsEnabledChanged_Z = JNIEnv.GetMethodID(class_ref, "onIsEnabledChanged", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(isEnabled);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onIsEnabledChanged_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onIsEnabledChanged", "(Z)V"), __args);
        }

        // Delegate cache for onIsEnabledChanged, taking env, this and the new flag.
        static Delegate cb_onIsEnabledChanged_Z;
#pragma warning disable 0169
        static Delegate GetOnIsEnabledChanged_ZHandler ()
        {
            if (cb_onIsEnabledChanged_Z == null)
                cb_onIsEnabledChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnIsEnabledChanged_Z);
            return cb_onIsEnabledChanged_Z;
        }

        // Passes the flag straight to the virtual managed method, so the most derived override
        // runs.
        static void n_OnIsEnabledChanged_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnIsEnabledChanged (isEnabled);
        }
#pragma warning restore 0169

        // Wrapper for the update step between begin and end, with the same arguments and dispatch
        // as OnBeginUpdate.
        [Register("onUpdate", "(Landroid/graphics/PointF;Z)V", "GetOnUpdate_Landroid_graphics_PointF_ZHandler")]
        public virtual unsafe void OnUpdate(global::Android.Graphics.PointF point, bool isMaster)
        {
            if (id_onUpdate_Landroid_graphics_PointF_Z == IntPtr.Zero)
                id_onUpdate_Landroid_graphics_PointF_Z = JNIEnv.GetMethodID(class_ref, "onUpdate", "(Landroid/graphics/PointF;Z)V");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(point);
            __args[1] = new JValue(isMaster);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onUpdate_Landroid_graphics_PointF_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onUpdate", "(Landroid/graphics/PointF;Z)V"), __args);
        }

        // Delegate cache for onUpdate.
        static Delegate cb_onUpdate_Landroid_graphics_PointF_Z;
#pragma warning disable 0169
        static Delegate GetOnUpdate_Landroid_graphics_PointF_ZHandler ()
        {
            if (cb_onUpdate_Landroid_graphics_PointF_Z == null)
                cb_onUpdate_Landroid_graphics_PointF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnUpdate_Landroid_graphics_PointF_Z);
            return cb_onUpdate_Landroid_graphics_PointF_Z;
        }

        // Java-to-managed path for onUpdate, converting the point the same way as the begin and
        // end callbacks.
        static void n_OnUpdate_Landroid_graphics_PointF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_point, bool isMaster)
        {
            global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.ModifierBehavior> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.PointF point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF>(native_point, JniHandleOwnership.DoNotTransfer);
            __this.OnUpdate (point, isMaster);
        }
#pragma warning restore 0169

        // Not virtual in C# and registered without a connector, so it cannot be overridden from
        // managed code.
        [Register("resetLastUpdatePoint", "()V", "")]
        protected void ResetLastUpdatePoint()
        {
            if (id_resetLastUpdatePoint == IntPtr.Zero)
                id_resetLastUpdatePoint = JNIEnv.GetMethodID(class_ref, "resetLastUpdatePoint", "()V");
            // Always a virtual JNI call, so a Java subclass's version of resetLastUpdatePoint is
            // the one that runs.
            JNIEnv.CallVoidMethod(Handle, id_resetLastUpdatePoint);
        }

    }

    /// <summary>
    /// Concrete peer registered to the same Java class, so a Java object whose type is this
    /// abstract class can still get a managed instance.
    /// </summary>
    [Register("com/scichart/charting/modifiers/behaviors/ModifierBehavior", DoNotGenerateAcw = true)]
    internal class ModifierBehaviorInvoker : ModifierBehavior
    {
        public ModifierBehaviorInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returning its own type makes GetType() equal ThresholdType for every invoker, so each
        /// wrapper makes plain virtual calls and the Java object's own implementations run.
        /// </summary>
        protected override System.Type ThresholdType
        {
            get
            {
                return typeof(ModifierBehaviorInvoker);
            }
        }

    }
}
