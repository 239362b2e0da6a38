/*
 * Exposes a Java chart-surface view to managed code by forwarding property and method calls
 * through JNI to the Java object that Handle refers to. Most members resolve their Java method ID
 * on first use, cache it in a static field, and then invoke it on Handle with arguments packed
 * into a stack-allocated JValue array. Members a subclass may override also get a static handler
 * and an n_ callback, so Java can call back into the managed override. When one of those members
 * is invoked on a subclass, it calls the Java base implementation non-virtually so that it does
 * not loop back into the override.
 */
using System;
using Android;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Java.Interop;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Core.Utility.Touch;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Layout;
using SciChart.Charting.Utility.PropertyHelpers;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Rendering;
using SciChart.Charting.Modifiers;
using SciChart.Charting.Themes;
using Java.Util.Concurrent.Atomic;

namespace SciChart.Charting.Visuals
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']"
	[Register ("com/scichart/charting/visuals/SciChartSurfaceBase", DoNotGenerateAcw=true)]
	public abstract class SciChartSurfaceBase : global::SciChart.Charting.Visuals.Layout.LayoutableViewGroup, global::SciChart.Charting.Visuals.ISciChartSurfaceBase, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Core.Framework.IContextProvider, global::SciChart.Core.Framework.IView
	{

		/// <summary>
		/// Cached reference to the Java class. It stays zero until class_ref is first read, and
		/// FindClass fills it in through the ref argument so later reads skip the lookup. The new
		/// modifier hides the base class's field, so this type resolves its own Java class rather
		/// than the parent's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID below is looked up against this class, so the name here must match the
		/// Java class in the Register attribute on the type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/SciChartSurfaceBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the point where this wrapper's Java hierarchy
		/// meets managed subclasses. The overridable methods compare GetType() with ThresholdType
		/// to choose between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SciChartSurfaceBase); }
		}

		/// <summary>
		/// Binds this wrapper to a Java object that already exists instead of creating one. The
		/// transfer argument says whether this wrapper takes over the given reference and becomes
		/// responsible for releasing it.
		/// </summary>
		protected SciChartSurfaceBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the single-argument (Context) constructor, shared across all instances
		/// after the first lookup.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/constructor[@name='SciChartSurfaceBase' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		
		public unsafe SciChartSurfaceBase (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base leaves Handle empty. A non-zero Handle here means a
			// Java object is already bound to this instance, so returning early keeps a second
			// Java object from being created.
			if (Handle != IntPtr.Zero)
				return;
			// The argument buffer lives on the stack only for this constructor call. That is
			// enough for JNI, because StartCreateInstance and FinishCreateInstance read the values
			// while the call is running.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// A managed subclass needs its own Java class so that Java can reach its overrides.
			// Passing GetType() makes StartCreateInstance create an instance of that class, and
			// only the constructor signature is given because the Java class differs for each
			// subclass.
			if (GetType () != typeof (SciChartSurfaceBase)) {
				// TransferLocalRef gives the wrapper ownership of the returned local reference.
				// SetHandle runs before the Java constructor, so the managed peer is registered
				// before any Java constructor code executes.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that was just allocated. Because Handle
				// is already set, any overridden method that the Java constructor calls reaches
				// this managed instance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Cached ID of the (Context, AttributeSet) constructor, which is the form Android uses
		/// when it inflates a view from layout XML.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/constructor[@name='SciChartSurfaceBase' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		
		public unsafe SciChartSurfaceBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The argument order must match the JNI signature string exactly: context comes first,
			// then attrs.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			if (GetType () != typeof (SciChartSurfaceBase)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Cached ID of the three-argument constructor. Following Android's View constructor rules,
		/// defStyleAttr is the theme attribute consulted for default styling.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/constructor[@name='SciChartSurfaceBase' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		
		public unsafe SciChartSurfaceBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			__args [2] = new JValue (defStyleAttr);
			if (GetType () != typeof (SciChartSurfaceBase)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Cached ID of the four-argument constructor. Under Android's View rules, defStyleRes is
		/// the style resource used when defStyleAttr supplies none.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/constructor[@name='SciChartSurfaceBase' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		
		public unsafe SciChartSurfaceBase (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The buffer length of four equals the number of parameters in the signature. If a
			// parameter is added, the buffer size and the signature string must change together.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			__args [2] = new JValue (defStyleAttr);
			__args [3] = new JValue (defStyleRes);
			if (GetType () != typeof (SciChartSurfaceBase)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args);
		}
		/// <summary>
		/// Method IDs for the property accessors below, each zero until its accessor first runs. A
		/// Java method ID stays stable for its class, so resolving it twice in concurrent first
		/// calls yields the same value.
		/// </summary>
		static IntPtr id_getIsSuspended;
		static IntPtr id_getServices;
		static IntPtr id_getTheme;
		static IntPtr id_setTheme_I;
		static IntPtr id_getUpdateSuspenderCount;
		static IntPtr id_getView;

		/// <summary>
		/// Reads the suspended flag from the Java object on every access. Nothing is cached on the
		/// managed side, so the value reflects the Java state at the moment of the call.
		/// </summary>
		public bool IsSuspended {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getIsSuspended' and count(parameter)=0]"
			[Register ("getIsSuspended", "()Z", "")]
			get {
				if (id_getIsSuspended == IntPtr.Zero)
					id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
				// CallBooleanMethod converts the JNI boolean result to a bool. No arguments are
				// passed, which matches the ()Z signature.
				return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_getIsSuspended);
			}
		}

		/// <summary>
		/// Returns the Java service container wrapped as a managed interface. Every read makes a
		/// new JNI call.
		/// </summary>
		public global::SciChart.Core.IServiceContainer Services {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getServices' and count(parameter)=0]"
			[Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// wrapper releases it and the caller receives a managed object rather than a raw
				// handle.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Theme is a plain int on the Java side. The setter forwards the value unchanged and does
		/// no range check of its own.
		/// </summary>
		public unsafe int Theme {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getTheme' and count(parameter)=0]"
			[Register ("getTheme", "()I", "")]
			get {
				if (id_getTheme == IntPtr.Zero)
					id_getTheme = JNIEnv.GetMethodID (class_ref, "getTheme", "()I");
				return global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getTheme);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='setTheme' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTheme", "(I)V", "")]
			set {
				if (id_setTheme_I == IntPtr.Zero)
					id_setTheme_I = JNIEnv.GetMethodID (class_ref, "setTheme", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTheme_I, __args);
			}
		}

		/// <summary>
		/// Returns the AtomicInteger object that getUpdateSuspenderCount yields, wrapped as a
		/// managed peer, rather than its int value. Reading the count therefore takes a further
		/// call on that object.
		/// </summary>
		public global::Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getUpdateSuspenderCount' and count(parameter)=0]"
			[Register ("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
			get {
				if (id_getUpdateSuspenderCount == IntPtr.Zero)
					id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java view reported by getView, wrapped as an Android View.
		/// </summary>
		public global::Android.Views.View View {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getView' and count(parameter)=0]"
			[Register ("getView", "()Landroid/view/View;", "")]
			get {
				if (id_getView == IntPtr.Zero)
					id_getView = JNIEnv.GetMethodID (class_ref, "getView", "()Landroid/view/View;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getView), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Dispatcher registration is not overridable from managed code. The Java method is always
		/// called virtually, and no managed callback path exists for it.
		/// </summary>
		static IntPtr id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='addMotionEventDispatcher' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IMotionEventDispatcher']]"
		[Register ("addMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V", "")]
		public unsafe void AddMotionEventDispatcher (global::SciChart.Core.Utility.Touch.IMotionEventDispatcher dispatcher)
		{
			if (id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == IntPtr.Zero)
				id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNIEnv.GetMethodID (class_ref, "addMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dispatcher);
			JNIEnv.CallVoidMethod  (Handle, id_addMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_, __args);
		}

		/// <summary>
		/// Holds the delegate that Java invokes when applyThemeProvider runs on an instance of a
		/// managed subclass. It is created once and kept in a static field, so the delegate cannot
		/// be garbage-collected while Java may still call it.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on ApplyThemeProvider; the runtime
		/// looks it up by that name when it registers native methods for a subclass.
		/// JNINativeWrapper.CreateDelegate wraps the callback so that managed exceptions are caught
		/// at the JNI boundary.
		/// </summary>
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Entry point from Java. Its parameters are the JNI environment, the Java this and the
		/// Java argument, all passed as raw handles.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			// DoNotTransfer is used because these references belong to the calling JNI frame.
			// GetObject looks up the managed peer that is already bound to native__this.
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a subclass override of ApplyThemeProvider runs.
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			// Instances of exactly this type call Java virtually. For a managed subclass, Java's
			// virtual dispatch would reach the subclass's Java class, call the n_ callback and
			// re-enter the managed override. So when an override calls base, this branch calls the
			// Java implementation on ThresholdClass non-virtually, and it resolves that method ID
			// on every call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Callback delegate for decrementSuspend. It follows the same pattern as the theme
		/// handler: created once and held in a static field.
		/// </summary>
		static Delegate cb_decrementSuspend;
#pragma warning disable 0169
		static Delegate GetDecrementSuspendHandler ()
		{
			if (cb_decrementSuspend == null)
				cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
			return cb_decrementSuspend;
		}

		static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed DecrementSuspend, so a subclass override receives Java's
			// call.
			__this.DecrementSuspend ();
		}
#pragma warning restore 0169

		static IntPtr id_decrementSuspend;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='decrementSuspend' and count(parameter)=0]"
		[Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
		public virtual unsafe void DecrementSuspend ()
		{
			if (id_decrementSuspend == IntPtr.Zero)
				id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
			// Makes the same virtual versus non-virtual choice as ApplyThemeProvider.
			// decrementSuspend takes no arguments, so no buffer is needed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_decrementSuspend);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
		}

		/// <summary>
		/// Overload for the integer Rect. Java picks the method by its full signature, so the Rect
		/// and RectF forms need separate cached IDs.
		/// </summary>
		static IntPtr id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.Rect'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.Rect bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/Rect;Lcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [2];
			// bounds is passed as a reference to the same Java Rect object, so any write the Java
			// method makes to it shows through the managed wrapper.
			__args [0] = new JValue (bounds);
			__args [1] = new JValue (hitTestable);
			// Returns Java's boolean result unchanged.
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_getBoundsRelativeTo_Landroid_graphics_Rect_Lcom_scichart_core_framework_IHitTestable_, __args);
		}

		/// <summary>
		/// Float-precision counterpart of the Rect overload, with its own cached method ID.
		/// </summary>
		static IntPtr id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getBoundsRelativeTo' and count(parameter)=2 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool GetBoundsRelativeTo (global::Android.Graphics.RectF bounds, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "getBoundsRelativeTo", "(Landroid/graphics/RectF;Lcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (bounds);
			__args [1] = new JValue (hitTestable);
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_getBoundsRelativeTo_Landroid_graphics_RectF_Lcom_scichart_core_framework_IHitTestable_, __args);
		}

		/// <summary>
		/// Callback delegate for invalidateElement, created once and held statically like the
		/// others.
		/// </summary>
		static Delegate cb_invalidateElement;
#pragma warning disable 0169
		static Delegate GetInvalidateElementHandler ()
		{
			if (cb_invalidateElement == null)
				cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
			return cb_invalidateElement;
		}

		static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateElement ();
		}
#pragma warning restore 0169

		static IntPtr id_invalidateElement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='invalidateElement' and count(parameter)=0]"
		[Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
		public virtual unsafe void InvalidateElement ()
		{
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
			// Uses the same subclass check as the other overridable methods. A subclass that
			// overrides InvalidateElement and calls base reaches the Java implementation through
			// the non-virtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invalidateElement);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "()V"));
		}

		/// <summary>
		/// Handler for the abstract InvalidateRenderSurface. The managed side has no wrapper body,
		/// so a Java call to invalidateRenderSurface on a managed subclass runs that subclass's
		/// implementation through n_InvalidateRenderSurface.
		/// </summary>
		static Delegate cb_invalidateRenderSurface;
#pragma warning disable 0169
		static Delegate GetInvalidateRenderSurfaceHandler ()
		{
			if (cb_invalidateRenderSurface == null)
				cb_invalidateRenderSurface = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateRenderSurface);
			return cb_invalidateRenderSurface;
		}

		static void n_InvalidateRenderSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InvalidateRenderSurface ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Point test with float coordinates. x and y are passed as two JNI floats, matching the
		/// (FF)Z signature.
		/// </summary>
		static IntPtr id_isPointWithinBounds_FF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='isPointWithinBounds' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("isPointWithinBounds", "(FF)Z", "")]
		public unsafe bool IsPointWithinBounds (float x, float y)
		{
			if (id_isPointWithinBounds_FF == IntPtr.Zero)
				id_isPointWithinBounds_FF = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FF)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isPointWithinBounds_FF, __args);
		}

		/// <summary>
		/// Form that also takes an IHitTestable, which is passed as a Java reference after the two
		/// floats. The signature's separate cached ID keeps it distinct from the two-float
		/// overload.
		/// </summary>
		static IntPtr id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='isPointWithinBounds' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool IsPointWithinBounds (float x, float y, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "isPointWithinBounds", "(FFLcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			__args [2] = new JValue (hitTestable);
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isPointWithinBounds_FFLcom_scichart_core_framework_IHitTestable_, __args);
		}

		/// <summary>
		/// Callback delegate for registerServices. The Java method has two object arguments, so the
		/// delegate is a four-parameter Action: environment, this, container and context.
		/// </summary>
		static Delegate cb_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetRegisterServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_Handler ()
		{
			if (cb_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_ == null)
				cb_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_);
			return cb_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts both Java arguments to managed wrappers before calling the protected virtual
		/// RegisterServices, so a subclass can take part when Java invokes it.
		/// </summary>
		static void n_RegisterServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_container, IntPtr native_context)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer container = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_container, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RegisterServices (container, context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can call or override it. A base call from an override runs
		/// the Java implementation through the non-virtual branch.
		/// </summary>
		static IntPtr id_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='registerServices' and count(parameter)=2 and parameter[1][@type='com.scichart.core.IServiceContainer'] and parameter[2][@type='android.content.Context']]"
		[Register ("registerServices", "(Lcom/scichart/core/IServiceContainer;Landroid/content/Context;)V", "GetRegisterServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_Handler")]
		protected virtual unsafe void RegisterServices (global::SciChart.Core.IServiceContainer container, global::Android.Content.Context context)
		{
			if (id_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_ == IntPtr.Zero)
				id_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "registerServices", "(Lcom/scichart/core/IServiceContainer;Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (container);
			__args [1] = new JValue (context);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_registerServices_Lcom_scichart_core_IServiceContainer_Landroid_content_Context_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerServices", "(Lcom/scichart/core/IServiceContainer;Landroid/content/Context;)V"), __args);
		}

		/// <summary>
		/// Called virtually, like AddMotionEventDispatcher, with no managed override path.
		/// </summary>
		static IntPtr id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='removeMotionEventDispatcher' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IMotionEventDispatcher']]"
		[Register ("removeMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V", "")]
		public unsafe void RemoveMotionEventDispatcher (global::SciChart.Core.Utility.Touch.IMotionEventDispatcher dispatcher)
		{
			if (id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ == IntPtr.Zero)
				id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_ = JNIEnv.GetMethodID (class_ref, "removeMotionEventDispatcher", "(Lcom/scichart/core/utility/touch/IMotionEventDispatcher;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dispatcher);
			JNIEnv.CallVoidMethod  (Handle, id_removeMotionEventDispatcher_Lcom_scichart_core_utility_touch_IMotionEventDispatcher_, __args);
		}

		/// <summary>
		/// Callback delegate for resumeUpdates, created once and held statically.
		/// </summary>
		static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
#pragma warning disable 0169
		static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
		{
			if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
				cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
			return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		}

		/// <summary>
		/// Wraps the Java suspender handle and forwards it to the managed ResumeUpdates.
		/// </summary>
		static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Framework.IUpdateSuspender suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer);
			__this.ResumeUpdates (suspender);
		}
