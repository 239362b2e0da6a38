/*
 * Exposes the Java PieChartLegendModifier to C#. Each constructor or method looks up a JNI class
 * or method ID and caches it, packs its arguments into a stack-allocated JValue buffer, and calls
 * the Java object behind Handle. For isSeriesValid, setLegendPosition and updateLegend, calls also
 * run the other way: a cached delegate lets Java invoke an n_ callback, which finds the managed
 * peer and calls its virtual method, so managed subclasses can override these. The virtual methods
 * compare GetType() with ThresholdType to choose between normal Java dispatch and a nonvirtual
 * call.
 */
using System;
using Android.Runtime;
using SciChart.Charting.Modifiers;

namespace SciChart.Charting.Modifiers
{
    /// <summary>
    /// Register binds this type to the named Java class. DoNotGenerateAcw=true means no Java
    /// callable wrapper is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Register("com/scichart/charting/modifiers/PieChartLegendModifier", DoNotGenerateAcw=true)]
    public class PieChartLegendModifier : global::SciChart.Charting.Modifiers.PieChartModifierBase
    {
        /// <summary>
        /// Holds the jclass reference once it has been found. It is declared new so that it hides
        /// the base class's cache and does not reuse it.
        /// </summary>
        internal new static nint java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle through the ref argument the first time it runs. Later
        /// reads return the cached reference, so every method-ID lookup below shares one lookup per
        /// process.
        /// </summary>
        internal new static nint class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/modifiers/PieChartLegendModifier", ref java_class_handle);
            }
        }

        /// <summary>
        /// This is the Java class whose implementation the nonvirtual calls target when a managed
        /// subclass is running.
        /// </summary>
        protected override nint ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// The virtual methods compare GetType() against this type. A plain PieChartLegendModifier
        /// matches and uses normal Java dispatch; any managed subclass does not match.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (PieChartLegendModifier); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. transfer
        /// says whether the wrapper takes over javaReference or copies it.
        /// </summary>
        protected PieChartLegendModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Caches the delegate that Java calls for isSeriesValid. It is created once and then
        /// reused for every registration.
        /// </summary>
        static Delegate cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
#pragma warning disable 0169
        static nint id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in IsSeriesValid's Register attribute.
        /// JNINativeWrapper.CreateDelegate wraps n_IsSeriesValid so that managed exceptions are
        /// handled at the JNI boundary rather than crossing into Java.
        /// </summary>
        static Delegate GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler ()
        {
            if (cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == null)
                cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_);
            return cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
        }

        /// <summary>
        /// This is the entry point Java uses when isSeriesValid runs on a managed subclass. Both
        /// references stay owned by the JNI caller, hence DoNotTransfer. The call goes to the
        /// virtual IsSeriesValid, so a managed override decides the result that Java receives.
        /// </summary>
        static bool n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_series)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartLegendModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var series = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries> (native_series, JniHandleOwnership.DoNotTransfer);
            return __this.IsSeriesValid (series);
        }
