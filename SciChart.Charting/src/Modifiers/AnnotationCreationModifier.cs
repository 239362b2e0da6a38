/*
 * Exposes a Java touch modifier to .NET through JNI. Each property accessor and method looks up
 * its Java method ID once, caches it in a static field, and then invokes that method on the Java
 * object behind Handle. Every ID lookup resolves against class_ref, which finds and caches the
 * Java class on first use. CreateAnnotation is the one member Java can call back into: a
 * registered connector delegate wraps the native pointers and dispatches to the managed virtual
 * method. The managed method in turn calls Java either virtually or non-virtually, depending on
 * whether the instance is a managed subclass. The AnnotationCreation event keeps one listener
 * implementor, held weakly, and registers it with Java through SetAnnotationCreationListener.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace SciChart.Charting.Modifiers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']"
    [global::Android.Runtime.Register(@"com/scichart/charting/modifiers/AnnotationCreationModifier", DoNotGenerateAcw=true)]
    public class AnnotationCreationModifier : global::SciChart.Charting.Modifiers.TouchModifierBase
    {
        /// <summary>
        /// Static cache for the Java class reference, filled on the first read of class_ref. The
        /// 'new' modifier hides the base class's member of the same name, so this type resolves its
        /// own Java class instead of the parent's.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// FindClass receives the cache by ref, so the lookup runs only while java_class_handle is
        /// still zero. Every GetMethodID call in this class resolves against this reference.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass (@"com/scichart/charting/modifiers/AnnotationCreationModifier", ref java_class_handle);
            }
        }

        /// <summary>
        /// CreateAnnotation compares against ThresholdType and calls non-virtually on
        /// ThresholdClass. Together they decide whether Java's own implementation of this class is
        /// targeted directly or through normal virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with the runtime type in CreateAnnotation. An exact match means no managed
        /// subclass is involved.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (AnnotationCreationModifier); }
        }

        /// <summary>
        /// Wraps an already existing Java object instead of creating one. The transfer argument
        /// says whether this wrapper takes ownership of the given JNI reference.
        /// </summary>
        protected AnnotationCreationModifier (IntPtr javaReference, JniHandleOwnership transfer) : 
                base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/constructor[@name='AnnotationCreationModifier' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AnnotationCreationModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already attached to this wrapper. Returning
            // here prevents a second Java object from being constructed.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A managed subclass needs a Java object of the Java type mapped to its own
                // runtime type, not of the base Java class. That is why creation is driven by
                // GetType() and the "()V" signature rather than by the cached constructor ID.
                if (GetType () != typeof (AnnotationCreationModifier)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    // The handle is attached with SetHandle before FinishCreateInstance runs the
                    // Java constructor. This way the managed peer is already bound to the Java
                    // object while that constructor executes.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }

                // Only an exact AnnotationCreationModifier reaches this point. It uses the cached
                // no-argument constructor ID of the base Java class.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the local reference from StartCreateInstance to this
                // wrapper. The wrapper then manages that reference rather than the caller.
                SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        /// <summary>
        /// Constructor method ID shared by all instances. It is looked up once, on the first direct
        /// construction.
        /// </summary>
        static IntPtr id_ctor;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='getAnnotationFactory' and count(parameter)=0]"
        public unsafe global::SciChart.Charting.Modifiers.IAnnotationFactory AnnotationFactory {
            // The Java result arrives as a local reference. GetObject with TransferLocalRef takes
            // it over and returns the matching managed wrapper for the factory.
            [Register ("getAnnotationFactory", "()Lcom/scichart/charting/modifiers/IAnnotationFactory;", "")]
            get {
                try {
                    if (id_getAnnotationFactory == IntPtr.Zero)
                        id_getAnnotationFactory = JNIEnv.GetMethodID (class_ref, "getAnnotationFactory", "()Lcom/scichart/charting/modifiers/IAnnotationFactory;");
                    var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.IAnnotationFactory> (JNIEnv.CallObjectMethod  (Handle, id_getAnnotationFactory), JniHandleOwnership.TransferLocalRef);
                    return __rm;
                } finally {
                }
            }
            [Register ("setAnnotationFactory", "(Lcom/scichart/charting/modifiers/IAnnotationFactory;)V", "")]
            set {
                try {
                    // The single-argument array lives on the stack for the duration of this call
                    // only. JValue wraps the managed factory's Java handle.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    if (id_setAnnotationFactory_Lcom_scichart_charting_modifiers_IAnnotationFactory_ == IntPtr.Zero)
                        id_setAnnotationFactory_Lcom_scichart_charting_modifiers_IAnnotationFactory_ = JNIEnv.GetMethodID (class_ref, "setAnnotationFactory", "(Lcom/scichart/charting/modifiers/IAnnotationFactory;)V");
                    JNIEnv.CallVoidMethod (Handle, id_setAnnotationFactory_Lcom_scichart_charting_modifiers_IAnnotationFactory_, __args);
                } finally {
                }
            }
        }
        /// <summary>
        /// Per-class caches for the getter and setter method IDs. Each stays zero until its
        /// accessor is first used.
        /// </summary>
        static IntPtr id_getAnnotationFactory;
        static IntPtr id_setAnnotationFactory_Lcom_scichart_charting_modifiers_IAnnotationFactory_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='getAnnotationType' and count(parameter)=0]"
        public unsafe int AnnotationType {
            // The int is passed to and from Java unchanged. No range or validity check is applied
            // on this side.
            [Register ("getAnnotationType", "()I", "")]
            get {
                try {
                    if (id_getAnnotationType == IntPtr.Zero)
                        id_getAnnotationType = JNIEnv.GetMethodID (class_ref, "getAnnotationType", "()I");
                    int __ret = JNIEnv.CallIntMethod  (Handle, id_getAnnotationType);
                    return __ret;
                } finally {
                }
            }
            // The new type is sent to Java as a single int JValue. Whatever meaning the value
            // carries is decided by the Java setter.
            [Register ("setAnnotationType", "(I)V", "")]
            set {
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    if (id_setAnnotationType_I == IntPtr.Zero)
                        id_setAnnotationType_I = JNIEnv.GetMethodID (class_ref, "setAnnotationType", "(I)V");
                    JNIEnv.CallVoidMethod (Handle, id_setAnnotationType_I, __args);
                } finally {
                }
            }
        }
        /// <summary>
        /// Lazily filled method ID caches for the AnnotationType accessors.
        /// </summary>
        static IntPtr id_getAnnotationType;
        static IntPtr id_setAnnotationType_I;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='getXAxisId' and count(parameter)=0]"
        public unsafe string XAxisId {
            [Register ("getXAxisId", "()Ljava/lang/String;", "")]
            get {
                try {
                    if (id_getXAxisId == IntPtr.Zero)
                        id_getXAxisId = JNIEnv.GetMethodID (class_ref, "getXAxisId", "()Ljava/lang/String;");
                    // GetString converts the returned Java string into a .NET string. Because of
                    // TransferLocalRef it also releases the local reference it was given.
                    var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getXAxisId), JniHandleOwnership.TransferLocalRef);
                    return __rm;
                } finally {
                }
            }
            [Register ("setXAxisId", "(Ljava/lang/String;)V", "")]
            set {
                // The Java string is created before the try block. The finally clause then deletes
                // its local reference whether CallVoidMethod returns normally or throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (id_setXAxisId_Ljava_lang_String_ == IntPtr.Zero)
                        id_setXAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setXAxisId", "(Ljava/lang/String;)V");
                    JNIEnv.CallVoidMethod (Handle, id_setXAxisId_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        /// <summary>
        /// Lazily filled method ID caches for the XAxisId accessors.
        /// </summary>
        static IntPtr id_getXAxisId;
        static IntPtr id_setXAxisId_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='getYAxisId' and count(parameter)=0]"
        public unsafe string YAxisId {
            [Register ("getYAxisId", "()Ljava/lang/String;", "")]
            get {
                try {
                    if (id_getYAxisId == IntPtr.Zero)
                        id_getYAxisId = JNIEnv.GetMethodID (class_ref, "getYAxisId", "()Ljava/lang/String;");
                    // Same conversion as XAxisId: the Java string becomes a .NET string and its
                    // local reference is consumed.
                    var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getYAxisId), JniHandleOwnership.TransferLocalRef);
                    return __rm;
                } finally {
                }
            }
            [Register ("setYAxisId", "(Ljava/lang/String;)V", "")]
            set {
                // Follows the XAxisId setter pattern: create the Java string, pass it, then delete
                // its local reference in finally.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    if (id_setYAxisId_Ljava_lang_String_ == IntPtr.Zero)
                        id_setYAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setYAxisId", "(Ljava/lang/String;)V");
                    JNIEnv.CallVoidMethod (Handle, id_setYAxisId_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        /// <summary>
        /// Lazily filled method ID caches for the YAxisId accessors.
        /// </summary>
        static IntPtr id_getYAxisId;
        static IntPtr id_setYAxisId_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='createAnnotation' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.ISciChartSurface'] and parameter[2][@type='com.scichart.charting.modifiers.IAnnotationFactory'] and parameter[3][@type='int']]"
        [Register ("createAnnotation", "(Lcom/scichart/charting/visuals/ISciChartSurface;Lcom/scichart/charting/modifiers/IAnnotationFactory;I)Lcom/scichart/charting/visuals/annotations/IAnnotation;", "GetCreateAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_IHandler")]
        protected virtual unsafe global::SciChart.Charting.Visuals.Annotations.IAnnotation CreateAnnotation (global::SciChart.Charting.Visuals.ISciChartSurface parentSurface, global::SciChart.Charting.Modifiers.IAnnotationFactory annotationFactory, int annotationType)
        {
            try {
                // All three arguments are packed in Java parameter order: surface, factory, then
                // the int type. The packing must match the JNI signature string used for the
                // lookup.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (parentSurface);
                __args [1] = new JValue (annotationFactory);
                __args [2] = new JValue (annotationType);
        		if (id_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I == IntPtr.Zero)
        			id_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I = JNIEnv.GetMethodID (class_ref, "createAnnotation", "(Lcom/scichart/charting/visuals/ISciChartSurface;Lcom/scichart/charting/modifiers/IAnnotationFactory;I)Lcom/scichart/charting/visuals/annotations/IAnnotation;");
                global::SciChart.Charting.Visuals.Annotations.IAnnotation __rm;
                // For an exact instance, a normal virtual Java call is made with the cached ID.
                // For a managed subclass, whose base.CreateAnnotation ends up here, a non-virtual
                // call on ThresholdClass runs Java's own implementation. A virtual call in that
                // case would dispatch to the subclass's Java override, re-enter the managed
                // override through the connector, and recurse. The non-virtual branch looks up its
                // method ID on every call.
                if (((object) this).GetType () == ThresholdType)
                    __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IAnnotation> (JNIEnv.CallObjectMethod  (Handle, id_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IAnnotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createAnnotation", "(Lcom/scichart/charting/visuals/ISciChartSurface;Lcom/scichart/charting/modifiers/IAnnotationFactory;I)Lcom/scichart/charting/visuals/annotations/IAnnotation;"), __args), JniHandleOwnership.TransferLocalRef);
                // The returned annotation wrapper took over the local reference through
                // TransferLocalRef.
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Method ID cache used only by the exact-type branch of CreateAnnotation.
        /// </summary>
        static IntPtr id_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I;
        /// <summary>
        /// Holds the connector delegate once it has been built, so every request returns the same
        /// instance.
        /// </summary>
        static Delegate cb_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I;
#pragma warning disable 0169
        /// <summary>
        /// This is the handler name given in CreateAnnotation's Register attribute. It builds the
        /// delegate around n_CreateAnnotation on first request and then reuses it.
        /// </summary>
        static Delegate GetCreateAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_IHandler ()
        {
            if (cb_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I == null)
                cb_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CreateAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I);
            return cb_createAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I;
        }

        /// <summary>
        /// Entry point when Java invokes createAnnotation on this object. The receiver and both
        /// arguments are wrapped with DoNotTransfer because the references stay owned by the Java
        /// caller. The call goes through the virtual CreateAnnotation so that managed overrides
        /// run.
        /// </summary>
        static IntPtr n_CreateAnnotation_Lcom_scichart_charting_visuals_ISciChartSurface_Lcom_scichart_charting_modifiers_IAnnotationFactory_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parentSurface, IntPtr native_annotationFactory, int annotationType)
        {
            global::SciChart.Charting.Modifiers.AnnotationCreationModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.AnnotationCreationModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.ISciChartSurface parentSurface = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurface> (native_parentSurface, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Modifiers.IAnnotationFactory annotationFactory = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.IAnnotationFactory> (native_annotationFactory, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Annotations.IAnnotation __ret = __this.CreateAnnotation (parentSurface, annotationFactory, annotationType);
            // Converts the managed result into a JNI local reference, which is what the Java
            // caller receives as the return value.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='onAnnotationCreated' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.annotations.IAnnotation']]"
        [Register ("onAnnotationCreated", "(Lcom/scichart/charting/visuals/annotations/IAnnotation;)V", "")]
        protected unsafe void OnAnnotationCreated (global::SciChart.Charting.Visuals.Annotations.IAnnotation newAnnotation)
        {
            // Not virtual and has no connector, so the Java method is always invoked through the
            // cached ID with the new annotation as its only argument.
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (newAnnotation);
                if (id_onAnnotationCreated_Lcom_scichart_charting_visuals_annotations_IAnnotation_ == IntPtr.Zero)
                    id_onAnnotationCreated_Lcom_scichart_charting_visuals_annotations_IAnnotation_ = JNIEnv.GetMethodID (class_ref, "onAnnotationCreated", "(Lcom/scichart/charting/visuals/annotations/IAnnotation;)V");
                    JNIEnv.CallVoidMethod (Handle, id_onAnnotationCreated_Lcom_scichart_charting_visuals_annotations_IAnnotation_, __args);
            } finally {
            }
        }
        /// <summary>
        /// Lazily filled method ID cache for onAnnotationCreated.
        /// </summary>
        static IntPtr id_onAnnotationCreated_Lcom_scichart_charting_visuals_annotations_IAnnotation_;

        /// <summary>
        /// Weak link to the listener implementor that the AnnotationCreation event add and remove
        /// accessors share. Both accessors pass it by ref so they can find or replace the current
        /// implementor.
        /// </summary>
        WeakReference weak_implementor_SetAnnotationCreationListener;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='AnnotationCreationModifier']/method[@name='setAnnotationCreationListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.OnAnnotationCreatedListener']]"
        [Register ("setAnnotationCreationListener", "(Lcom/scichart/charting/modifiers/OnAnnotationCreatedListener;)V", "")]
        public unsafe void SetAnnotationCreationListener (global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListener listener)
        {
            // The listener argument is passed as its Java handle. The event accessors also call
            // this method, with their implementor when subscribing and with null when clearing.
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (listener);
                if (id_setAnnotationCreationListener_Lcom_scichart_charting_modifiers_OnAnnotationCreatedListener_ == IntPtr.Zero)
                    id_setAnnotationCreationListener_Lcom_scichart_charting_modifiers_OnAnnotationCreatedListener_ = JNIEnv.GetMethodID (class_ref, "setAnnotationCreationListener", "(Lcom/scichart/charting/modifiers/OnAnnotationCreatedListener;)V");
                JNIEnv.CallVoidMethod (Handle, id_setAnnotationCreationListener_Lcom_scichart_charting_modifiers_OnAnnotationCreatedListener_, __args);
            } finally {
            }
        }
        /// <summary>
        /// Lazily filled method ID cache for setAnnotationCreationListener.
        /// </summary>
        static IntPtr id_setAnnotationCreationListener_Lcom_scichart_charting_modifiers_OnAnnotationCreatedListener_;

        public event global::System.EventHandler<global::SciChart.Charting.Modifiers.AnnotationCreatedEventArgs> AnnotationCreation {
            // EventHelper reuses the implementor from the weak reference if it is still alive.
            // Otherwise it creates one with the factory method and registers it through
            // SetAnnotationCreationListener. In both cases the new handler is then appended to the
            // implementor's Handler.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListener, global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListenerImplementor>(
                        ref weak_implementor_SetAnnotationCreationListener,
                        __CreateIOnAnnotationCreatedListenerImplementor,
                        SetAnnotationCreationListener,
                        (v) => v.Handler += value);
            }
            // The handler is removed from the implementor. Once __IsEmpty reports that no handlers
            // remain, SetAnnotationCreationListener(null) is called to clear the listener on the
            // Java side.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListener, global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListenerImplementor>(
                        ref weak_implementor_SetAnnotationCreationListener,
                        global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListenerImplementor.__IsEmpty,
                        (v) => SetAnnotationCreationListener (null),
                        (v) => v.Handler -= value);
            }
        }

        /// <summary>
        /// Factory handed to EventHelper. Each implementor is constructed with this modifier as its
        /// argument.
        /// </summary>
        global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListenerImplementor __CreateIOnAnnotationCreatedListenerImplementor ()
        {
            return new global::SciChart.Charting.Modifiers.IOnAnnotationCreatedListenerImplementor (this);
        }
    }
}
