/*
 * Exposes Java legend classes to managed code through JNI: a pie legend item factory, wrappers for
 * Java objects that implement the legend item and legend item factory interfaces, and an abstract
 * legend item base with its own wrapper. A managed call looks up a Java method ID once and caches
 * it in a field. It then packs the arguments into a stack-allocated JValue array, calls into Java,
 * and wraps any returned local reference with GetObject. Calls from Java arrive through static n_
 * methods. Their delegates are built lazily by the Get...Handler methods named in the Register
 * attributes, and each one finds the managed peer and forwards to the virtual or abstract member.
 * Constructors create a Java instance only when the peer has no handle yet.
 */
namespace SciChart.Charting.Visuals.Legend
{
    using System;

    using Android.Runtime;

    /// <summary>
    /// Register ties this managed type to the Java class name; DoNotGenerateAcw means no Java
    /// callable wrapper is produced for this type itself.
    /// </summary>
    [global::Android.Runtime.Register("com/scichart/charting/visuals/legend/DefaultPieLegendItemsFactory", DoNotGenerateAcw = true)]
    public class DefaultPieLegendItemsFactory : global::SciChart.Charting.Visuals.Legend.DefaultLegendItemFactoryBase
    {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultPieLegendItemsFactory']"
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref argument stores the looked-up class in java_class_handle, so later
		/// reads reuse it; "new" hides the base class members of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/DefaultPieLegendItemsFactory", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe the exact class this wrapper binds;
		/// CreateLegendItem compares GetType() against ThresholdType to tell a plain instance from
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultPieLegendItemsFactory); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected DefaultPieLegendItemsFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on first direct construction
		/// and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultPieLegendItemsFactory']/constructor[@name='DefaultPieLegendItemsFactory' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public DefaultPieLegendItemsFactory ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer is already bound to a Java object, so creating
			// another Java instance here would leave it unused.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, creation goes through the runtime type with signature "()V",
			// so Java builds the subclass's own Java counterpart rather than a plain
			// DefaultPieLegendItemsFactory.
			if (GetType () != typeof (DefaultPieLegendItemsFactory)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle must run before FinishCreateInstance, because the constructor call is
				// made on the handle the peer now holds.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact-type path: the constructor ID is resolved on this class once, then the
			// instance is allocated and constructed in the same two steps.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate for Java's createLegendItem callback, created once by the handler below and
		/// kept for later requests.
		/// </summary>
		static Delegate cb_createLegendItem_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CreateLegendItem; the runtime calls it to obtain the
		/// native entry point for that Java method.
		/// </summary>
		static Delegate GetCreateLegendItem_Landroid_view_View_Handler ()
		{
			if (cb_createLegendItem_Landroid_view_View_ == null)
				cb_createLegendItem_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLegendItem_Landroid_view_View_);
			return cb_createLegendItem_Landroid_view_View_;
		}

