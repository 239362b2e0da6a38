/*
 * Exposes the Java LegendModifier class to managed code by forwarding each call through JNI to the
 * matching Java method. Constructors create the Java object and attach its handle to this peer,
 * and every later call runs on that handle. Method and constructor IDs are looked up once and kept
 * in static fields, with zero meaning "not yet looked up". Overridable methods call the Java
 * method virtually when this is an exact LegendModifier and non-virtually otherwise. Static n_
 * callbacks let Java reach a managed override: they find the managed peer and call the virtual
 * method on it.
 */
using Android.Runtime;
using System;

namespace SciChart.Charting.Modifiers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']"
    [global::Android.Runtime.Register("com/scichart/charting/modifiers/LegendModifier", DoNotGenerateAcw = true)]
    public class LegendModifier : global::SciChart.Charting.Modifiers.ChartModifierBase
    {
        /// <summary>
        /// Holds the cached JNI class reference that FindClass fills on first use; it stays
        /// IntPtr.Zero until class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Resolves the Java class through the cached handle, so every ID lookup below depends on
        /// this property rather than repeating the class search.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // Passing the field by ref lets FindClass store the reference on the first call
                // and hand back the stored one afterwards.
                return JNIEnv.FindClass("com/scichart/charting/modifiers/LegendModifier", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class whose own implementation runs when a managed subclass calls a base
        /// member, used by the non-virtual branches below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in each overridable method: equal means an exact LegendModifier,
        /// so a plain virtual Java call cannot loop back into a managed override.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(LegendModifier); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, with ownership of the reference set by
        /// transfer, instead of creating a new one.
        /// </summary>
        protected LegendModifier(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Caches the delegate that Java calls when isSeriesValid runs on an object whose managed
        /// type overrides IsSeriesValid; null until the handler is first requested.
        /// </summary>
        static Delegate cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the third argument of the Register attribute on IsSeriesValid,
        /// which is why nothing in this class calls it directly.
        /// </summary>
        static Delegate GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler()
        {
            // Builds the wrapped delegate once and reuses it; CreateDelegate wraps the callback so
            // that a managed exception does not cross the JNI boundary unhandled.
            if (cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == null)
                cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_);
            return cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
        }

        /// <summary>
        /// Entry point from Java: maps the raw JNI this and series references to managed objects,
        /// then dispatches to whichever IsSeriesValid override the managed type has.
        /// </summary>
        static bool n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_(IntPtr jnienv, IntPtr native__this, IntPtr native_series)
        {
            // DoNotTransfer looks up the existing peer without taking ownership of the JNI
            // reference, which still belongs to the Java caller.
            global::SciChart.Charting.Modifiers.LegendModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.LegendModifier>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries series = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries>(native_series, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a subclass override decides the boolean that goes back to Java;
            // calling base.IsSeriesValid from that override reaches the Java method through the
            // non-virtual branch.
            bool __ret = __this.IsSeriesValid(series);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Constructor method ID for the Context overload, looked up on the first exact-type
        /// construction and reused afterwards.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/constructor[@name='LegendModifier' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public LegendModifier(global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is attached to this peer, so
            // creating a second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            unsafe
            {
                // The argument array lives on the stack only for this constructor call, which is
                // long enough because JNI reads it during the calls below.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(context);
                // For a managed subclass, the instance is created from GetType() so that the Java
                // object is of the subclass's Java type and its overrides route back to managed
                // code; the cached ID is used only for the exact type.
                if (GetType() != typeof(LegendModifier))
                {
                    // TransferLocalRef hands the local reference returned by StartCreateInstance
                    // to this object, which then owns it; no extra release is needed here.
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // The Java constructor runs only after SetHandle, so any callback the
                    // constructor makes into overridable methods can already find this managed
                    // peer.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", __args);
                    return;
                }

                // The ID lookup sits after the subclass branch because that branch goes by
                // signature string and never needs this ID.
                if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
                // Completes construction with the cached ID on the exact class, in the same
                // allocate, set handle, then construct order as the subclass path.
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
            }
        }

        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/constructor[@name='LegendModifier' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", "")]
        public LegendModifier(global::SciChart.Charting.Visuals.Legend.SciChartLegend legend) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as the Context constructor: an attached Java object is never
            // replaced.
            if (Handle != IntPtr.Zero)
                return;

            unsafe
            {
                JValue* __args = stackalloc JValue[1];
                // JValue carries the legend as a Java object reference, so the legend's own handle
                // is what the Java constructor receives.
                __args[0] = new JValue(legend);
                // The same split as above: subclass instances are built by type and signature,
                // exact instances by the cached constructor ID.
                if (GetType() != typeof(LegendModifier))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", __args);
                    return;
                }

                if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == IntPtr.Zero)
                    id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args),
                    JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args);
            }
        }

        /// <summary>
        /// Constructor ID for the overload that also takes the auto-placement flag, cached
        /// separately because each JNI signature has its own ID.
        /// </summary>
        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/constructor[@name='LegendModifier' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend'] and parameter[2][@type='boolean']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", "")]
        public LegendModifier(global::SciChart.Charting.Visuals.Legend.SciChartLegend legend, bool useAutoPlacement) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            unsafe
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(legend);
                // The bool travels as a JNI boolean, matching the trailing Z in the signature
                // "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V".
                __args[1] = new JValue(useAutoPlacement);
                if (GetType() != typeof(LegendModifier))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V", __args);
                    return;
                }

                if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z == IntPtr.Zero)
                    id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Z)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z, __args),
                    JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Z, __args);
            }
        }

        /// <summary>
        /// Constructor ID for the three-argument overload taking legend, adapter and auto-placement
        /// flag, cached like the others.
        /// </summary>
        static IntPtr id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_SeriesInfoLegendAdapter_Z;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/constructor[@name='LegendModifier' and count(parameter)=3 and parameter[1][@type='com.scichart.charting.visuals.legend.SciChartLegend'] and parameter[2][@type='com.scichart.charting.visuals.legend.SeriesInfoLegendAdapter'] and parameter[3][@type='boolean']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/SeriesInfoLegendAdapter;Z)V", "")]
        public LegendModifier(global::SciChart.Charting.Visuals.Legend.SciChartLegend legend, global::SciChart.Charting.Visuals.Legend.SeriesInfoLegendAdapter legendAdapter, bool useAutoPlacement) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            unsafe
            {
                // Argument order must match the signature: legend, then adapter, then the flag;
                // swapping them would pass the wrong types to the Java constructor.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(legend);
                __args[1] = new JValue(legendAdapter);
                __args[2] = new JValue(useAutoPlacement);
                if (GetType() != typeof(LegendModifier))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/SeriesInfoLegendAdapter;Z)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/SeriesInfoLegendAdapter;Z)V", __args);
                    return;
                }

                if (id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_SeriesInfoLegendAdapter_Z == IntPtr.Zero)
                    id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_SeriesInfoLegendAdapter_Z = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/scichart/charting/visuals/legend/SciChartLegend;Lcom/scichart/charting/visuals/legend/SeriesInfoLegendAdapter;Z)V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_SeriesInfoLegendAdapter_Z, __args),
                    JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_legend_SciChartLegend_Lcom_scichart_charting_visuals_legend_SeriesInfoLegendAdapter_Z, __args);
            }
        }

        /// <summary>
        /// Method ID for isSeriesValid on the Java class, used only by the virtual branch; the
        /// non-virtual branch looks up its ID again on ThresholdClass.
        /// </summary>
        static IntPtr id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='isSeriesValid' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IRenderableSeries']]"
        [global::Android.Runtime.Register("isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z", "GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler")]
        protected virtual unsafe bool IsSeriesValid(global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries series)
        {
            if (id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
                id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID(class_ref, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(series);
            bool __ret;
            // Exact type: a virtual Java call. Subclass: a non-virtual call to the Java
            // LegendModifier implementation, so a base call from a managed override does not
            // dispatch back into that override and recurse.
            if (GetType() == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)(this)).Handle, id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod(((global::Java.Lang.Object)(this)).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z"), __args);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for the two-int setLegendPosition callback, created once by the handler
        /// below.
        /// </summary>
        static Delegate cb_setLegendPosition_II;
#pragma warning disable 0169
        static Delegate GetSetLegendPosition_IIHandler()
        {
            if (cb_setLegendPosition_II == null)
                cb_setLegendPosition_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int>)n_SetLegendPosition_II);
            return cb_setLegendPosition_II;
        }

        /// <summary>
        /// Java passes gravity as a raw int; the callback converts it back to the managed enum
        /// before calling the override.
        /// </summary>
        static void n_SetLegendPosition_II(IntPtr jnienv, IntPtr native__this, int native_gravity, int margin)
        {
            global::SciChart.Charting.Modifiers.LegendModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.LegendModifier>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The cast keeps the bit pattern, so Top | Left, 48 | 3 = 51 in Android's Gravity
            // values, arrives as the same combined flags.
            global::Android.Views.GravityFlags gravity = (global::Android.Views.GravityFlags)native_gravity;
            __this.SetLegendPosition(gravity, margin);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the two-int setLegendPosition overload, distinct from the five-int
        /// overload because the signatures differ.
        /// </summary>
        static IntPtr id_setLegendPosition_II;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setLegendPosition' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("setLegendPosition", "(II)V", "GetSetLegendPosition_IIHandler")]
        public virtual unsafe void SetLegendPosition([global::Android.Runtime.GeneratedEnum] global::Android.Views.GravityFlags gravity, int margin)
        {
            if (id_setLegendPosition_II == IntPtr.Zero)
                id_setLegendPosition_II = JNIEnv.GetMethodID(class_ref, "setLegendPosition", "(II)V");
            JValue* __args = stackalloc JValue[2];
            // The flags go back to a plain int for JNI, the inverse of the cast in
            // n_SetLegendPosition_II: 51 stays 51.
            __args[0] = new JValue((int)gravity);
            __args[1] = new JValue(margin);
            // Same exact-type versus subclass choice as IsSeriesValid, keeping base calls from
            // managed overrides out of a recursion loop.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setLegendPosition_II, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)(this)).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLegendPosition", "(II)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the overload with one margin per side, kept apart from the two-int
        /// callback.
        /// </summary>
        static Delegate cb_setLegendPosition_IIIII;
#pragma warning disable 0169
        static Delegate GetSetLegendPosition_IIIIIHandler()
        {
            if (cb_setLegendPosition_IIIII == null)
                cb_setLegendPosition_IIIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, int, int, int>)n_SetLegendPosition_IIIII);
            return cb_setLegendPosition_IIIII;
        }

        /// <summary>
        /// Receives gravity plus the four margins from Java in signature order left, top, right,
        /// bottom and forwards them unchanged.
        /// </summary>
        static void n_SetLegendPosition_IIIII(IntPtr jnienv, IntPtr native__this, int native_gravity, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            global::SciChart.Charting.Modifiers.LegendModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.LegendModifier>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.GravityFlags gravity = (global::Android.Views.GravityFlags)native_gravity;
            __this.SetLegendPosition(gravity, leftMargin, topMargin, rightMargin, bottomMargin);
        }
#pragma warning restore 0169

        static IntPtr id_setLegendPosition_IIIII;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setLegendPosition' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [global::Android.Runtime.Register("setLegendPosition", "(IIIII)V", "GetSetLegendPosition_IIIIIHandler")]
        public virtual unsafe void SetLegendPosition([global::Android.Runtime.GeneratedEnum] global::Android.Views.GravityFlags gravity, int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            if (id_setLegendPosition_IIIII == IntPtr.Zero)
                id_setLegendPosition_IIIII = JNIEnv.GetMethodID(class_ref, "setLegendPosition", "(IIIII)V");
            JValue* __args = stackalloc JValue[5];
            __args[0] = new JValue((int)gravity);
            __args[1] = new JValue(leftMargin);
            __args[2] = new JValue(topMargin);
            __args[3] = new JValue(rightMargin);
            __args[4] = new JValue(bottomMargin);
            // The object cast picks System.Object.GetType, which gives the same runtime type as
            // the calls in the other methods.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setLegendPosition_IIIII, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLegendPosition", "(IIIII)V"), __args);
        }

        /// <summary>
        /// Method ID for setOrientation; the orientation travels as an int, matching "(I)V".
        /// </summary>
        static IntPtr id_setOrientation_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.Orientation']]"
        [global::Android.Runtime.Register("setOrientation", "(I)V", "")]
        public unsafe void SetOrientation([global::Android.Runtime.GeneratedEnum] global::SciChart.Core.Framework.Orientation orientation)
        {
            if (id_setOrientation_I == IntPtr.Zero)
                id_setOrientation_I = JNIEnv.GetMethodID(class_ref, "setOrientation", "(I)V");
            JValue* __args = stackalloc JValue[1];
            // The enum is sent as its int value, so the managed and Java orientation values must
            // keep the same numbers.
            __args[0] = new JValue((int)orientation);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setOrientation_I, __args);
        }

        /// <summary>
        /// Method ID cache for setShowCheckboxes, looked up on first use.
        /// </summary>
        static IntPtr id_setShowCheckboxes_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setShowCheckboxes' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setShowCheckboxes", "(Z)V", "")]
        public unsafe void SetShowCheckboxes(bool showCheckboxes)
        {
            if (id_setShowCheckboxes_Z == IntPtr.Zero)
                id_setShowCheckboxes_Z = JNIEnv.GetMethodID(class_ref, "setShowCheckboxes", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(showCheckboxes);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setShowCheckboxes_Z, __args);
        }

        /// <summary>
        /// Method ID cache for setShowLegend, looked up on first use.
        /// </summary>
        static IntPtr id_setShowLegend_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setShowLegend' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setShowLegend", "(Z)V", "")]
        public unsafe void SetShowLegend(bool showLegend)
        {
            if (id_setShowLegend_Z == IntPtr.Zero)
                id_setShowLegend_Z = JNIEnv.GetMethodID(class_ref, "setShowLegend", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(showLegend);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setShowLegend_Z, __args);
        }

        /// <summary>
        /// Method ID cache for setShowSeriesMarkers, looked up on first use.
        /// </summary>
        static IntPtr id_setShowSeriesMarkers_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setShowSeriesMarkers' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setShowSeriesMarkers", "(Z)V", "")]
        public unsafe void SetShowSeriesMarkers(bool showSeriesMarkers)
        {
            if (id_setShowSeriesMarkers_Z == IntPtr.Zero)
                id_setShowSeriesMarkers_Z = JNIEnv.GetMethodID(class_ref, "setShowSeriesMarkers", "(Z)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(showSeriesMarkers);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setShowSeriesMarkers_Z, __args);
        }

        /// <summary>
        /// Method ID cache for setSourceMode, whose parameter is a Java object rather than a
        /// primitive, as the L...; signature shows.
        /// </summary>
        static IntPtr id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='setSourceMode' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.SourceMode']]"
        [global::Android.Runtime.Register("setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V", "")]
        public unsafe void SetSourceMode(global::SciChart.Charting.Modifiers.SourceMode sourceMode)
        {
            if (id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ == IntPtr.Zero)
                id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ = JNIEnv.GetMethodID(class_ref, "setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V");
            JValue* __args = stackalloc JValue[1];
            // SourceMode is passed by its Java reference, so the Java side receives the same enum
            // object this wrapper refers to.
            __args[0] = new JValue(sourceMode);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)(this)).Handle, id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_, __args);
        }

        /// <summary>
        /// Delegate cache for the updateLegend callback, used when a managed subclass overrides
        /// UpdateLegend.
        /// </summary>
        static Delegate cb_updateLegend;
