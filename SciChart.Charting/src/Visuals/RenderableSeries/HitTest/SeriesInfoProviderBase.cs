/*
 * Binds a Java hit-test class to .NET through JNI. Managed callers reach the Java methods by
 * looking up each method ID once, caching it in a static field, and invoking it on the wrapped
 * Java object, with returned local references handed to new managed wrappers. The two abstract
 * members work the other way: Java calls registered static callbacks, which recover the managed
 * instance from the native pointer and dispatch to the subclass override.
 * SeriesInfoProviderBaseInvoker wraps Java instances that have no managed subclass and implements
 * those abstract members by calling straight back into Java. The constructors create a Java peer
 * only when no handle exists yet.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
    /// <summary>
    /// Register ties this type to the named Java class. DoNotGenerateAcw means no Android callable
    /// wrapper is produced for it, so that Java class must already exist at run time.
    /// </summary>
    [Register("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoProviderBase", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters(new string [] {"TRenderableSeries extends com.scichart.charting.visuals.renderableSeries.IRenderableSeries", "TSeriesInfo extends com.scichart.charting.visuals.renderableSeries.hitTest.SeriesInfo<? extends TRenderableSeries>"})]
    public abstract class SeriesInfoProviderBase : global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesProviderBase, ISeriesInfoProvider, global::SciChart.Core.Framework.IAttachable
    {

        // JNI class reference shared by every instance. It stays zero until class_ref is first
        // read.
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // FindClass returns the cached handle once java_class_handle is set. Otherwise it
                // looks the class up and stores it through the ref argument.
                return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoProviderBase", ref java_class_handle);
            }
        }

        // ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
        // type belong to this level of the hierarchy.
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (SeriesInfoProviderBase); }
        }

        // Wraps an existing Java object. The transfer value says whether this wrapper takes over
        // the given JNI reference or leaves it with the caller.
        protected SeriesInfoProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Method ID of the Java constructor that takes a Class. It is resolved on first use and
        // reused afterwards.
        static IntPtr id_ctor_Ljava_lang_Class_;
        [Register (".ctor", "(Ljava/lang/Class;)V", "")]
        protected unsafe SeriesInfoProviderBase (global::Java.Lang.Class renderableSeriesType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when the Java side constructed the object and is only
            // activating its managed peer. Returning here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Stack buffer holding the one Class argument for the JNI constructor call.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            __args [0] = new JValue (renderableSeriesType);
            // For a managed subclass, the Java object is created from that subclass's own type by
            // signature, not from this class's cached constructor ID.
            if (GetType () != typeof (SeriesInfoProviderBase)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // StartCreateInstance allocates the object and FinishCreateInstance runs its
                // constructor. SetHandle sits between them so the managed peer is already linked
                // while the Java constructor runs.
                JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
                return;
            }

            if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
        }

        // Java reaches this getter through GetGetSeriesInfoInternalHandler. The result is typed as
        // a plain Java object and goes back to Java as a local reference.
        protected abstract global::Java.Lang.Object RawSeriesInfoInternal {
            [Register ("getSeriesInfoInternal", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;", "GetGetSeriesInfoInternalHandler")] get ;
        }

        // Subclasses build a tooltip from a context, a series info and a modifier type. Java calls
        // it through the handler named in Register, which unwraps the three arguments first.
        [Register ("getSeriesTooltipInternal", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;", "GetGetSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_Handler")]
        protected abstract global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip GetSeriesTooltipInternal (global::Android.Content.Context context, global::Java.Lang.Object seriesInfo, global::Java.Lang.Class modifierType);

        // The delegate is created once and held in a static field. The same callback is then
        // handed to JNI every time, and it is not collected while Java may still call it.
        static Delegate cb_getSeriesInfoInternal;
        static Delegate GetGetSeriesInfoInternalHandler ()
        {
            if (cb_getSeriesInfoInternal == null)
                cb_getSeriesInfoInternal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSeriesInfoInternal);
            return cb_getSeriesInfoInternal;
        }

        // Java invokes this entry point. It finds the managed peer of native__this without taking
        // ownership of that reference, reads RawSeriesInfoInternal, and returns a new local
        // reference to the result for Java to own.
        private static IntPtr n_GetSeriesInfoInternal (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.RawSeriesInfoInternal);
        }

        static Delegate cb_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_;
        static Delegate GetGetSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_Handler ()
        {
            if (cb_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_ == null)
                cb_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_);
            return cb_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_;
        }

        // Every incoming handle is borrowed from Java, so each is wrapped with DoNotTransfer.
        // seriesInfo is unwrapped as a general Java object to match the abstract signature.
        private static IntPtr n_GetSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_seriesInfo, IntPtr native_modifierType)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var seriesInfo = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_seriesInfo, JniHandleOwnership.DoNotTransfer);
            var modifierType = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_modifierType, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.GetSeriesTooltipInternal (context, seriesInfo, modifierType);
            // The tooltip is returned as a fresh local reference, which the Java caller takes
            // over.
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        static IntPtr id_getSeriesInfo;
        // Calls Java getSeriesInfo on every read. TransferLocalRef gives the returned local
        // reference to the new wrapper, so the reference is neither leaked nor deleted twice.
        public global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo SeriesInfo {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoProviderBase']/method[@name='getSeriesInfo' and count(parameter)=0]"
            [Register ("getSeriesInfo", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;", "")]
            get {
                if (id_getSeriesInfo == IntPtr.Zero)
                    id_getSeriesInfo = JNIEnv.GetMethodID (class_ref, "getSeriesInfo", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;");
                return Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesInfo), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getSeriesTooltip;
        // Works the same way as SeriesInfo, but for the no-argument Java getSeriesTooltip.
        public global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip SeriesTooltip {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoProviderBase']/method[@name='getSeriesTooltip' and count(parameter)=0]"
            [Register ("getSeriesTooltip", "()Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;", "")]
            get {
                if (id_getSeriesTooltip == IntPtr.Zero)
                    id_getSeriesTooltip = JNIEnv.GetMethodID (class_ref, "getSeriesTooltip", "()Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;");
                return Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesTooltip), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getSeriesTooltip_Ljava_lang_Class_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoProviderBase']/method[@name='getSeriesTooltip' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
        [Register ("getSeriesTooltip", "(Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;", "")]
        public unsafe global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip GetSeriesTooltip (global::Java.Lang.Class modifierType)
        {
            // The overload taking a Class has its own JNI signature, so it needs a separately
            // cached method ID from the no-argument form.
            if (id_getSeriesTooltip_Ljava_lang_Class_ == IntPtr.Zero)
                id_getSeriesTooltip_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getSeriesTooltip", "(Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;");
            // modifierType is passed by its existing handle. No local reference is created here,
            // so none has to be deleted afterwards.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            __args [0] = new JValue (modifierType);
            var __rm = Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesTooltip_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
            return __rm;
        }

    }

    /// <summary>
    /// Concrete wrapper for Java objects of the abstract class. It registers under the same Java
    /// class name and implements the abstract members by calling the Java methods directly.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoProviderBase", DoNotGenerateAcw=true)]
    internal class SeriesInfoProviderBaseInvoker : SeriesInfoProviderBase {

        public SeriesInfoProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (SeriesInfoProviderBaseInvoker); }
        }

        /// <summary>
        /// Method ID looked up against the base class_ref. It is cached separately from the handler
        /// delegates that serve calls coming from Java.
        /// </summary>
        static IntPtr id_getSeriesInfoInternal;
        protected override global::Java.Lang.Object RawSeriesInfoInternal {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoProviderBase']/method[@name='getSeriesInfoInternal' and count(parameter)=0]"
            [Register ("getSeriesInfoInternal", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;", "GetGetSeriesInfoInternalHandler")]
            get {
                // Calls getSeriesInfoInternal virtually on Handle, so the Java object's own
                // implementation runs.
                if (id_getSeriesInfoInternal == IntPtr.Zero)
                    id_getSeriesInfoInternal = JNIEnv.GetMethodID (class_ref, "getSeriesInfoInternal", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;");
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesInfoInternal), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfoProviderBase']/method[@name='getSeriesTooltipInternal' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.scichart.charting.visuals.renderableSeries.hitTest.SeriesInfo'] and parameter[3][@type='java.lang.Class']]"
        [Register ("getSeriesTooltipInternal", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;", "GetGetSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_Handler")]
        protected override unsafe global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip GetSeriesTooltipInternal (global::Android.Content.Context context, global::Java.Lang.Object seriesInfo, global::Java.Lang.Class modifierType)
        {
            if (id_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_ == IntPtr.Zero)
                id_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getSeriesTooltipInternal", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;");
            // seriesInfo is typed as a general Java object, so a fresh local reference is made for
            // it. The finally block deletes that reference even if the Java call throws, while
            // context and modifierType are passed by their existing handles.
            IntPtr native_seriesInfo = JNIEnv.ToLocalJniHandle (seriesInfo);
            try {
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [3];
                __args [0] = new JValue (context);
                __args [1] = new JValue (native_seriesInfo);
                __args [2] = new JValue (modifierType);
                var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallObjectMethod  (Handle, id_getSeriesTooltipInternal_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfo_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_seriesInfo);
            }
        }

    }
}
