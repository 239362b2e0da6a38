/*
 * Wraps a Java chart-modifier group class so managed code can call its methods and managed
 * subclasses can override them. Each public method looks up and caches a JNI method ID, packs its
 * arguments into a stack-allocated JValue array and calls into Java. When the instance is a
 * managed subclass, it calls this class's Java implementation non-virtually instead. The reverse
 * path runs through the static n_ callbacks: Java invokes them, they find the managed peer with
 * GetObject and call the virtual managed method, so a subclass override runs. The nested
 * GroupManager follows the same pattern and is reached through the Manager property, which reads
 * and writes a Java field directly; cached IDs, class handles and callback delegates are static,
 * shared by all instances and filled on first use.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers
{
    /// <summary>
    /// A modifier group allowed to add, remove group of modifiers on single modifier group only
    /// </summary>
    [Register("com/scichart/charting/modifiers/SwitchableModifierGroup", DoNotGenerateAcw = true)]
    public class SwitchableModifierGroup : ModifierGroup, SciChart.Charting.Utility.SimpleTwoFingerDoubleTapDetector.IOnTwoFingerDoubleTapListener, IJavaObject, IDisposable
    {
        /// <summary>
        /// JNI type descriptor of the nested Java class stored in the manager field; GetFieldID
        /// matches it against the field's declared type, so the lookup fails if they differ.
        /// </summary>
        private const string ManagerSignature = "Lcom/scichart/charting/modifiers/SwitchableModifierGroup$GroupManager;";

        /// <summary>
        /// Field ID for the Java manager field, resolved on first use by either accessor and reused
        /// afterwards; zero means it has not been resolved yet.
        /// </summary>
        private static IntPtr manager_jfieldId;
        /// <summary>
        /// Receives the class reference that FindClass resolves in class_ref, so later lookups
        /// reuse it; the nested GroupManager keeps a separate handle with the same name.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        /// <summary>
        /// Each cb_ field caches the delegate handed to the runtime for one overridable Java
        /// method, and the matching id_ field caches that method's JNI ID; both start empty and are
        /// set once, when first needed.
        /// </summary>
        private static Delegate cb_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_;
        private static IntPtr id_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_;
        private static Delegate cb_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_;
        private static IntPtr id_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_;
        private static Delegate cb_onTwoFingerDoubleTap;
        private static IntPtr id_onTwoFingerDoubleTap;
        private static Delegate cb_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_;
        private static IntPtr id_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_;

        /// <summary>
        /// Gives managed subclasses access to the protected Java field named manager; each get
        /// crosses into Java and wraps the returned reference rather than keeping a managed copy.
        /// </summary>
        [Register("manager")]
        protected GroupManager Manager
        {
            get
            {
                if (manager_jfieldId == IntPtr.Zero)
                    manager_jfieldId = JNIEnv.GetFieldID(class_ref, "manager", ManagerSignature);
                IntPtr fieldValue = JNIEnv.GetObjectField(Handle, manager_jfieldId);
                // TransferLocalRef lets GetObject take ownership of the local reference returned
                // by GetObjectField, so that reference is released here instead of building up in
                // the current JNI frame.
                return Java.Lang.Object.GetObject<GroupManager>(fieldValue, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (manager_jfieldId == IntPtr.Zero)
                    manager_jfieldId = JNIEnv.GetFieldID(class_ref, "manager", ManagerSignature);
                // A local reference is made only for the SetField call; the finally block deletes
                // it even if SetField throws, so repeated sets do not keep adding local
                // references.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JNIEnv.SetField(Handle, manager_jfieldId, native_value);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Resolves the Java class through FindClass on each access; FindClass fills
        /// java_class_handle the first time and returns the stored reference afterwards.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/scichart/charting/modifiers/SwitchableModifierGroup", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this wrapper's Java hierarchy ends; the
        /// methods compare GetType() with ThresholdType to choose between a virtual and a
        /// non-virtual JNI call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SwitchableModifierGroup); }
        }

        /// <summary>
        /// Used when a managed wrapper is built around an existing Java reference; transfer states
        /// whether this wrapper takes ownership of that reference.
        /// </summary>
        protected SwitchableModifierGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Starts from a zero handle and creates the Java object itself, unless the base
        /// constructor has already attached one.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public SwitchableModifierGroup() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already bound to this object, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the Java type registered for
            // GetType() rather than from SwitchableModifierGroup, so Java calls to overridable
            // methods reach the subclass through the n_ callbacks.
            if (GetType() != typeof(SwitchableModifierGroup))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                return;
            }

            // For the exact type, the cached no-argument constructor ID on class_ref is used.
            // Creation is split into Start and Finish so that the handle is set on this object
            // before the Java constructor body runs.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
        }

        /// <summary>
        /// Connector named in the Register attribute of AddModifier; the runtime calls it when
        /// binding the Java method to managed code. The delegate is created once and kept in a
        /// static field, so it stays reachable while Java can still call it.
        /// </summary>
        private static Delegate GetAddModifier_Lcom_scichart_charting_modifiers_IChartModifier_Handler()
        {
            if (cb_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_ == null)
                cb_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_AddModifier_Lcom_scichart_charting_modifiers_IChartModifier_));
            return cb_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_;
        }

        /// <summary>
        /// Entry point for Java calls to addModifier on a managed-subclass peer. Both handles are
        /// wrapped with DoNotTransfer because the references belong to the Java caller, and the
        /// call goes through the virtual AddModifier so that an override runs.
        /// </summary>
        private static void n_AddModifier_Lcom_scichart_charting_modifiers_IChartModifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_modifier)
        {
            var __this = Java.Lang.Object.GetObject<SwitchableModifierGroup>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var modifier = Java.Lang.Object.GetObject<IChartModifier>(native_modifier, JniHandleOwnership.DoNotTransfer);
            __this.AddModifier(modifier);
        }

        /// <summary>
        /// Example: a subclass MyGroup overrides AddModifier and calls base.AddModifier(m).
        /// GetType() is MyGroup, not ThresholdType, so the call takes the non-virtual path straight
        /// to the Java implementation. A virtual call would reach the Java type for MyGroup, which
        /// calls n_AddModifier..., which calls MyGroup.AddModifier again without end.
        /// </summary>
        [Register("addModifier", "(Lcom/scichart/charting/modifiers/IChartModifier;)V", "GetAddModifier_Lcom_scichart_charting_modifiers_IChartModifier_Handler")]
        public virtual unsafe void AddModifier(IChartModifier modifier)
        {
            const string signature = "(Lcom/scichart/charting/modifiers/IChartModifier;)V";
            if (id_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_ == IntPtr.Zero)
                id_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_ = JNIEnv.GetMethodID(class_ref, "addModifier", signature);

            // One JValue per Java parameter, allocated on the stack because it is needed only for
            // the duration of the call.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(modifier);

            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_addModifier_Lcom_scichart_charting_modifiers_IChartModifier_, __args);
                return;
            }
            // The method ID is looked up on ThresholdClass on each call instead of being taken
            // from the cached field, so it names this class's own implementation for
            // CallNonvirtualVoidMethod.
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addModifier", signature), __args);
        }

        private static Delegate GetAddModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_Handler()
        {
            if (cb_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_ == null)
                cb_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_AddModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_));
            return cb_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_;
        }

        /// <summary>
        /// Also converts the Java string argument to a managed string; DoNotTransfer leaves the
        /// caller's local reference in place.
        /// </summary>
        private static void n_AddModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_modifier, IntPtr native_group)
        {
            var __this = Java.Lang.Object.GetObject<SwitchableModifierGroup>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var modifier = Java.Lang.Object.GetObject<IChartModifier>(native_modifier, JniHandleOwnership.DoNotTransfer);
            string group = JNIEnv.GetString(native_group, JniHandleOwnership.DoNotTransfer);
            __this.AddModifierWithGroup(modifier, group);
        }

        /// <summary>
        /// Uses the same dispatch as AddModifier, with the group name first converted to a Java
        /// string and passed as the second argument.
        /// </summary>
        [Register("addModifierWithGroup", "(Lcom/scichart/charting/modifiers/IChartModifier;Ljava/lang/String;)V", "GetAddModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_Handler")]
        public virtual unsafe void AddModifierWithGroup(IChartModifier modifier, string group)
        {
            const string signature = "(Lcom/scichart/charting/modifiers/IChartModifier;Ljava/lang/String;)V";
            if (id_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_ == IntPtr.Zero)
                id_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "addModifierWithGroup", signature);

            // The Java string is a local reference owned by this method. The finally block deletes
            // it after either call path, including the early return in the exact-type branch.
            IntPtr native_group = JNIEnv.NewString(group);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(modifier);
                __args[1] = new JValue(native_group);

                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_addModifierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Ljava_lang_String_, __args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "addModifierWithGroup", signature), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_group);
            }
        }

        /// <summary>
        /// Connector for onTwoFingerDoubleTap, created once and kept static like the other handler
        /// delegates.
        /// </summary>
        private static Delegate GetOnTwoFingerDoubleTapHandler()
        {
            if (cb_onTwoFingerDoubleTap == null)
                cb_onTwoFingerDoubleTap = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnTwoFingerDoubleTap));
            return cb_onTwoFingerDoubleTap;
        }

        /// <summary>
        /// Lets Java callers of the listener method reach a managed override of
        /// OnTwoFingerDoubleTap.
        /// </summary>
        private static void n_OnTwoFingerDoubleTap(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwitchableModifierGroup>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnTwoFingerDoubleTap();
        }

        /// <summary>
        /// Implements the two-finger double-tap listener by forwarding to Java; the method takes no
        /// arguments, so no JValue array is built.
        /// </summary>
        [Register("onTwoFingerDoubleTap", "()V", "GetOnTwoFingerDoubleTapHandler")]
        public virtual void OnTwoFingerDoubleTap()
        {
            if (id_onTwoFingerDoubleTap == IntPtr.Zero)
                id_onTwoFingerDoubleTap = JNIEnv.GetMethodID(class_ref, "onTwoFingerDoubleTap", "()V");

            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_onTwoFingerDoubleTap);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onTwoFingerDoubleTap", "()V"));
        }

        /// <summary>
        /// Connector for removeModifigierWithGroup; the delegate wraps the static n_ callback
        /// below.
        /// </summary>
        private static Delegate GetRemoveModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Handler()
        {
            if (cb_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_ == null)
                cb_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_RemoveModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_));
            return cb_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_;
        }

        /// <summary>
        /// Wraps the Java modifier without taking ownership, then dispatches through the virtual
        /// managed method.
        /// </summary>
        private static void n_RemoveModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_modifier)
        {
            var __this = Java.Lang.Object.GetObject<SwitchableModifierGroup>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var modifier = Java.Lang.Object.GetObject<IChartModifier>(native_modifier, JniHandleOwnership.DoNotTransfer);
            __this.RemoveModifigierWithGroup(modifier);
        }

        /// <summary>
        /// Follows the same dispatch rule as AddModifier: the exact type calls virtually, and
        /// subclasses call this class's Java implementation non-virtually to avoid calling
        /// themselves again.
        /// </summary>
        [Register("removeModifigierWithGroup", "(Lcom/scichart/charting/modifiers/IChartModifier;)V", "GetRemoveModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_Handler")]
        public virtual unsafe void RemoveModifigierWithGroup(IChartModifier modifier)
        {
            const string signature = "(Lcom/scichart/charting/modifiers/IChartModifier;)V";
            if (id_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_ == IntPtr.Zero)
                id_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_ = JNIEnv.GetMethodID(class_ref, "removeModifigierWithGroup", signature);

            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(modifier);

            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_removeModifigierWithGroup_Lcom_scichart_charting_modifiers_IChartModifier_, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "removeModifigierWithGroup", signature), __args);
        }

        /// <summary>
        /// Managed wrapper for the nested Java class that backs the Manager property. It keeps its
        /// own static class handle and ID cache, separate from the outer class's fields with the
        /// same names.
        /// </summary>
        [Register("com/scichart/charting/modifiers/SwitchableModifierGroup$GroupManager", DoNotGenerateAcw = true)]
        public class GroupManager : Java.Lang.Object
        {
            internal static IntPtr java_class_handle;
            private static IntPtr id_ctor;
            private static IntPtr id_checkGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_;
            private static Delegate cb_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_;
            private static IntPtr id_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_;
            private static Delegate cb_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_;
            private static IntPtr id_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_;
            private static Delegate cb_switchGroup;
            private static IntPtr id_switchGroup;

            /// <summary>
            /// The JNI name of a nested class joins the outer and inner names with a dollar sign.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/scichart/charting/modifiers/SwitchableModifierGroup$GroupManager", ref java_class_handle); }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(GroupManager); }
            }

            protected GroupManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Uses the same creation steps as the outer constructor: it returns early if a handle
            /// is already attached, creates from GetType() for subclasses, and otherwise uses the
            /// cached constructor ID.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public GroupManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                if (GetType() != typeof(GroupManager))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
            }

            /// <summary>
            /// CheckGroup has an empty connector and is not virtual, so no callback is registered
            /// for it and subclasses cannot override it. It always makes a virtual JNI call and
            /// returns the Java boolean directly.
            /// </summary>
            [Register("checkGroup", "(Lcom/scichart/charting/modifiers/IChartModifierCore;)Z", "")]
            public unsafe bool CheckGroup(IChartModifierCore modifier)
            {
                if (id_checkGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ == IntPtr.Zero)
                    id_checkGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ = JNIEnv.GetMethodID(class_ref, "checkGroup", "(Lcom/scichart/charting/modifiers/IChartModifierCore;)Z");

                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(modifier);
                return JNIEnv.CallBooleanMethod(Handle, id_checkGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_, __args);
            }

            /// <summary>
            /// Connector for deregisterModifierInGroup; the delegate is created once and kept
            /// static.
            /// </summary>
            private static Delegate GetDeregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Handler()
            {
                if (cb_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ == null)
                    cb_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_DeregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_));
                return cb_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_;
            }

            /// <summary>
            /// Resolves the manager and modifier wrappers without taking ownership, then calls the
            /// virtual managed method.
            /// </summary>
            private static void n_DeregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_(IntPtr jnienv, IntPtr native__this, IntPtr native_modifier)
            {
                var __this = Java.Lang.Object.GetObject<GroupManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var modifier = Java.Lang.Object.GetObject<IChartModifierCore>(native_modifier, JniHandleOwnership.DoNotTransfer);
                __this.DeregisterModifierInGroup(modifier);
            }

            /// <summary>
            /// Uses the same exact-type versus subclass dispatch as the outer class's methods, with
            /// one JValue for the modifier.
            /// </summary>
            [Register("deregisterModifierInGroup", "(Lcom/scichart/charting/modifiers/IChartModifierCore;)V", "GetDeregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Handler")]
            public virtual unsafe void DeregisterModifierInGroup(IChartModifierCore modifier)
            {
                const string signature = "(Lcom/scichart/charting/modifiers/IChartModifierCore;)V";
                if (id_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ == IntPtr.Zero)
                    id_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_ = JNIEnv.GetMethodID(class_ref, "deregisterModifierInGroup", signature);

                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(modifier);

                if (GetType() == ThresholdType)
                {
                    JNIEnv.CallVoidMethod(Handle, id_deregisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_, __args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "deregisterModifierInGroup", signature), __args);
            }

            /// <summary>
            /// Connector for registerModifierInGroup; it wraps a four-argument callback because the
            /// group name is passed as well.
            /// </summary>
            private static Delegate GetRegisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_Handler()
            {
                if (cb_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_ == null)
                    cb_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_RegisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_));
                return cb_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the Java group string to a managed string before calling the virtual
            /// method; the caller keeps ownership of its reference.
            /// </summary>
            private static void n_RegisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_modifier, IntPtr native_group)
            {
                var __this = Java.Lang.Object.GetObject<GroupManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var modifier = Java.Lang.Object.GetObject<IChartModifierCore>(native_modifier, JniHandleOwnership.DoNotTransfer);
                string group = JNIEnv.GetString(native_group, JniHandleOwnership.DoNotTransfer);
                __this.RegisterModifierInGroup(modifier, group);
            }

            /// <summary>
            /// The group string lifetime matches AddModifierWithGroup: it is created before the
            /// call and deleted in the finally block on both paths.
            /// </summary>
            [Register("registerModifierInGroup", "(Lcom/scichart/charting/modifiers/IChartModifierCore;Ljava/lang/String;)V", "GetRegisterModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_Handler")]
            public virtual unsafe void RegisterModifierInGroup(IChartModifierCore modifier, string group)
            {
                const string signature = "(Lcom/scichart/charting/modifiers/IChartModifierCore;Ljava/lang/String;)V";
                if (id_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_ == IntPtr.Zero)
                    id_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "registerModifierInGroup", signature);

                IntPtr native_group = JNIEnv.NewString(group);
                try
                {
                    JValue* __args = stackalloc JValue[2];
                    __args[0] = new JValue(modifier);
                    __args[1] = new JValue(native_group);

                    if (GetType() == ThresholdType)
                    {
                        JNIEnv.CallVoidMethod(Handle, id_registerModifierInGroup_Lcom_scichart_charting_modifiers_IChartModifierCore_Ljava_lang_String_, __args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "registerModifierInGroup", signature), __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_group);
                }
            }

            /// <summary>
            /// Uses Func rather than Action because switchGroup returns a value to Java.
            /// </summary>
            private static Delegate GetSwitchGroupHandler()
            {
                if (cb_switchGroup == null)
                    cb_switchGroup = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_SwitchGroup));
                return cb_switchGroup;
            }

            /// <summary>
            /// The managed string from SwitchGroup is turned into a new Java string reference and
            /// returned as the method result to the Java caller.
            /// </summary>
            private static IntPtr n_SwitchGroup(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<GroupManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(__this.SwitchGroup());
            }

            /// <summary>
            /// Returns the group name produced by the Java switchGroup, copied into a managed
            /// string.
            /// </summary>
            [Register("switchGroup", "()Ljava/lang/String;", "GetSwitchGroupHandler")]
            public virtual string SwitchGroup()
            {
                if (id_switchGroup == IntPtr.Zero)
                    id_switchGroup = JNIEnv.GetMethodID(class_ref, "switchGroup", "()Ljava/lang/String;");

                IntPtr result;
                // Makes the same exact-type versus subclass choice as the void methods, but
                // through the object-returning JNI calls.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_switchGroup);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "switchGroup", "()Ljava/lang/String;"));
                // TransferLocalRef makes GetString release the returned local reference after
                // copying its characters into the managed string.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
