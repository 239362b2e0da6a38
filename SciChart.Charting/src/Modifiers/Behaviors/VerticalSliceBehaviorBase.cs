/*
 * Exposes a Java slice-tooltip behavior and its two nested layout types to managed code through
 * JNI. Each member looks up its Java field or method ID on first use, caches it in a static field,
 * and then reads, writes or calls it on the Java object behind Handle. Each overridable method
 * comes in a set of three: a static getter that creates and caches a delegate, a static n_
 * callback that turns JNI handles into managed wrappers, and the virtual member. When Java calls
 * the method, the callback runs the virtual member, so a managed override takes effect. The
 * virtual member calls back into Java, choosing virtual or nonvirtual dispatch by comparing
 * GetType() with ThresholdType.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using Java.Util;
using SciChart.Charting.Visuals.Layout;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core;
using SciChart.Core.Common;
using SciChart.Core.Observable;
using Color = Android.Graphics.Color;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace SciChart.Charting.Modifiers.Behaviors
{
    /// <summary>
    /// The Register name ties this abstract type to its Java class, so Java instances of that class
    /// come back as this wrapper. DoNotGenerateAcw stops the build from emitting a Java wrapper
    /// class for it, because the Java class already exists.
    /// </summary>
    [Register("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T extends com.scichart.charting.modifiers.IChartModifier" })]
    public abstract class VerticalSliceBehaviorBase : TooltipBehaviorBase, IFunc1
    {
        // Caches the JNI field ID of the Java "slices" field. Zero means it has not been looked up
        // yet. The getter and the setter share it, so whichever runs first pays for the lookup.
        static IntPtr slices_jfieldId;
        // Holds the Java class reference that FindClass fills in on the first read of class_ref.
        // Later reads reuse it instead of searching by name again.
        internal static IntPtr java_class_handle;
        // Cached ID of the Java constructor taking a Class. The constructor only uses it when the
        // instance is exactly this base type.
        static IntPtr id_ctor_Ljava_lang_Class_;
        // Cached delegate for the Java-to-managed callback. Keeping it in a static field returns
        // the same delegate on every request and keeps it reachable, so it is not collected while
        // Java can still call it.
        static global::System.Delegate cb_createSliceLayout_Landroid_content_Context_;
        // Cached method ID for calling the Java method from managed code. Like the other ID
        // fields, it starts at zero and is filled in on first use.
        static IntPtr id_createSliceLayout_Landroid_content_Context_;
        static global::System.Delegate cb_onObservableSeriesDrasticallyChanged;
        static IntPtr id_onObservableSeriesDrasticallyChanged;
        static global::System.Delegate cb_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_;
        static IntPtr id_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_;
        static global::System.Delegate cb_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF;
        static IntPtr id_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF;

        /// <summary>
        /// Gets or sets the collection of slices
        /// </summary>
        [Register("slices")]
        public ObservableCollection Slices
        {
            // GetObjectField returns a new local reference. TransferLocalRef hands that reference
            // to the returned wrapper, which releases it, so the getter does not leak one
            // reference per read.
            get
            {
                // Two threads may both find the ID unset and look it up, but JNI gives them the
                // same field ID, so the race is harmless.
                if (slices_jfieldId == IntPtr.Zero)
                    slices_jfieldId = JNIEnv.GetFieldID(class_ref, "slices", "Lcom/scichart/core/observable/ObservableCollection;");
                return global::Java.Lang.Object.GetObject<ObservableCollection>(JNIEnv.GetObjectField(Handle, slices_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                if (slices_jfieldId == IntPtr.Zero)
                    slices_jfieldId = JNIEnv.GetFieldID(class_ref, "slices", "Lcom/scichart/core/observable/ObservableCollection;");
                // Makes a local JNI reference to the managed value's Java object so it can be
                // passed to SetField.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try {
                    // The Java field now holds its own reference, so deleting the local one
                    // afterwards does not clear the field.
                    JNIEnv.SetField(Handle, slices_jfieldId, native_value);
                } finally {
                    // Runs even if SetField throws. Without it the local reference would leak, and
                    // JNI allows only a limited number of local references per frame.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            // FindClass takes java_class_handle by ref. The first call stores the class there and
            // later calls return it without a name lookup.
            get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase", ref java_class_handle); }
        }

        // The Java class used for nonvirtual calls when the instance belongs to a managed
        // subclass.
        protected override IntPtr ThresholdClass
        {
            // For this type it is the Java class of this behavior, so nonvirtual calls from a
            // managed subclass land on this class's Java implementation.
            get { return class_ref; }
        }

        // Each virtual member compares this with GetType() to decide how to dispatch into Java.
        protected override global::System.Type ThresholdType
        {
            get { return typeof(VerticalSliceBehaviorBase); }
        }

        // Wraps a Java object that already exists. transfer tells the base class whether this
        // wrapper now owns the given reference or must leave it alone.
        protected VerticalSliceBehaviorBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Maps this constructor to the Java constructor that takes a Class.
        [Register(".ctor", "(Ljava/lang/Class;)V", "")]
        protected unsafe VerticalSliceBehaviorBase(global::Java.Lang.Class modifierType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this instance, so creating
            // a second one would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on the stack and only for this call. One slot matches the
            // single Class parameter of the constructor.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // JValue carries the JNI handle of modifierType, not a copy of the class.
            __args[0] = new JValue(modifierType);
            // Taken for managed subclasses. For example, new MyBehavior(cls) has GetType() ==
            // MyBehavior, not this base type, so the Java instance is created from the class
            // registered for MyBehavior. That lets Java calls to its overrides reach the managed
            // code.
            if (GetType() != typeof(VerticalSliceBehaviorBase)) {
                // Creation happens in two steps. StartCreateInstance allocates the object and
                // SetHandle binds it before FinishCreateInstance runs the Java constructor. Any
                // call the Java constructor makes back into managed code therefore finds this
                // instance.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", __args);
                return;
            }

            // Reached only when the instance is exactly this base type, so the cached constructor
            // ID of this class is the right one to use.
            if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Class;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
        }

        // The Register attribute on OnObservableSeriesDrasticallyChanged names this getter. The
        // runtime calls it when binding the Java method to managed code.
        // JNINativeWrapper.CreateDelegate wraps the callback so managed exceptions are passed to
        // the runtime instead of unwinding through JNI frames.
        static global::System.Delegate GetOnObservableSeriesDrasticallyChangedHandler()
        {
            if (cb_onObservableSeriesDrasticallyChanged == null)
                cb_onObservableSeriesDrasticallyChanged = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr>) n_OnObservableSeriesDrasticallyChanged);
            return cb_onObservableSeriesDrasticallyChanged;
        }

        // Entry point when Java calls the method. DoNotTransfer is used because the JNI frame, not
        // the wrapper, owns the this reference.
        static void n_OnObservableSeriesDrasticallyChanged(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Virtual call, so a managed override runs if one exists.
            __this.OnObservableSeriesDrasticallyChanged();
        }

        /// <summary>
        /// Method is called when data of the common visible series is changed
        /// </summary>
        [Android.Runtime.Register("onObservableSeriesDrasticallyChanged", "()V", "GetOnObservableSeriesDrasticallyChangedHandler")]
        protected override void OnObservableSeriesDrasticallyChanged()
        {
            // Looks up the method ID once and caches it for the exact-type path.
            if (id_onObservableSeriesDrasticallyChanged == IntPtr.Zero)
                id_onObservableSeriesDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onObservableSeriesDrasticallyChanged", "()V");
            // If the instance is exactly this type, a normal virtual Java call is made. Otherwise
            // the instance is a managed subclass, and the Java base implementation is called
            // nonvirtually. A virtual call there would go back through
            // n_OnObservableSeriesDrasticallyChanged into the subclass override, which recurses if
            // that override calls base. The subclass path looks up its method ID on every call.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onObservableSeriesDrasticallyChanged);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onObservableSeriesDrasticallyChanged", "()V"));
        }

        // Same delegate caching as the other handler getters, but typed as a Func because the Java
        // method returns an object handle.
        static global::System.Delegate GetCreateSliceLayout_Landroid_content_Context_Handler()
        {
            if (cb_createSliceLayout_Landroid_content_Context_ == null)
                cb_createSliceLayout_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateSliceLayout_Landroid_content_Context_);
            return cb_createSliceLayout_Landroid_content_Context_;
        }

        // Java calls this to obtain a slice layout. Both incoming references are borrowed from the
        // JNI frame and not owned.
        static IntPtr n_CreateSliceLayout_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the created layout's Java object. Java receives it
            // as the method's result and frees it with the calling frame.
            return JNIEnv.ToLocalJniHandle(__this.CreateSliceLayout(context));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='VerticalSliceBehaviorBase']/method[@name='createSliceLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register("createSliceLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;", "GetCreateSliceLayout_Landroid_content_Context_Handler")]
        protected virtual unsafe global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout CreateSliceLayout(global::Android.Content.Context context)
        {
            // Caches the method ID for the exact-type path.
            if (id_createSliceLayout_Landroid_content_Context_ == IntPtr.Zero)
                id_createSliceLayout_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "createSliceLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;");
            // One argument slot, matching the single Context parameter in the method signature.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new JValue(context);
            global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout __rsval;
                // Both branches wrap the returned local reference with TransferLocalRef, so the
                // returned SliceLayout owns and releases it. The branch is chosen by the same
                // exact-type test as in OnObservableSeriesDrasticallyChanged.
                if (GetType() == ThresholdType)
                    __rsval = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout>(JNIEnv.CallObjectMethod(Handle, id_createSliceLayout_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __rsval = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "createSliceLayout", "(Landroid/content/Context;)Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;"), __args), JniHandleOwnership.TransferLocalRef);
            // Holds whatever Java returned, including null if the Java method returned null.
            return __rsval;
        }

        // Supplies the cached delegate that binds Java's removeSliceFromLayout to the managed
        // callback below.
        static global::System.Delegate GetRemoveSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_Handler()
        {
            if (cb_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_ == null)
                cb_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_ = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_);
            return cb_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_;
        }

        // Callback Java uses for slice removal. It wraps the behavior, the slice and the layout
        // without taking ownership of any of their references.
        static void n_RemoveSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_(IntPtr jnienv, IntPtr native__this, IntPtr native_slice, IntPtr native_sliceLayout)
        {
            var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var slice = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.Slice>(native_slice, JniHandleOwnership.DoNotTransfer);
            var sliceLayout = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout>(native_sliceLayout, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed override, if one exists, with both arguments in Java's
            // order.
            __this.RemoveSliceFromLayout(slice, sliceLayout);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='VerticalSliceBehaviorBase']/method[@name='removeSliceFromLayout' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.modifiers.behaviors.Slice'] and parameter[2][@type='com.scichart.charting.modifiers.behaviors.VerticalSliceBehaviorBase.SliceLayout']]"
        [Register("removeSliceFromLayout", "(Lcom/scichart/charting/modifiers/behaviors/Slice;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;)V", "GetRemoveSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_Handler")]
        protected virtual unsafe void RemoveSliceFromLayout(global::SciChart.Charting.Modifiers.Behaviors.Slice slice, global::SciChart.Charting.Modifiers.Behaviors.VerticalSliceBehaviorBase.SliceLayout sliceLayout)
        {
            // Caches the method ID for the exact-type path.
            if (id_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_ == IntPtr.Zero)
                id_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_ = JNIEnv.GetMethodID(class_ref, "removeSliceFromLayout", "(Lcom/scichart/charting/modifiers/behaviors/Slice;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;)V");
            // Two slots, filled in the same order as the signature: the slice first, then the
            // layout.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
            __args[0] = new JValue(slice);
            __args[1] = new JValue(sliceLayout);
            // As elsewhere, a managed subclass gets a nonvirtual call to the Java base
            // implementation, which avoids recursing into its own override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_removeSliceFromLayout_Lcom_scichart_charting_modifiers_behaviors_Slice_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_SliceLayout_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "removeSliceFromLayout", "(Lcom/scichart/charting/modifiers/behaviors/Slice;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout;)V"), __args);
        }

        // Supplies the cached delegate for tryUpdateSliceTooltips. Its Action type carries the two
        // float coordinates after the slice handle.
        static global::System.Delegate GetTryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FFHandler()
        {
            if (cb_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF == null)
                cb_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr, IntPtr, float, float>) n_TryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF);
            return cb_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF;
        }

        // Callback for tooltip updates. x and y arrive as plain floats and need no conversion.
        static void n_TryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF(IntPtr jnienv, IntPtr native__this, IntPtr native_slice, float x, float y)
        {
            var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var slice = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Behaviors.Slice>(native_slice, JniHandleOwnership.DoNotTransfer);
            // Forwards the slice and its coordinates to the virtual member.
            __this.TryUpdateSliceTooltips(slice, x, y);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='VerticalSliceBehaviorBase']/method[@name='tryUpdateSliceTooltips' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.modifiers.behaviors.Slice'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
        [Register("tryUpdateSliceTooltips", "(Lcom/scichart/charting/modifiers/behaviors/Slice;FF)V", "GetTryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FFHandler")]
        protected virtual unsafe void TryUpdateSliceTooltips(global::SciChart.Charting.Modifiers.Behaviors.Slice slice, float x, float y)
        {
            // Caches the method ID for the exact-type path.
            if (id_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF == IntPtr.Zero)
                id_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF = JNIEnv.GetMethodID(class_ref, "tryUpdateSliceTooltips", "(Lcom/scichart/charting/modifiers/behaviors/Slice;FF)V");
            // Three slots in signature order. A call with (slice, 120.5f, 40f) fills slot 0 with
            // the slice handle, slot 1 with 120.5f and slot 2 with 40f, which matches the "FF"
            // float parameters in the descriptor.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[3];
            __args[0] = new JValue(slice);
            __args[1] = new JValue(x);
            __args[2] = new JValue(y);
            // Same exact-type test that the other virtual members use.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_tryUpdateSliceTooltips_Lcom_scichart_charting_modifiers_behaviors_Slice_FF, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "tryUpdateSliceTooltips", "(Lcom/scichart/charting/modifiers/behaviors/Slice;FF)V"), __args);
        }

        /// <summary>
        /// Represents Slice Layout containing Slice views
        /// <para>
        /// <para>added in version 3.0 </para>
        /// </para>
        /// </summary>
        /// <since version="Added in version 3.0" />
        [Register("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout", DoNotGenerateAcw = true)]
        public class SliceLayout : CanvasViewContainer
        {
            /// <summary>
            /// Caches the field ID of the layout's "sliceBehavior" field, which points back to the
            /// behavior that owns the layout.
            /// </summary>
            static IntPtr sliceBehavior_jfieldId;
            /// <summary>
            /// The new modifier hides the class handle inherited from the base class. Each nested
            /// type therefore caches its own Java class instead of overwriting its parent's.
            /// </summary>
            internal static new IntPtr java_class_handle;
            /// <summary>
            /// Constructor ID, used only when the instance is exactly SliceLayout.
            /// </summary>
            static IntPtr id_ctor_Landroid_content_Context_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_;
            /// <summary>
            /// Cached delegate and method ID for the horizontal placement callback.
            /// </summary>
            static global::System.Delegate cb_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;
            static IntPtr id_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;
            /// <summary>
            /// Cached delegate and method ID for the vertical placement callback.
            /// </summary>
            static global::System.Delegate cb_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;
            static IntPtr id_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;

            /// <summary>
            /// A reference to general vertical <see cref="VerticalSliceBehaviorBase" />
            /// </summary>
            [Register("sliceBehavior")]
            protected VerticalSliceBehaviorBase SliceBehavior
            {
                // Reads the back reference to the behavior. The local reference from
                // GetObjectField is handed to the returned wrapper.
                get
                {
                    // Resolved against SliceLayout's own class_ref, where the field is declared.
                    if (sliceBehavior_jfieldId == IntPtr.Zero)
                        sliceBehavior_jfieldId = JNIEnv.GetFieldID(class_ref, "sliceBehavior", "Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;");
                    return global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase>(JNIEnv.GetObjectField(Handle, sliceBehavior_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (sliceBehavior_jfieldId == IntPtr.Zero)
                        sliceBehavior_jfieldId = JNIEnv.GetFieldID(class_ref, "sliceBehavior", "Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;");
                    // Makes a temporary local reference so the field can be set. The finally block
                    // below deletes it.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try {
                        JNIEnv.SetField(Handle, sliceBehavior_jfieldId, native_value);
                    } finally {
                        // The Java field keeps its own reference, so deleting this local one frees
                        // only the temporary handle.
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            /// <summary>
            /// Hides the base class_ref so the lookup uses the nested Java class name, which
            /// contains "$".
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayout", ref java_class_handle); }
            }

            /// <summary>
            /// Nonvirtual calls from managed subclasses of SliceLayout target this nested Java
            /// class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() to choose virtual or nonvirtual dispatch in the placement
            /// methods.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(VerticalSliceBehaviorBase.SliceLayout); }
            }

            /// <summary>
            /// Wraps an existing Java layout object. transfer says whether the wrapper owns the
            /// reference.
            /// </summary>
            protected SliceLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps this constructor to the Java constructor taking a Context and the owning
            /// behavior.
            /// </summary>
            [Register(".ctor", "(Landroid/content/Context;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;)V", "")]
            public unsafe SliceLayout(global::Android.Content.Context context, VerticalSliceBehaviorBase sliceBehavior) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips construction when a Java object is already bound to this wrapper.
                if (Handle != IntPtr.Zero)
                    return;

                // Two slots, in signature order: the context first, then the behavior.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[2];
                __args[0] = new JValue(context);
                __args[1] = new JValue(sliceBehavior);
                // A managed subclass of SliceLayout gets a Java instance of its own registered
                // class. This makes the overridden placement methods reachable from Java.
                if (GetType() != typeof(VerticalSliceBehaviorBase.SliceLayout)) {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;)V", __args);
                    return;
                }

                // Only the exact SliceLayout type reaches this point, so the cached constructor ID
                // is used.
                if (id_ctor_Landroid_content_Context_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase;)V");
                // Allocates and binds the handle first, then runs the Java constructor, so
                // callbacks made during construction find this wrapper.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_scichart_charting_modifiers_behaviors_VerticalSliceBehaviorBase_, __args);
            }

            /// <summary>
            /// Delegate getter that binds Java's placeViewsHorizontally to the managed callback.
            /// The result is cached so the same delegate stays alive.
            /// </summary>
            static global::System.Delegate GetPlaceViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_IHandler()
            {
                if (cb_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I == null)
                    cb_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_PlaceViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I);
                return cb_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;
            }

            /// <summary>
            /// Java calls this to lay out views side by side. viewCount arrives as a plain int.
            /// </summary>
            static void n_PlaceViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I(IntPtr jnienv, IntPtr native__this, IntPtr native_viewIndices, IntPtr native_viewRects, int viewCount)
            {
                var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase.SliceLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var viewIndices = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues>(native_viewIndices, JniHandleOwnership.DoNotTransfer);
                // JavaList.FromJniHandle gives a managed IList view over the Java list of
                // rectangles without taking ownership of the handle.
                var viewRects = global::Android.Runtime.JavaList<global::Android.Graphics.Rect>.FromJniHandle(native_viewRects, JniHandleOwnership.DoNotTransfer);
                // Runs the managed override, if one exists, with the indices, rectangles and count
                // unchanged.
                __this.PlaceViewsHorizontally(viewIndices, viewRects, viewCount);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='VerticalSliceBehaviorBase.SliceLayout']/method[@name='placeViewsHorizontally' and count(parameter)=3 and parameter[1][@type='com.scichart.core.model.IntegerValues'] and parameter[2][@type='java.util.List&lt;android.graphics.Rect&gt;'] and parameter[3][@type='int']]"
            [Register("placeViewsHorizontally", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V", "GetPlaceViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_IHandler")]
            protected virtual unsafe void PlaceViewsHorizontally(global::SciChart.Core.Model.IntegerValues viewIndices, global::System.Collections.Generic.IList<global::Android.Graphics.Rect> viewRects, int viewCount)
            {
                // Caches the method ID for the exact-type path.
                if (id_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I == IntPtr.Zero)
                    id_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I = JNIEnv.GetMethodID(class_ref, "placeViewsHorizontally", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V");
                // Converts the managed list into a Java list reference, so an IList that is not
                // backed by Java can still be passed. The local reference is deleted in the
                // finally block.
                IntPtr native_viewRects = global::Android.Runtime.JavaList<global::Android.Graphics.Rect>.ToLocalJniHandle(viewRects);
                try {
                    global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[3];
                    // viewIndices is already a Java peer, so its handle goes into the slot
                    // directly without conversion.
                    __args[0] = new JValue(viewIndices);
                    __args[1] = new JValue(native_viewRects);
                    __args[2] = new JValue(viewCount);
                    // Exact type gets a virtual call. A managed subclass gets a nonvirtual call to
                    // the Java base implementation.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_placeViewsHorizontally_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "placeViewsHorizontally", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V"), __args);
                } finally {
                    // Frees the list reference whether or not the Java call throws.
                    JNIEnv.DeleteLocalRef(native_viewRects);
                }
            }

            /// <summary>
            /// Delegate getter that binds Java's placeViewsVertically to the managed callback
            /// below.
            /// </summary>
            static global::System.Delegate GetPlaceViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_IHandler()
            {
                if (cb_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I == null)
                    cb_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_PlaceViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I);
                return cb_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I;
            }

            /// <summary>
            /// Java calls this to lay out views stacked vertically. The references are borrowed and
            /// viewCount arrives as an int.
            /// </summary>
            static void n_PlaceViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I(IntPtr jnienv, IntPtr native__this, IntPtr native_viewIndices, IntPtr native_viewRects, int viewCount)
            {
                var __this = global::Java.Lang.Object.GetObject<VerticalSliceBehaviorBase.SliceLayout>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var viewIndices = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues>(native_viewIndices, JniHandleOwnership.DoNotTransfer);
                // Wraps the Java rectangle list as a managed IList without taking its reference.
                var viewRects = global::Android.Runtime.JavaList<global::Android.Graphics.Rect>.FromJniHandle(native_viewRects, JniHandleOwnership.DoNotTransfer);
                __this.PlaceViewsVertically(viewIndices, viewRects, viewCount);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers.behaviors']/class[@name='VerticalSliceBehaviorBase.SliceLayout']/method[@name='placeViewsVertically' and count(parameter)=3 and parameter[1][@type='com.scichart.core.model.IntegerValues'] and parameter[2][@type='java.util.List&lt;android.graphics.Rect&gt;'] and parameter[3][@type='int']]"
            [Register("placeViewsVertically", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V", "GetPlaceViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_IHandler")]
            protected virtual unsafe void PlaceViewsVertically(global::SciChart.Core.Model.IntegerValues viewIndices, global::System.Collections.Generic.IList<global::Android.Graphics.Rect> viewRects, int viewCount)
            {
                // Caches the method ID for the exact-type path.
                if (id_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I == IntPtr.Zero)
                    id_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I = JNIEnv.GetMethodID(class_ref, "placeViewsVertically", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V");
                // Converts viewRects to a Java list handle, using the same ownership rule as the
                // horizontal method.
                IntPtr native_viewRects = global::Android.Runtime.JavaList<global::Android.Graphics.Rect>.ToLocalJniHandle(viewRects);
                try {
                    // Three slots in signature order: indices, rectangle list, then count.
                    global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[3];
                    __args[0] = new JValue(viewIndices);
                    __args[1] = new JValue(native_viewRects);
                    __args[2] = new JValue(viewCount);
                    // Chooses virtual or nonvirtual dispatch by the exact-type test.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_placeViewsVertically_Lcom_scichart_core_model_IntegerValues_Ljava_util_List_I, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "placeViewsVertically", "(Lcom/scichart/core/model/IntegerValues;Ljava/util/List;I)V"), __args);
                } finally {
                    // Releases the temporary list reference on both the success and the failure
                    // path.
                    JNIEnv.DeleteLocalRef(native_viewRects);
                }
            }
        }

        /// <summary>
        /// Represents slice's layout params
        /// <para>
        /// <para>added in version 3.0 </para>
        /// </para>
        /// </summary>
        /// <since version="Added in version 3.0" />
        [Register("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayoutParams", DoNotGenerateAcw = true)]
        public class SliceLayoutParams : global::SciChart.Charting.Visuals.Layout.CanvasLayout.LayoutParams
        {
            /// <summary>
            /// Hides the inherited class handle so this nested type caches its own Java class.
            /// </summary>
            internal static new IntPtr java_class_handle;

            /// <summary>
            /// Looks up the nested layout-params Java class by its "$" name, once.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/VerticalSliceBehaviorBase$SliceLayoutParams", ref java_class_handle); }
            }

            /// <summary>
            /// The Java class used when a managed subclass needs nonvirtual dispatch.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() by the base class's dispatch logic.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(VerticalSliceBehaviorBase.SliceLayoutParams); }
            }

            /// <summary>
            /// The one constructor wraps an existing Java object. Managed code therefore gets
            /// instances of this type from Java rather than creating them itself.
            /// </summary>
            protected SliceLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
