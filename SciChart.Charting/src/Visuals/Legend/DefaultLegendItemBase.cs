/*
 * Exposes Java legend item and legend item factory classes to .NET through JNI, with each managed
 * object forwarding to a Java object reached through Handle. Each class finds its Java class
 * lazily through class_ref and caches field and method IDs in static fields the first time they
 * are used. Calls from Java into overridable members enter through static n_ callbacks, whose
 * delegates come from the handler getters named in the Register attributes; these callbacks wrap
 * the raw handles and invoke the managed virtual member. Managed calls to overridable members
 * compare the runtime type with ThresholdType to choose a virtual JNI call or a nonvirtual call on
 * ThresholdClass. Constructors create a Java object only while Handle is still zero.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SciChart.Charting.Visuals.Legend
{
    /// <summary>
    /// Abstract wrapper for a Java legend item that has check box, text and point marker fields;
    /// DoNotGenerateAcw tells the Android build not to emit a Java callable wrapper for this type,
    /// because the Java class it names already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/DefaultLegendItemBase", DoNotGenerateAcw=true)]
    public abstract class DefaultLegendItemBase : global::SciChart.Charting.Visuals.Legend.LegendItemBase {
        /// <summary>
        /// Field IDs for the three Java fields; each stays IntPtr.Zero until its property is first
        /// read or written, and is then reused for the life of the process.
        /// </summary>
        static IntPtr checkBox_jfieldId;
        static IntPtr name_jfieldId;
        static IntPtr pointMarker_jfieldId;

        /// <summary>
        /// Reads and writes the Java field checkBox directly, with no Java getter or setter
        /// involved, so a new value is visible to Java code at once.
        /// </summary>
        [Register ("checkBox")]
        protected unsafe global::Android.Widget.CheckBox CheckBox {
            get {
                // The type signature must match the Java field's declared type exactly, or
                // GetFieldID finds no field.
                if (checkBox_jfieldId == IntPtr.Zero)
                    checkBox_jfieldId = JNIEnv.GetFieldID (class_ref, "checkBox", "Landroid/widget/CheckBox;");
                // GetObjectField returns a new local reference; TransferLocalRef passes ownership
                // of it to GetObject, so the getter does not keep the local reference alive
                // itself.
                return global::Java.Lang.Object.GetObject<global::Android.Widget.CheckBox> (JNIEnv.GetObjectField (Handle, checkBox_jfieldId), JniHandleOwnership.TransferLocalRef);
            }

            // The setter does its own lazy lookup, so writing before any read works.
            set {
                if (checkBox_jfieldId == IntPtr.Zero)
                    checkBox_jfieldId = JNIEnv.GetFieldID (class_ref, "checkBox", "Landroid/widget/CheckBox;");
            
                // A local reference is made only for the duration of SetField; once stored, the
                // Java field keeps the object reachable on its own, so deleting the local
                // reference does not clear the field.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value); 
                try {
                    JNIEnv.SetField (Handle, checkBox_jfieldId, native_value);
                } finally {
                    // Runs even when SetField throws, so each assignment releases exactly the one
                    // local reference it created.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same field access pattern as CheckBox, bound to the Java field name of type TextView.
        /// </summary>
        [Register ("name")]
        protected unsafe global::Android.Widget.TextView Name {
            get {
                if (name_jfieldId == IntPtr.Zero)
                    name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Landroid/widget/TextView;");
                return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (JNIEnv.GetObjectField (Handle, name_jfieldId), JniHandleOwnership.TransferLocalRef);
            }

            set {
                if (name_jfieldId == IntPtr.Zero)
                    name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Landroid/widget/TextView;");
            
                // Local reference lifetime matches the CheckBox setter: created here, deleted in
                // the finally after the store.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value); 
                try {
                    JNIEnv.SetField (Handle, name_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same field access pattern, bound to the Java field pointMarker of type
        /// LegendPointMarker.
        /// </summary>
        [Register ("pointMarker")]
        protected unsafe global::SciChart.Charting.Visuals.Legend.LegendPointMarker PointMarker {
            get {
                if (pointMarker_jfieldId == IntPtr.Zero)
                    pointMarker_jfieldId = JNIEnv.GetFieldID (class_ref, "pointMarker", "Lcom/scichart/charting/visuals/legend/LegendPointMarker;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendPointMarker> (JNIEnv.GetObjectField (Handle, pointMarker_jfieldId), JniHandleOwnership.TransferLocalRef);
            }

            set {
                if (pointMarker_jfieldId == IntPtr.Zero)
                    pointMarker_jfieldId = JNIEnv.GetFieldID (class_ref, "pointMarker", "Lcom/scichart/charting/visuals/legend/LegendPointMarker;");
            
                // The local reference is freed in the finally whether or not SetField succeeds.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value); 
                try {
                    JNIEnv.SetField (Handle, pointMarker_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cache for the Java class reference; FindClass fills it through the ref argument on the
        /// first call and returns the cached value afterward.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field and method ID in this class is looked up against this class; subclasses hide
        /// it with their own class_ref, so members declared here keep resolving against
        /// DefaultLegendItemBase.
        /// </summary>
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/DefaultLegendItemBase", ref java_class_handle); }
        }

        /// <summary>
        /// The Java class whose implementation runs when an overridable call must skip Java-side
        /// overrides.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with the runtime type in each overridable wrapper: equal means a plain virtual
        /// call, unequal means a managed subclass is calling, so the nonvirtual path is taken.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultLegendItemBase); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this wrapper takes
        /// over the reference passed in.
        /// </summary>
        protected DefaultLegendItemBase(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// Cached delegate for the Java-to-managed applyThemeProvider callback, created once on
        /// first request.
        /// </summary>
        static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in ApplyThemeProvider's Register attribute; it wraps n_ApplyThemeProvider
        /// with JNINativeWrapper.CreateDelegate once and returns the same delegate on later calls.
        /// </summary>
        static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
        {
            if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
                cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
            return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        }

        /// <summary>
        /// Entry point when Java calls applyThemeProvider on an object that has a managed peer; its
        /// arguments are raw JNI handles.
        /// </summary>
        static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
        {
            // DoNotTransfer because the handles belong to the Java caller's frame and must not be
            // released here.
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.DefaultLegendItemBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var themeProvider = global::Java.Lang.Object.GetObject<SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the managed virtual method, so a C# override of
            // ApplyThemeProvider runs.
            __this.ApplyThemeProvider (themeProvider);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the bindSource callback, built once like the theme provider one.
        /// </summary>
        static Delegate cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in BindSource's Register attribute; it returns the single cached delegate.
        /// </summary>
        static Delegate GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler ()
        {
            if (cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == null)
                cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_);
            return cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
        }

        /// <summary>
        /// Java-to-managed entry for bindSource; the source arrives as a plain Java object and the
        /// legend as SciChartLegend.
        /// </summary>
        static void n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_legend)
        {
            // Each of the three handles is wrapped without taking ownership, since Java still owns
            // those references.
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.DefaultLegendItemBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var source = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_source, JniHandleOwnership.DoNotTransfer);
            var legend = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.SciChartLegend> (native_legend, JniHandleOwnership.DoNotTransfer);
            // Goes through the managed virtual, so an override in a C# subclass receives the call.
            __this.BindSource (source, legend);
        }
#pragma warning restore 0169
        
        /// <summary>
        /// Cached ID of the Java constructor that takes a View.
        /// </summary>
        static IntPtr id_ctor_Landroid_view_View_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemBase']/constructor[@name='DefaultLegendItemBase' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register (".ctor", "(Landroid/view/View;)V", "")]
        protected unsafe DefaultLegendItemBase (global::Android.Views.View itemView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached to this instance, and
            // creating another would leave the first unreferenced from managed code.
            if (Handle != IntPtr.Zero)
                return;

            // Stack allocated argument array; it lives only until the constructor returns, which
            // is long enough because both creation calls finish before then.
            JValue* __args = stackalloc JValue[1];
            __args [0] = new JValue (itemView);
            // For a managed subclass, the Java class to create is the one registered for the
            // runtime type, so creation goes by Type and signature; the cached ID below belongs to
            // DefaultLegendItemBase and would build the wrong class.
            if (GetType () != typeof (DefaultLegendItemBase)) {
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/view/View;)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                // The handle is set between StartCreateInstance and FinishCreateInstance, so this
                // managed object is already tied to the Java object while its Java constructor
                // runs with the same arguments.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/view/View;)V", __args);
                return;
            }

            // Only an exact DefaultLegendItemBase gets here; the constructor ID is looked up once
            // and reused.
            if (id_ctor_Landroid_view_View_ == IntPtr.Zero)
                id_ctor_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/view/View;)V");
            SetHandle (
                global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_view_View_, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_view_View_, __args);
        }

        /// <summary>
        /// Cached ID for the virtual applyThemeProvider call.
        /// </summary>
        static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemBase']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
        [Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
        public override unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
        {
            if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
                id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
            // One argument slot holding the theme provider reference.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (themeProvider);
            // Example: for DefaultPieLegendItem, GetType and ThresholdType match, so the call is
            // virtual. For a C# class MyItem derived from DefaultPieLegendItem, they differ, so
            // the call goes nonvirtually to DefaultPieLegendItem's Java method. This prevents
            // MyItem's base call from dispatching to MyItem's Java peer and back into the managed
            // override in a loop. The nonvirtual branch looks up the ID on every call, since
            // ThresholdClass depends on the subclass.
            if (((object) this).GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
        }

        /// <summary>
        /// Cached ID for the virtual bindSource call.
        /// </summary>
        static IntPtr id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemBase']/method[@name='bindSource' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.scichart.charting.visuals.legend.SciChartLegend']]"
        [Register ("bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", "GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler")]
        public override unsafe void BindSource (global::Java.Lang.Object source, global::SciChart.Charting.Visuals.Legend.SciChartLegend legend)
        {
            if (id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == IntPtr.Zero)
                id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNIEnv.GetMethodID (class_ref, "bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V");
            // Two argument slots, in the order of the Java signature: source first, then legend.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (source);
            __args [1] = new JValue (legend);
            // Same virtual or nonvirtual choice as ApplyThemeProvider, so a C# override can call
            // base.BindSource without recursing.
            if (((object) this).GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V"), __args);
        }

        /// <summary>
        /// Cached static method ID for convertToVisibility.
        /// </summary>
        static IntPtr id_convertToVisibility_Z;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemBase']/method[@name='convertToVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("convertToVisibility", "(Z)I", "")]
        protected static unsafe int ConvertToVisibility (bool isVisible)
        {
            if (id_convertToVisibility_Z == IntPtr.Zero)
                id_convertToVisibility_Z = JNIEnv.GetStaticMethodID (class_ref, "convertToVisibility", "(Z)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (isVisible);
            // The int comes back from Java unchanged; this method does not interpret it.
            return JNIEnv.CallStaticIntMethod (class_ref, id_convertToVisibility_Z, __args);
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemBase']"
    [Register ("com/scichart/charting/visuals/legend/DefaultLegendItemBase", DoNotGenerateAcw=true)]
    internal class DefaultLegendItemBaseInvoker : DefaultLegendItemBase {
        /// <summary>
        /// Concrete class that lets a Java object declared as the abstract DefaultLegendItemBase be
        /// wrapped when no managed subclass exists.
        /// </summary>
        public DefaultLegendItemBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        /// <summary>
        /// Returns the invoker's own type so GetType equals ThresholdType for invoker instances;
        /// calls then stay virtual and reach whatever Java class the object really is.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultLegendItemBaseInvoker); }
        }
    }

    /// <summary>
    /// Abstract wrapper for a Java legend item factory; it implements ILegendItemsFactory and
    /// leaves the View based CreateLegendItem to subclasses.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/DefaultLegendItemFactoryBase", DoNotGenerateAcw=true)]
    public abstract class DefaultLegendItemFactoryBase : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory {

        /// <summary>
        /// Class reference cache for DefaultLegendItemFactoryBase, filled on first use through
        /// FindClass.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/DefaultLegendItemFactoryBase", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with the runtime type in CreateLegendItemView to pick a virtual or nonvirtual
        /// call.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultLegendItemFactoryBase); }
        }

        /// <summary>
        /// Wraps an existing Java factory object without creating a new one.
        /// </summary>
        protected DefaultLegendItemFactoryBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']/constructor[@name='DefaultLegendItemFactoryBase' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe DefaultLegendItemFactoryBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Handle that is already set means a Java object exists, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Subclasses are created by Type so their registered Java class is built; Array.Empty
            // supplies the empty argument list without allocating.
            if (GetType () != typeof (DefaultLegendItemFactoryBase)) {
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
                return;
            }

            // The no-argument constructor ID is resolved once, only for an exact
            // DefaultLegendItemFactoryBase.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
        }

        /// <summary>
        /// Cached delegate for Java calls to createLegendItem(View), created on first request.
        /// </summary>
        static Delegate cb_createLegendItem_Landroid_view_View_;
#pragma warning disable 0169
        static Delegate GetCreateLegendItem_Landroid_view_View_Handler ()
        {
            if (cb_createLegendItem_Landroid_view_View_ == null)
                cb_createLegendItem_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLegendItem_Landroid_view_View_);
            return cb_createLegendItem_Landroid_view_View_;
        }

        /// <summary>
        /// Java-to-managed entry for the abstract View based createLegendItem; the managed result
        /// is turned into a local reference, which Java receives as the return value.
        /// </summary>
        static IntPtr n_CreateLegendItem_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_legendItemView)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.DefaultLegendItemFactoryBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var legendItemView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_legendItemView, JniHandleOwnership.DoNotTransfer);
            // CreateLegendItem is abstract here, so this call always reaches a subclass
            // implementation, such as the invoker's or DefaultLegendItemsFactory's.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateLegendItem (legendItemView));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']/method[@name='createLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register ("createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;", "GetCreateLegendItem_Landroid_view_View_Handler")]
        protected abstract global::SciChart.Charting.Visuals.Legend.LegendItemBase CreateLegendItem (global::Android.Views.View legendItemView);

        /// <summary>
        /// Cached ID for the ViewGroup overload of createLegendItem.
        /// </summary>
        static IntPtr id_createLegendItem_Landroid_view_ViewGroup_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']/method[@name='createLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup']]"
        [Register ("createLegendItem", "(Landroid/view/ViewGroup;)Lcom/scichart/charting/visuals/legend/ILegendItem;", "")]
        public unsafe global::SciChart.Charting.Visuals.Legend.ILegendItem CreateLegendItem (global::Android.Views.ViewGroup parent)
        {
            if (id_createLegendItem_Landroid_view_ViewGroup_ == IntPtr.Zero)
                id_createLegendItem_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "createLegendItem", "(Landroid/view/ViewGroup;)Lcom/scichart/charting/visuals/legend/ILegendItem;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (parent);
            return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (JNIEnv.CallObjectMethod (Handle, id_createLegendItem_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
        }


        /// <summary>
        /// Cached delegate for Java calls to createLegendItemView.
        /// </summary>
        static Delegate cb_createLegendItemView_Landroid_view_ViewGroup_;
#pragma warning disable 0169
        static Delegate GetCreateLegendItemView_Landroid_view_ViewGroup_Handler ()
        {
            if (cb_createLegendItemView_Landroid_view_ViewGroup_ == null)
                cb_createLegendItemView_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLegendItemView_Landroid_view_ViewGroup_);
            return cb_createLegendItemView_Landroid_view_ViewGroup_;
        }

        /// <summary>
        /// Lets Java reach a C# override of CreateLegendItemView; the returned View becomes a new
        /// local reference for the Java caller.
        /// </summary>
        static IntPtr n_CreateLegendItemView_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.DefaultLegendItemFactoryBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateLegendItemView (parent));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the virtual createLegendItemView call.
        /// </summary>
        static IntPtr id_createLegendItemView_Landroid_view_ViewGroup_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']/method[@name='createLegendItemView' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup']]"
        [Register ("createLegendItemView", "(Landroid/view/ViewGroup;)Landroid/view/View;", "GetCreateLegendItemView_Landroid_view_ViewGroup_Handler")]
        protected virtual unsafe global::Android.Views.View CreateLegendItemView (global::Android.Views.ViewGroup parent)
        {
            if (id_createLegendItemView_Landroid_view_ViewGroup_ == IntPtr.Zero)
                id_createLegendItemView_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "createLegendItemView", "(Landroid/view/ViewGroup;)Landroid/view/View;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (parent);
            global::Android.Views.View __ret;
            // Virtual when the runtime type is exactly ThresholdType; otherwise Java's own
            // implementation runs through a nonvirtual call, so a C# override calling base does
            // not loop back into itself.
            if (((object) this).GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_createLegendItemView_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createLegendItemView", "(Landroid/view/ViewGroup;)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']"
    [Register ("com/scichart/charting/visuals/legend/DefaultLegendItemFactoryBase", DoNotGenerateAcw=true)]
    internal class DefaultLegendItemFactoryBaseInvoker : DefaultLegendItemFactoryBase {
        /// <summary>
        /// Concrete factory that wraps Java objects declared as DefaultLegendItemFactoryBase.
        /// </summary>
        public DefaultLegendItemFactoryBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        /// <summary>
        /// Matches the invoker's own type so its calls stay virtual on the Java side.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultLegendItemFactoryBaseInvoker); }
        }

        /// <summary>
        /// Separate ID cache used only by the invoker's CreateLegendItem.
        /// </summary>
        static IntPtr id_createLegendItem_Landroid_view_View_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemFactoryBase']/method[@name='createLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register ("createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;", "GetCreateLegendItem_Landroid_view_View_Handler")]
        protected override unsafe global::SciChart.Charting.Visuals.Legend.LegendItemBase CreateLegendItem (global::Android.Views.View legendItemView)
        {
            if (id_createLegendItem_Landroid_view_View_ == IntPtr.Zero)
                id_createLegendItem_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (legendItemView);
            return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (JNIEnv.CallObjectMethod (Handle, id_createLegendItem_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
        }

    }

    /// <summary>
    /// Concrete factory whose Java class supplies CreateLegendItem; C# code can subclass it and
    /// override that method.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/DefaultLegendItemsFactory", DoNotGenerateAcw=true)]
    public class DefaultLegendItemsFactory : global::SciChart.Charting.Visuals.Legend.DefaultLegendItemFactoryBase {

        /// <summary>
        /// Hides the base cache with new, so lookups in this class resolve against
        /// DefaultLegendItemsFactory while base members keep using the base class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/DefaultLegendItemsFactory", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// A runtime type other than DefaultLegendItemsFactory means a C# subclass, which switches
        /// CreateLegendItem to the nonvirtual path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultLegendItemsFactory); }
        }

        /// <summary>
        /// Wraps an existing Java DefaultLegendItemsFactory object.
        /// </summary>
        protected DefaultLegendItemsFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemsFactory']/constructor[@name='DefaultLegendItemsFactory' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe DefaultLegendItemsFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already attached.
            if (Handle != IntPtr.Zero)
                return;

            // Derived managed types create their own registered Java class through the Type
            // overload.
            if (GetType () != typeof (DefaultLegendItemsFactory)) {
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
                return;
            }

            // Exact DefaultLegendItemsFactory instances use this class's no-argument constructor
            // ID, cached after the first lookup.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
        }

        /// <summary>
        /// Delegate cache of its own, separate from the base class field with the same name, so the
        /// callback resolves the receiver as DefaultLegendItemsFactory.
        /// </summary>
        static Delegate cb_createLegendItem_Landroid_view_View_;
#pragma warning disable 0169
        static Delegate GetCreateLegendItem_Landroid_view_View_Handler ()
        {
            if (cb_createLegendItem_Landroid_view_View_ == null)
                cb_createLegendItem_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLegendItem_Landroid_view_View_);
            return cb_createLegendItem_Landroid_view_View_;
        }

        /// <summary>
        /// Called from Java on objects with a managed peer; the managed CreateLegendItem result is
        /// returned as a new local reference.
        /// </summary>
        static IntPtr n_CreateLegendItem_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_legendItemView)
        {
            var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.Legend.DefaultLegendItemsFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var legendItemView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_legendItemView, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateLegendItem (legendItemView));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// ID cache for this class's createLegendItem(View), separate from the invoker's.
        /// </summary>
        static IntPtr id_createLegendItem_Landroid_view_View_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultLegendItemsFactory']/method[@name='createLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register ("createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;", "GetCreateLegendItem_Landroid_view_View_Handler")]
        protected override unsafe global::SciChart.Charting.Visuals.Legend.LegendItemBase CreateLegendItem (global::Android.Views.View legendItemView)
        {
            if (id_createLegendItem_Landroid_view_View_ == IntPtr.Zero)
                id_createLegendItem_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (legendItemView);
            global::SciChart.Charting.Visuals.Legend.LegendItemBase __ret;
            // Example: a C# class MyFactory derived from DefaultLegendItemsFactory that calls
            // base.CreateLegendItem takes the nonvirtual branch and runs
            // DefaultLegendItemsFactory's Java method instead of dispatching to MyFactory's Java
            // peer and back into MyFactory.
            if (((object) this).GetType () == ThresholdType)
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (JNIEnv.CallObjectMethod (Handle, id_createLegendItem_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;"), __args), JniHandleOwnership.TransferLocalRef);
            // The result was wrapped with TransferLocalRef, so the wrapper owns the local
            // reference Java returned.
            return __ret;
        }
    }

    /// <summary>
    /// Concrete legend item for pie charts; it inherits the field properties and overridable calls
    /// from DefaultLegendItemBase.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/DefaultPieLegendItem", DoNotGenerateAcw=true)]
    public class DefaultPieLegendItem : global::SciChart.Charting.Visuals.Legend.DefaultLegendItemBase {
        /// <summary>
        /// Hides the base class reference so this class's constructor ID and threshold calls
        /// resolve against DefaultPieLegendItem.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/DefaultPieLegendItem", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Serves as the threshold for C# subclasses: their ApplyThemeProvider and BindSource base
        /// calls run DefaultPieLegendItem's Java methods nonvirtually.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (DefaultPieLegendItem); }
        }

        /// <summary>
        /// Wraps an existing Java DefaultPieLegendItem without creating one.
        /// </summary>
        protected DefaultPieLegendItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        static IntPtr id_ctor_Landroid_view_View_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultPieLegendItem']/constructor[@name='DefaultPieLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
        [Register (".ctor", "(Landroid/view/View;)V", "")]
        public unsafe DefaultPieLegendItem (global::Android.Views.View itemView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, so no duplicate is created.
            if (Handle != IntPtr.Zero)
                return;

            // Holds the item view for whichever creation path follows.
            JValue* __args = stackalloc JValue[1];
            __args [0] = new JValue (itemView);
            // Derived C# types are created as their own registered Java class; only an exact
            // DefaultPieLegendItem uses the cached constructor ID below.
            if (GetType () != typeof (DefaultPieLegendItem)) {
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/view/View;)V", __args),
                    JniHandleOwnership.TransferLocalRef);
                // Completes creation after the handle is set, so the managed object is linked
                // before the Java constructor finishes.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/view/View;)V", __args);
                return;
            }

            // Looked up against DefaultPieLegendItem's class_ref, so the pie item's own
            // constructor runs rather than the base class constructor.
            if (id_ctor_Landroid_view_View_ == IntPtr.Zero)
                id_ctor_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/view/View;)V");
            SetHandle (
                global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_view_View_, __args),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_view_View_, __args);
        }
    }
}