#pragma warning restore 0169

		/// <summary>
		/// Accepts the IUpdateSuspender type that SuspendUpdates returns. Its dispatch choice
		/// between virtual and non-virtual calls matches the other overridable methods.
		/// </summary>
		static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='resumeUpdates' and count(parameter)=1 and parameter[1][@type='com.scichart.core.framework.IUpdateSuspender']]"
		[Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler")]
		public virtual unsafe void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
		{
			if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
				id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (suspender);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V"), __args);
		}

		/// <summary>
		/// Not overridable from managed code: no handler is registered, so Java's suspendUpdates is
		/// called directly.
		/// </summary>
		static IntPtr id_suspendUpdates;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='suspendUpdates' and count(parameter)=0]"
		[Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
		public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates ()
		{
			if (id_suspendUpdates == IntPtr.Zero)
				id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
			// The wrapper owns the returned local reference. The caller receives the suspender
			// object, which ResumeUpdates takes as its argument.
			return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// point is passed as a reference to the Java PointF, so coordinates the Java method writes
		/// into it appear in the same wrapper. The bool result is Java's.
		/// </summary>
		static IntPtr id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='translatePoint' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.scichart.core.framework.IHitTestable']]"
		[Register ("translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z", "")]
		public unsafe bool TranslatePoint (global::Android.Graphics.PointF point, global::SciChart.Core.Framework.IHitTestable hitTestable)
		{
			if (id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ == IntPtr.Zero)
				id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_ = JNIEnv.GetMethodID (class_ref, "translatePoint", "(Landroid/graphics/PointF;Lcom/scichart/core/framework/IHitTestable;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (point);
			__args [1] = new JValue (hitTestable);
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_translatePoint_Landroid_graphics_PointF_Lcom_scichart_core_framework_IHitTestable_, __args);
		}

		/// <summary>
		/// Callback delegate for the abstract ExportToBitmap. It is a Func rather than an Action
		/// because the Java method returns an object.
		/// </summary>
		static Delegate cb_exportToBitmap;
#pragma warning disable 0169
		static Delegate GetExportToBitmapHandler ()
		{
			if (cb_exportToBitmap == null)
				cb_exportToBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExportToBitmap);
			return cb_exportToBitmap;
		}

		static IntPtr n_ExportToBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Bitmap into a new local reference, which Java
			// takes as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.ExportToBitmap ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for the getModifierSurface getter of the abstract ModifierSurface
		/// property.
		/// </summary>
		static Delegate cb_getModifierSurface;
#pragma warning disable 0169
		static Delegate GetGetModifierSurfaceHandler ()
		{
			if (cb_getModifierSurface == null)
				cb_getModifierSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModifierSurface);
			return cb_getModifierSurface;
		}

		static IntPtr n_GetModifierSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.SciChartSurfaceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.SciChartSurfaceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the modifier surface to Java as a new local reference, the same way
			// n_ExportToBitmap returns the bitmap.
			return JNIEnv.ToLocalJniHandle (__this.ModifierSurface);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='exportToBitmap' and count(parameter)=0]"
		[Register ("exportToBitmap", "()Landroid/graphics/Bitmap;", "GetExportToBitmapHandler")]
		public abstract global::Android.Graphics.Bitmap ExportToBitmap ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='invalidateRenderSurface' and count(parameter)=0]"
		[Register ("invalidateRenderSurface", "()V", "GetInvalidateRenderSurfaceHandler")]
		protected abstract void InvalidateRenderSurface ();

		/// <summary>
		/// Every concrete subclass must supply the modifier surface. Java reads it through
		/// getModifierSurface, which routes into this getter.
		/// </summary>
		public abstract IChartModifierSurface ModifierSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals']/class[@name='SciChartSurfaceBase']/method[@name='getModifierSurface' and count(parameter)=0]"
			[Register ("getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;", "GetGetModifierSurfaceHandler")]
			get;
		}

		/// <summary>
		/// The explicit IView members return the Android view's own Height and Width, so IView
		/// callers see the view's laid-out size.
		/// </summary>
		int global::SciChart.Core.Framework.IView.Height {
			get { return base.Height; }
		}

		int global::SciChart.Core.Framework.IView.Width {
			get { return base.Width; }
		}

		/// <summary>
		/// Gives IContextProvider the Context of the view itself.
		/// </summary>
		global::Android.Content.Context global::SciChart.Core.Framework.IContextProvider.Context {
			get { return base.Context; }
		}
	}
}