		/// <summary>
		/// Entry from Java: finds the managed peers for the receiver and the view without taking
		/// ownership, since JNI owns those references. It then calls the virtual CreateLegendItem,
		/// so a managed override runs, and returns the result as a new local handle for Java.
		/// </summary>
		static IntPtr n_CreateLegendItem_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_legendItemView)
		{
			global::SciChart.Charting.Visuals.Legend.DefaultPieLegendItemsFactory __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.DefaultPieLegendItemsFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View legendItemView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_legendItemView, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateLegendItem (legendItemView));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java createLegendItem(View), resolved on this class's class_ref the first
		/// time the method is called.
		/// </summary>
		static IntPtr id_createLegendItem_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='DefaultPieLegendItemsFactory']/method[@name='createLegendItem' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;", "GetCreateLegendItem_Landroid_view_View_Handler")]
		protected override unsafe global::SciChart.Charting.Visuals.Legend.LegendItemBase CreateLegendItem (global::Android.Views.View legendItemView)
		{
			if (id_createLegendItem_Landroid_view_View_ == IntPtr.Zero)
				id_createLegendItem_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;");
			// One stack slot holding the view argument; it lives only for the duration of this
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (legendItemView);

			global::SciChart.Charting.Visuals.Legend.LegendItemBase __ret;
			// If the object is exactly this type, a normal virtual call is used. A managed
			// subclass's Java counterpart would route a virtual call back into its managed
			// override, so that case uses a nonvirtual call on ThresholdClass to reach this
			// class's Java implementation. In both cases TransferLocalRef hands the returned local
			// reference to the wrapper.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (JNIEnv.CallObjectMethod (Handle, id_createLegendItem_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createLegendItem", "(Landroid/view/View;)Lcom/scichart/charting/visuals/legend/LegendItemBase;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

    }

    /// <summary>
    /// Wraps a Java object that implements ILegendItem when no more specific managed class is bound
    /// to it; every member calls straight into Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/ILegendItem", DoNotGenerateAcw=true)]
	internal class ILegendItemInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Legend.ILegendItem {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/interface[@name='ILegendItem']"
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/legend/ILegendItem");
		/// <summary>
		/// Global reference to the wrapped object's own runtime class rather than the interface;
		/// method IDs are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the object's concrete class, so threshold checks see the real Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILegendItemInvoker); }
		}

		/// <summary>
		/// Returns the managed ILegendItem for a handle, wrapping it according to transfer.
		/// </summary>
		public static global::SciChart.Charting.Visuals.Legend.ILegendItem GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface is rejected before any peer is bound; the message names the actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					string.Format (
						"Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.scichart.charting.visuals.legend.ILegendItem"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a repeated Dispose does not delete
		/// it twice; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is only valid in the current JNI frame.
		/// It is promoted to a global one so it outlives the frame, and the local copy is freed at
		/// once.
		/// </summary>
		public ILegendItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java's getItemView callback.
		/// </summary>
		static Delegate cb_getItemView;
#pragma warning disable 0169
		static Delegate GetGetItemViewHandler ()
		{
			if (cb_getItemView == null)
				cb_getItemView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetItemView);
			return cb_getItemView;
		}

		/// <summary>
		/// Entry from Java: resolves the peer as ILegendItem and returns its ItemView as a fresh
		/// local handle.
		/// </summary>
		static IntPtr n_GetItemView (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Legend.ILegendItem __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ItemView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance rather than static, because it is looked up on this instance's own
		/// class_ref, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_getItemView;
		public global::Android.Views.View ItemView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/interface[@name='ILegendItem']/method[@name='getItemView' and count(parameter)=0]"
			get {
				if (id_getItemView == IntPtr.Zero)
					id_getItemView = JNIEnv.GetMethodID (class_ref, "getItemView", "()Landroid/view/View;");
				// The returned local reference is handed to the View wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getItemView), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java's bindSource callback.
		/// </summary>
		static Delegate cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
#pragma warning disable 0169
		static Delegate GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler ()
		{
			if (cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == null)
				cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_);
			return cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
		}

		/// <summary>
		/// Entry from Java: resolves the receiver, source and legend without taking ownership, then
		/// forwards both arguments to BindSource in the same order.
		/// </summary>
		static void n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_legend)
		{
			global::SciChart.Charting.Visuals.Legend.ILegendItem __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object source = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_source, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Legend.SciChartLegend legend = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.SciChartLegend> (native_legend, JniHandleOwnership.DoNotTransfer);
			__this.BindSource (source, legend);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance bindSource method ID, resolved against this object's class_ref.
		/// </summary>
		IntPtr id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
		public unsafe void BindSource (global::Java.Lang.Object source, global::SciChart.Charting.Visuals.Legend.SciChartLegend legend)
		{
			if (id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == IntPtr.Zero)
				id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNIEnv.GetMethodID (class_ref, "bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V");
			// Two slots, filled in the Java parameter order: source first, then legend.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (source);
			__args [1] = new JValue (legend);
			JNIEnv.CallVoidMethod  (Handle, id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args);
		}

		/// <summary>
		/// Cached delegate for Java's applyThemeProvider callback.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Entry from Java: resolves the receiver and the theme provider, then calls
		/// ApplyThemeProvider on the managed peer.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			global::SciChart.Charting.Visuals.Legend.ILegendItem __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance applyThemeProvider method ID, looked up on first use.
		/// </summary>
		IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		public unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			// The theme provider is passed as a single object argument; the Java method returns
			// nothing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
		}

	}
    
	/// <summary>
	/// Wraps a Java object that implements ILegendItemsFactory, using the same pattern as
	/// ILegendItemInvoker: checked construction, a per-object global class reference and lazily
	/// resolved method IDs.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/legend/ILegendItemsFactory", DoNotGenerateAcw=true)]
	internal class ILegendItemsFactoryInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/interface[@name='ILegendItemsFactory']"
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/legend/ILegendItemsFactory");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, used for method lookups and
		/// freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILegendItemsFactoryInvoker); }
		}

		public static global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object does not implement ILegendItemsFactory before the base
		/// constructor binds them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					string.Format (
						"Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"com.scichart.charting.visuals.legend.ILegendItemsFactory"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference once, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Keeps a global copy of the object's class and frees the temporary local reference.
		/// </summary>
		public ILegendItemsFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java's createLegendItem(ViewGroup) callback.
		/// </summary>
		static Delegate cb_createLegendItem_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetCreateLegendItem_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_createLegendItem_Landroid_view_ViewGroup_ == null)
				cb_createLegendItem_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateLegendItem_Landroid_view_ViewGroup_);
			return cb_createLegendItem_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Entry from Java: resolves the factory and the parent ViewGroup, calls CreateLegendItem,
		/// and returns the new item as a local handle.
		/// </summary>
		static IntPtr n_CreateLegendItem_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItemsFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateLegendItem (parent));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for createLegendItem(ViewGroup), resolved on this object's
		/// class_ref.
		/// </summary>
		IntPtr id_createLegendItem_Landroid_view_ViewGroup_;
		public unsafe global::SciChart.Charting.Visuals.Legend.ILegendItem CreateLegendItem (global::Android.Views.ViewGroup parent)
		{
			if (id_createLegendItem_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_createLegendItem_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "createLegendItem", "(Landroid/view/ViewGroup;)Lcom/scichart/charting/visuals/legend/ILegendItem;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parent);
			// Calls the Java factory with the parent and wraps the returned item as ILegendItem,
			// taking over the local reference.
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.ILegendItem> (JNIEnv.CallObjectMethod  (Handle, id_createLegendItem_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']"
	[global::Android.Runtime.Register("com/scichart/charting/visuals/legend/LegendItemBase", DoNotGenerateAcw=true)]
	public abstract class LegendItemBase : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Legend.ILegendItem {
		/// <summary>
		/// Cached Java class for LegendItemBase; FindClass stores it in java_class_handle on first
		/// access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/scichart/charting/visuals/legend/LegendItemBase", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LegendItemBase); }
		}

		/// <summary>
		/// Wraps an existing Java LegendItemBase; used when the runtime binds a Java object to a
		/// managed peer.
		/// </summary>
		protected LegendItemBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java constructor that takes a View, resolved on first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_view_View_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']/constructor[@name='LegendItemBase' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/view/View;)V", "")]
		protected unsafe LegendItemBase (global::Android.Views.View itemView)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already bound peer keeps its Java object, and no new instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments are packed before the branch because both creation paths pass the same
			// view.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (itemView);

			// A managed subclass is created through its own runtime type, so Java builds the
			// matching derived class that can call its overrides.
			if (GetType () != typeof (LegendItemBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/view/View;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/view/View;)V", __args);
				return;
			}

			// Exact-type path: resolves the View constructor on LegendItemBase once, then
			// allocates and constructs the object.
			if (id_ctor_Landroid_view_View_ == IntPtr.Zero)
				id_ctor_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/view/View;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_view_View_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_view_View_, __args);
		}

		/// <summary>
		/// Cached delegate for Java's bindSource callback on LegendItemBase.
		/// </summary>
		static Delegate cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
#pragma warning disable 0169
		static Delegate GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler ()
		{
			if (cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == null)
				cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_);
			return cb_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;
		}

		/// <summary>
		/// Entry from Java: finds the LegendItemBase peer and calls its abstract BindSource, so the
		/// managed subclass's override receives the source and legend.
		/// </summary>
		static void n_BindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_legend)
		{
			global::SciChart.Charting.Visuals.Legend.LegendItemBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object source = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_source, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Legend.SciChartLegend legend = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.SciChartLegend> (native_legend, JniHandleOwnership.DoNotTransfer);
			__this.BindSource (source, legend);
		}
