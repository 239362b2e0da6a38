/*
 * Lets C# code drive a Java annotation object through JNI. Each method looks up its Java method ID
 * once, caches it in a static field, and then calls the method on the object behind Handle.
 * Arguments go in a stack-allocated JValue array sized to the Java signature. Object results come
 * back as managed wrappers that take over the returned local reference. The static handles are
 * shared by every instance, so the first call of a method anywhere pays for its lookup.
 * FromCoordinate is the exception: it can be overridden from C#, so it must choose between a
 * virtual and a non-virtual Java call.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Annotations
{
    // What AnnotationBase.cs and AnnotationBase.2.cs use and neither holds: the cached Java
    // class, field, method and callback handles their members read and fill, and the
    // ISuspendable, IAxesChangeListener and IInvalidatableElement members that the class declares it implements, and
    // fromCoordinate, whose Java callback AnnotationBase.2.cs registers.
    public abstract partial class AnnotationBase
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method named in the field. The
        /// suffix spells the JNI parameter types, so overloads of one method would get separate
        /// fields.
        /// </summary>
        static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        static Delegate cb_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        static Delegate cb_decrementSuspend;
        static Delegate cb_detach;
        static Delegate cb_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        static Delegate cb_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_;
        static Delegate cb_getXAxis;
        static Delegate cb_getYAxis;
        static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        static IntPtr id_attachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        /// <summary>
        /// Constructor IDs for the four Android view constructor shapes: Context, Context with
        /// AttributeSet, and those with one or two extra int arguments.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II;
        static IntPtr id_decrementSuspend;
        static IntPtr id_detach;
        static IntPtr id_detachAdorners_Lcom_scichart_charting_visuals_annotations_IAdornerLayer_;
        static IntPtr id_getAdornerLayer;
        static IntPtr id_getAnnotationSelectionDrawable;
        static IntPtr id_getAnnotationSurface;
        static IntPtr id_getCoordinateMode;
        static IntPtr id_getDragDirections;
        static IntPtr id_getIsSuspended;
        static IntPtr id_getParentSurface;
        static IntPtr id_getResizeDirections;
        static IntPtr id_getResizingGrip;
        static IntPtr id_getServices;
        static IntPtr id_getSurface;
        static IntPtr id_getUpdateSuspenderCount;
        static IntPtr id_getX1;
        static IntPtr id_getX2;
        static IntPtr id_getXAxis;
        static IntPtr id_getXAxisId;
        static IntPtr id_getY1;
        static IntPtr id_getY2;
        static IntPtr id_getYAxis;
        static IntPtr id_getYAxisId;
        static IntPtr id_getZIndex;
        static IntPtr id_isAttached;
        static IntPtr id_isEditable;
        static IntPtr id_isHidden;
        static IntPtr id_isSelected;
        static IntPtr id_setAnnotationSelectionDrawable_Lcom_scichart_charting_visuals_annotations_IAnnotationSelectionDrawable_;
        static IntPtr id_setAnnotationSurface_Lcom_scichart_charting_visuals_annotations_AnnotationSurfaceEnum_;
        static IntPtr id_setCoordinateMode_Lcom_scichart_charting_visuals_annotations_AnnotationCoordinateMode_;
        static IntPtr id_setDragDirections_Lcom_scichart_charting_Direction2D_;
        static IntPtr id_setIsEditable_Z;
        static IntPtr id_setIsHidden_Z;
        static IntPtr id_setResizeDirections_Lcom_scichart_charting_Direction2D_;
        static IntPtr id_setResizingGrip_Lcom_scichart_charting_visuals_annotations_IResizingGrip_;
        static IntPtr id_setSelected_Z;
        static IntPtr id_setX1_Ljava_lang_Comparable_;
        static IntPtr id_setX2_Ljava_lang_Comparable_;
        static IntPtr id_setXAxisId_Ljava_lang_String_;
        static IntPtr id_setY1_Ljava_lang_Comparable_;
        static IntPtr id_setY2_Ljava_lang_Comparable_;
        static IntPtr id_setYAxisId_Ljava_lang_String_;
        static IntPtr id_setZIndex_I;
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI field IDs, one per Java field named by the prefix, kept like the method IDs so each
        /// is resolved once.
        /// </summary>
        static IntPtr x1Property_jfieldId;
        static IntPtr x2Property_jfieldId;
        static IntPtr xAxisIdProperty_jfieldId;
        static IntPtr y1Property_jfieldId;
        static IntPtr y2Property_jfieldId;
        static IntPtr yAxisIdProperty_jfieldId;
        static IntPtr zIndexProperty_jfieldId;

        static IntPtr id_suspendUpdates;
        [Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
        public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates ()
        {
            // Lazy lookup: the ID is fetched on the first call and then reused by every later call
            // on any instance, as a JNI method ID stays valid while its class is loaded.
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            // CallObjectMethod yields a JNI local reference. TransferLocalRef gives ownership of
            // it to GetObject, so the reference is neither leaked nor released twice by the
            // caller.
            return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
        }

        static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        [Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "")]
        public unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
        {
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            // One JValue per Java parameter, allocated on the stack for the length of this call
            // only, which is why the method is marked unsafe.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (suspender);
            // Hands the suspender, such as the one SuspendUpdates returned, back to the Java
            // object. The void result means nothing comes back to wrap.
            JNIEnv.CallVoidMethod (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
        }

        static IntPtr id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        [Register ("onXAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
        public unsafe void OnXAxesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args)
        {
            if (id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onXAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (args);
            JNIEnv.CallVoidMethod (Handle, id_onXAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
        }

        /// <summary>
        /// The axes callbacks come in pairs. The CollectionChanged ones forward the change
        /// arguments, and the DrasticallyChanged ones take none and only forward the call.
        /// </summary>
        static IntPtr id_onXAxesDrasticallyChanged;
        [Register ("onXAxesDrasticallyChanged", "()V", "")]
        public void OnXAxesDrasticallyChanged ()
        {
            if (id_onXAxesDrasticallyChanged == IntPtr.Zero)
                id_onXAxesDrasticallyChanged = JNIEnv.GetMethodID (class_ref, "onXAxesDrasticallyChanged", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onXAxesDrasticallyChanged);
        }

        static IntPtr id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        [Register ("onYAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
        public unsafe void OnYAxesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args)
        {
            if (id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onYAxesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (args);
            JNIEnv.CallVoidMethod (Handle, id_onYAxesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
        }

        static IntPtr id_onYAxesDrasticallyChanged;
        [Register ("onYAxesDrasticallyChanged", "()V", "")]
        public void OnYAxesDrasticallyChanged ()
        {
            if (id_onYAxesDrasticallyChanged == IntPtr.Zero)
                id_onYAxesDrasticallyChanged = JNIEnv.GetMethodID (class_ref, "onYAxesDrasticallyChanged", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onYAxesDrasticallyChanged);
        }
        static IntPtr id_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_;
        /// <summary>
        /// The third Register argument names the handler that lets Java reach a C# override of this
        /// method. The other methods here leave it empty because they are not virtual.
        /// </summary>
        [Register ("fromCoordinate", "(FLcom/scichart/charting/visuals/axes/IAxis;)Ljava/lang/Comparable;", "GetFromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_Handler")]
        protected virtual unsafe global::Java.Lang.IComparable FromCoordinate (float coord, global::SciChart.Charting.Visuals.Axes.IAxis axis)
        {
            // Kept as a constant because both branches below need the same signature: a float and
            // an IAxis in, a Comparable out.
            const string __id = "(FLcom/scichart/charting/visuals/axes/IAxis;)Ljava/lang/Comparable;";
            if (id_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero)
                id_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (class_ref, "fromCoordinate", __id);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (coord);
            __args [1] = new JValue (axis);
            // When the object is exactly this type, no C# override exists, so an ordinary virtual
            // Java call is made and Java's own dispatch picks the implementation.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod (Handle, id_fromCoordinate_FLcom_scichart_charting_visuals_axes_IAxis_, __args), JniHandleOwnership.TransferLocalRef);
            // For a C# subclass, the Java object's fromCoordinate is that subclass's override,
            // which may call this base method. A virtual call would land back in the override and
            // recurse without end, so the base implementation on ThresholdClass is called
            // non-virtually. Its method ID is looked up on every such call, not cached.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fromCoordinate", __id), __args), JniHandleOwnership.TransferLocalRef);
        }
        static IntPtr id_invalidateElement;
        [Register ("invalidateElement", "()V", "")]
        public void InvalidateElement ()
        {
            // Same lazy lookup as the others. The Java method takes no arguments, so no JValue
            // array is built.
            if (id_invalidateElement == IntPtr.Zero)
                id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
            JNIEnv.CallVoidMethod (Handle, id_invalidateElement);
        }
    }
}