#pragma warning restore 0169

        /// <summary>
        /// The constructor method ID for the Context signature. It stays zero until the first
        /// direct construction and is then reused.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/constructor[@name='PieChartLegendModifier' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe PieChartLegendModifier (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java peer is already attached, for example when Java
            // created the object first. In that case a second Java instance must not be built.
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on the stack only for this call. JValue converts the
            // context into its JNI reference.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // For a managed subclass, the Java object must be an instance of that subclass's own
            // Java class, not of PieChartLegendModifier. StartCreateInstance therefore resolves
            // the class from GetType() and the signature string instead of using the cached IDs.
            if (GetType () != typeof (PieChartLegendModifier)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance runs the Java constructor on the instance that was just
                // allocated, with the same arguments. Handle must already be set for this step.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
                return;
            }

            // The method ID is fetched from class_ref only once; later constructions of the exact
            // type skip the lookup.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            // TransferLocalRef hands the new local reference to the wrapper, which takes ownership
            // of it. The caller must not delete it afterwards.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
        }

        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/constructor[@name='PieChartLegendModifier' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend']]"
        [Register (".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", "")]
        public unsafe PieChartLegendModifier (global::SciChart.Charting.Visuals.Legend.SciChartLegend legend) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This follows the same sequence as the Context constructor: skip if a peer exists,
            // build through the subclass's Java class for subclasses, otherwise use the cached
            // <init> ID for the SciChartLegend signature.
            if (Handle != IntPtr.Zero)
                return;

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (legend);
            // The signature string must match the JValue layout exactly: one SciChartLegend
            // reference.
            if (GetType () != typeof (PieChartLegendModifier)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", __args);
                return;
            }

            if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args);
        }

        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/constructor[@name='PieChartLegendModifier' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend'] and parameter[2][@type='boolean']]"
        [Register (".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", "")]
        public unsafe PieChartLegendModifier (global::SciChart.Charting.Visuals.Legend.SciChartLegend legend, bool useAutoPlacement) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // There are two slots, the legend reference and useAutoPlacement. The order must
            // follow the signature "(…SciChartLegend;Z)V", because JNI reads the arguments by
            // position.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (legend);
            __args [1] = new JValue (useAutoPlacement);
            if (GetType () != typeof (PieChartLegendModifier)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", __args);
                return;
            }

            // Each overload keeps its own cached ID, because JNI method IDs differ by signature.
            if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z, __args);
        }

        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_PieSegmentsLegendAdapter_Z;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/constructor[@name='PieChartLegendModifier' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend'] and parameter[2][@type='com.scichart.charting.visuals.legend.PieSegmentsLegendAdapter'] and parameter[3][@type='boolean']]"
        [Register (".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/PieSegmentsLegendAdapter;Z)V", "")]
        public unsafe PieChartLegendModifier (global::SciChart.Charting.Visuals.Legend.SciChartLegend legend, global::SciChart.Charting.Visuals.Legend.PieSegmentsLegendAdapter legendAdapter, bool useAutoPlacement) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // There are three slots, in the order the Java signature lists them: legend,
            // legendAdapter, useAutoPlacement. Reordering them would pass the wrong types to Java.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (legend);
            __args [1] = new JValue (legendAdapter);
            __args [2] = new JValue (useAutoPlacement);
            if (GetType () != typeof (PieChartLegendModifier)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/PieSegmentsLegendAdapter;Z)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/PieSegmentsLegendAdapter;Z)V", __args);
                return;
            }

            if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_PieSegmentsLegendAdapter_Z == IntPtr.Zero)
                id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_PieSegmentsLegendAdapter_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/PieSegmentsLegendAdapter;Z)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_PieSegmentsLegendAdapter_Z, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_PieSegmentsLegendAdapter_Z, __args);
        }

        /// <summary>
        /// Register links this method to its Java name and signature, and names
        /// GetIsSeriesValid…Handler so that Java overrides route back through n_IsSeriesValid.
        /// </summary>
        [Register ("isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z", "GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler")]
        protected virtual unsafe bool IsSeriesValid (global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries series)
        {
            // The ID is resolved against class_ref, which is the exact Java type. It is used only
            // on the virtual-dispatch path.
            if (id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == IntPtr.Zero)
                id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (series);
            bool __ret;
            // When a managed subclass overrides this and calls base, a virtual Java call would go
            // back to the override through n_IsSeriesValid and loop. The nonvirtual call runs
            // ThresholdClass's Java implementation directly. That branch looks up its method ID on
            // every call instead of caching it.
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod (Handle, id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z"), __args);
            return __ret;
        }

        static Delegate cb_setLegendPosition_II;
#pragma warning disable 0169
        static IntPtr id_setLegendPosition_II;
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Connector for the two-int setLegendPosition overload. The delegate is created on the
        /// first request and kept in cb_setLegendPosition_II.
        /// </summary>
        static Delegate GetSetLegendPosition_IIHandler ()
        {
            if (cb_setLegendPosition_II == null)
                cb_setLegendPosition_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetLegendPosition_II);
            return cb_setLegendPosition_II;
        }

        /// <summary>
        /// Java reaches the managed SetLegendPosition(gravity, margin) override through this
        /// method. The ints are passed through unchanged.
        /// </summary>
        static void n_SetLegendPosition_II (IntPtr jnienv, IntPtr native__this, int gravity, int margin)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartLegendModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLegendPosition (gravity, margin);
        }