#pragma warning restore 0169

		/// <summary>
		/// The handler name in Register links Java's bindSource to the n_ method above; every
		/// concrete subclass must implement it.
		/// </summary>
		[global::Android.Runtime.Register ("bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", "GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler")]
		public abstract void BindSource (global::Java.Lang.Object source, global::SciChart.Charting.Visuals.Legend.SciChartLegend legend);

		/// <summary>
		/// Static, because it is looked up on the fixed LegendItemBase class rather than a
		/// per-object class.
		/// </summary>
		static IntPtr id_getItemView;
		/// <summary>
		/// Not virtual and registered with an empty connector, so this getter always calls Java's
		/// getItemView and is not overridable from managed code.
		/// </summary>
		public global::Android.Views.View ItemView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']/method[@name='getItemView' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getItemView", "()Landroid/view/View;", "")]
			get {
				if (id_getItemView == IntPtr.Zero)
					id_getItemView = JNIEnv.GetMethodID (class_ref, "getItemView", "()Landroid/view/View;");
				// The returned local reference is taken over by the View wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getItemView), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java's applyThemeProvider callback on LegendItemBase.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Entry from Java: resolves the peer and the theme provider, then calls the abstract
		/// ApplyThemeProvider.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			global::SciChart.Charting.Visuals.Legend.LegendItemBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Legend.LegendItemBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract: subclasses supply the theming logic, and Java reaches it through the handler
		/// named in Register.
		/// </summary>
		[global::Android.Runtime.Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public abstract void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']"
	[global::Android.Runtime.Register("com/scichart/charting/visuals/legend/LegendItemBase", DoNotGenerateAcw=true)]
	internal class LegendItemBaseInvoker : LegendItemBase {
		/// <summary>
		/// Used to wrap a Java object whose class extends LegendItemBase when no managed subclass
		/// is bound to it; it implements the abstract members by calling into Java.
		/// </summary>
		public LegendItemBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the wrapper's own type as the threshold type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LegendItemBaseInvoker); }
		}

		/// <summary>
		/// Static ID, resolved on LegendItemBase's class_ref the first time BindSource is called
		/// through a wrapped object.
		/// </summary>
		static IntPtr id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']/method[@name='bindSource' and count(parameter)=2 and parameter[2][@type='com.scichart.charting.visuals.legend.SciChartLegend']]"
		[global::Android.Runtime.Register ("bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V", "GetBindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_Handler")]
		public override unsafe void BindSource (global::Java.Lang.Object source, global::SciChart.Charting.Visuals.Legend.SciChartLegend legend)
		{
			if (id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ == IntPtr.Zero)
				id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_ = JNIEnv.GetMethodID (class_ref, "bindSource", "(Ljava/lang/Object;Lcom/scichart/charting/visuals/legend/SciChartLegend;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (source);
			__args [1] = new JValue (legend);
			// A plain virtual JNI call, so the bindSource implementation in the Java object's
			// actual class runs.
			JNIEnv.CallVoidMethod  (Handle, id_bindSource_Ljava_lang_Object_Lcom_scichart_charting_visuals_legend_SciChartLegend_, __args);
		}

		/// <summary>
		/// Static applyThemeProvider method ID, shared by every wrapped object and resolved on
		/// LegendItemBase.
		/// </summary>
		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.legend']/class[@name='LegendItemBase']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[global::Android.Runtime.Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public override unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			// A virtual JNI call with one argument; Java dispatches to the object's own
			// applyThemeProvider.
			JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
		}

	}

}