#pragma warning disable 0169
        static Delegate GetUpdateLegendHandler()
        {
            if (cb_updateLegend == null)
                cb_updateLegend = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_UpdateLegend);
            return cb_updateLegend;
        }

        /// <summary>
        /// Takes only the JNI environment and this, finds the managed peer and runs its
        /// UpdateLegend override.
        /// </summary>
        static void n_UpdateLegend(IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Modifiers.LegendModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.LegendModifier>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateLegend();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the parameterless updateLegend, looked up once on first call.
        /// </summary>
        static IntPtr id_updateLegend;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='LegendModifier']/method[@name='updateLegend' and count(parameter)=0]"
        [global::Android.Runtime.Register("updateLegend", "()V", "GetUpdateLegendHandler")]
        public virtual void UpdateLegend()
        {
            if (id_updateLegend == IntPtr.Zero)
                id_updateLegend = JNIEnv.GetMethodID(class_ref, "updateLegend", "()V");
            // As in the other overridable methods, an exact type calls virtually and a subclass
            // calls the Java implementation directly so that base.UpdateLegend does not recurse.
            if (((object)this).GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_updateLegend);
            else
                JNIEnv.CallNonvirtualVoidMethod(((global::Java.Lang.Object)this).Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "updateLegend", "()V"));
        }
    }
}