#pragma warning restore 0169

        /// <summary>
        /// The five-int overload keeps its own delegate and ID fields, separate from the two-int
        /// overload's.
        /// </summary>
        static Delegate cb_setLegendPosition_IIIII;
#pragma warning disable 0169
        static IntPtr id_setLegendPosition_IIIII;
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetSetLegendPosition_IIIIIHandler ()
        {
            if (cb_setLegendPosition_IIIII == null)
                cb_setLegendPosition_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_SetLegendPosition_IIIII);
            return cb_setLegendPosition_IIIII;
        }

        /// <summary>
        /// Passes Java's five ints to the matching managed overload in the same order: gravity,
        /// then the left, top, right and bottom margins.
        /// </summary>
        static void n_SetLegendPosition_IIIII (IntPtr jnienv, IntPtr native__this, int gravity, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartLegendModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLegendPosition (gravity, leftMargin, topMargin, rightMargin, bottomMargin);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setLegendPosition' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("setLegendPosition", "(II)V", "GetSetLegendPosition_IIHandler")]
        public virtual unsafe void SetLegendPosition (int gravity, int margin)
        {
            // The ID is looked up with the "(II)V" signature, so it points at the two-int overload
            // only.
            if (id_setLegendPosition_II == IntPtr.Zero)
                id_setLegendPosition_II = JNIEnv.GetMethodID (class_ref, "setLegendPosition", "(II)V");

            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (gravity);
            __args [1] = new JValue (margin);
            // The same threshold rule as in IsSeriesValid applies. Exact-type instances use normal
            // Java dispatch; subclasses call ThresholdClass's version nonvirtually, so a base call
            // does not come back into the override.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setLegendPosition_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLegendPosition", "(II)V"), __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setLegendPosition' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register ("setLegendPosition", "(IIIII)V", "GetSetLegendPosition_IIIIIHandler")]
        public virtual unsafe void SetLegendPosition (int gravity, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            // This ID belongs to "(IIIII)V" and is cached separately from the two-int overload's.
            if (id_setLegendPosition_IIIII == IntPtr.Zero)
                id_setLegendPosition_IIIII = JNIEnv.GetMethodID (class_ref, "setLegendPosition", "(IIIII)V");

            // There are five slots, in the order gravity, left, top, right, bottom. JNI matches
            // them to the Java parameters by position only.
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (gravity);
            __args [1] = new JValue (leftMargin);
            __args [2] = new JValue (topMargin);
            __args [3] = new JValue (rightMargin);
            __args [4] = new JValue (bottomMargin);
            // The same dispatch choice as the two-int overload, and the nonvirtual branch again
            // looks up its ID on every call.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setLegendPosition_IIIII, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLegendPosition", "(IIIII)V"), __args);
        }

        /// <summary>
        /// The setters from here on have no connector, so Java cannot reach managed code through
        /// them and they need no callback fields.
        /// </summary>
        static IntPtr id_setOrientation_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setOrientation", "(I)V", "")]
        public unsafe void SetOrientation (int orientation)
        {
            if (id_setOrientation_I == IntPtr.Zero)
                id_setOrientation_I = JNIEnv.GetMethodID (class_ref, "setOrientation", "(I)V");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (orientation);
            // The method is not virtual in C#, so no managed override can exist. A plain virtual
            // Java call is used, without a ThresholdType check.
            JNIEnv.CallVoidMethod (Handle, id_setOrientation_I, __args);
        }

        static IntPtr id_setShowCheckboxes_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setShowCheckboxes' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setShowCheckboxes", "(Z)V", "")]
        public unsafe void SetShowCheckboxes (bool showCheckboxes)
        {
            // The ID is cached on first use; the boolean argument is marshalled as a JNI boolean
            // through JValue.
            if (id_setShowCheckboxes_Z == IntPtr.Zero)
                id_setShowCheckboxes_Z = JNIEnv.GetMethodID (class_ref, "setShowCheckboxes", "(Z)V");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (showCheckboxes);
            JNIEnv.CallVoidMethod (Handle, id_setShowCheckboxes_Z, __args);
        }

        static IntPtr id_setShowLegend_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setShowLegend' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setShowLegend", "(Z)V", "")]
        public unsafe void SetShowLegend (bool showLegend)
        {
            // This follows the same lazy lookup and direct Java call as SetShowCheckboxes, with
            // the "(Z)V" signature.
            if (id_setShowLegend_Z == IntPtr.Zero)
                id_setShowLegend_Z = JNIEnv.GetMethodID (class_ref, "setShowLegend", "(Z)V");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (showLegend);
            JNIEnv.CallVoidMethod (Handle, id_setShowLegend_Z, __args);
        }

        static IntPtr id_setShowSeriesMarkers_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setShowSeriesMarkers' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setShowSeriesMarkers", "(Z)V", "")]
        public unsafe void SetShowSeriesMarkers (bool showSeriesMarkers)
        {
            // This is the same lazy ID lookup and direct call; the only difference is the Java
            // method it targets.
            if (id_setShowSeriesMarkers_Z == IntPtr.Zero)
                id_setShowSeriesMarkers_Z = JNIEnv.GetMethodID (class_ref, "setShowSeriesMarkers", "(Z)V");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (showSeriesMarkers);
            JNIEnv.CallVoidMethod (Handle, id_setShowSeriesMarkers_Z, __args);
        }

        static IntPtr id_setSourceSeries_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='setSourceSeries' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IPieRenderableSeries']]"
        [Register ("setSourceSeries", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)V", "")]
        public unsafe void SetSourceSeries (global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries sourceSeries)
        {
            // The ID is resolved against class_ref with the IPieRenderableSeries signature. JValue
            // passes the series's JNI reference, so the argument must be a Java-backed object.
            if (id_setSourceSeries_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == IntPtr.Zero)
                id_setSourceSeries_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "setSourceSeries", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)V");

            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (sourceSeries);
            JNIEnv.CallVoidMethod (Handle, id_setSourceSeries_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_, __args);
        }

        /// <summary>
        /// Caches the delegate that lets Java call a managed UpdateLegend override.
        /// </summary>
        static Delegate cb_updateLegend;
#pragma warning disable 0169
        static IntPtr id_updateLegend;
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in UpdateLegend's Register attribute. It wraps n_UpdateLegend
        /// once and then returns the cached delegate.
        /// </summary>
        static Delegate GetUpdateLegendHandler ()
        {
            if (cb_updateLegend == null)
                cb_updateLegend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateLegend);
            return cb_updateLegend;
        }

        /// <summary>
        /// Resolves the managed peer for native__this without taking over the reference, then runs
        /// its virtual UpdateLegend.
        /// </summary>
        static void n_UpdateLegend (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartLegendModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateLegend ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartLegendModifier']/method[@name='updateLegend' and count(parameter)=0]"
        [Register ("updateLegend", "()V", "GetUpdateLegendHandler")]
        public virtual void UpdateLegend ()
        {
            // There are no arguments, so no JValue buffer is needed; the cached ID alone
            // identifies the call.
            if (id_updateLegend == IntPtr.Zero)
                id_updateLegend = JNIEnv.GetMethodID (class_ref, "updateLegend", "()V");
            // Exact-type instances dispatch virtually in Java. Subclasses run ThresholdClass's
            // updateLegend nonvirtually, which keeps a managed override's base call from coming
            // back into the override through n_UpdateLegend.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_updateLegend);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateLegend", "()V"));
        }
    }
}
