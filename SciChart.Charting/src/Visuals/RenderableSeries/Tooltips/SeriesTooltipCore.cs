/*
 * Exposes a Java tooltip class for chart series to .NET through JNI, with each member looking up a
 * Java field or method ID on first use, caching it in a static, and then reading, writing or
 * calling it on the Java object behind Handle. One constructor wraps a Java reference that already
 * exists, and the other creates a new Java instance, allocating it as the subclass's Java type
 * when a subclass is being built. ApplyThemeProvider, AttachTo, Clear and Detach work in both
 * directions: .NET calls go into Java, and static n_ callbacks, handed out by the handler getters
 * named in the Register attributes, let Java calls reach .NET overrides. The color setters and
 * IsAttached only call into Java.
 */
using System;

using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Tooltips
{
	/// <summary>
	/// Class representing SeriesTooltipCore
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/tooltips/SeriesTooltipCore", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.hitTest.SeriesInfoCore"})]
	public abstract class SeriesTooltipCore : SciChart.Charting.Visuals.RenderableSeries.Tooltips.TooltipBase, SciChart.Charting.Themes.IThemeable, ISeriesTooltipCore
	{
		// JNI field ID for the Java seriesInfo field, zero until the SeriesInfo getter or setter
		// first runs, then shared by both.
		static IntPtr seriesInfo_jfieldId;

		// Filled through the ref argument on the first read of class_ref, so later reads reuse the
		// same class handle instead of searching again.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/tooltips/SeriesTooltipCore", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType set the boundary the virtual wrappers test: when
		// GetType() equals ThresholdType the call goes through Java's normal virtual dispatch, and
		// otherwise it goes nonvirtually to this class's Java method, so a .NET override that
		// calls base does not loop back into itself.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesTooltipCore); }
		}

		// Reads and writes the Java field directly each time; nothing is held on the .NET side, so
		// a value set from Java is seen by the next get.
		[Register ("seriesInfo")]
		protected SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore SeriesInfo {
			get {
				if (seriesInfo_jfieldId == IntPtr.Zero)
					seriesInfo_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesInfo", "Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;");
				// GetObjectField returns a local reference, and TransferLocalRef gives it to the
				// returned wrapper, which releases it; a null field yields null.
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore> (JNIEnv.GetObjectField (Handle, seriesInfo_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (seriesInfo_jfieldId == IntPtr.Zero)
					seriesInfo_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesInfo", "Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;");

				// The value is turned into a temporary local reference only for the SetField call,
				// and the finally deletes it even if SetField throws, since the Java field keeps
				// its own reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, seriesInfo_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Wraps a Java object that already exists without creating one; transfer says whether this
		// wrapper takes over and releases the incoming reference.
		protected SeriesTooltipCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor method ID for the (Context, SeriesInfoCore) signature, cached the first time
		// the path that looks it up on class_ref runs.
		static IntPtr id_ctor_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfoCore_;
		[Register (".ctor", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;)V", "")]
		protected unsafe SeriesTooltipCore (global::Android.Content.Context context, global::Java.Lang.Object seriesInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// seriesInfo needs a local reference for the argument array, and the finally at the
			// end deletes it whether or not creation succeeds; context is passed straight to
			// JValue.
			IntPtr native_seriesInfo = JNIEnv.ToLocalJniHandle (seriesInfo);
			try {
				// The two arguments must keep the order of the constructor signature: Context
				// first, then SeriesInfoCore.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_seriesInfo);
				// For a subclass the Java object is allocated as GetType()'s Java type, so its
				// Java overrides route to the .NET callbacks. SetHandle runs between allocation
				// and FinishCreateInstance so that Handle is already bound if the Java constructor
				// calls back into .NET.
				if (GetType () != typeof (SeriesTooltipCore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;)V", __args);
					return;
				}

				// This path uses this class's own constructor, found once on class_ref and reused
				// after.
				if (id_ctor_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfoCore_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfoCore_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfoCore;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfoCore_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_scichart_charting_visuals_renderableSeries_hitTest_SeriesInfoCore_, __args);
			} finally {
				// Runs on every path, including the early return in the subclass branch.
				JNIEnv.DeleteLocalRef (native_seriesInfo);
			}
		}

		static IntPtr id_isAttached;
		// Asks Java on every read, so the value reflects whatever attachTo and detach have done on
		// the Java side.
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='isAttached' and count(parameter)=0]"
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
			}
		}

		// Delegate built once by the handler getter below and reused for every applyThemeProvider
		// call from Java.
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		// Named in the Register attribute on ApplyThemeProvider; it wraps n_ApplyThemeProvider so
		// Java can call into managed code.
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		// Maps the Java this and argument to their managed objects with DoNotTransfer, since the
		// caller owns those references, and then calls the virtual method so a .NET override runs.
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			SeriesTooltipCore __this = global::Java.Lang.Object.GetObject<SeriesTooltipCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			// The cached ID serves only the virtual path; the nonvirtual branch looks the method
			// up on ThresholdClass on each call.
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		// Delegate for Java calls to attachTo, built on first request and kept for reuse.
		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		// A Java attachTo call ends up in the managed AttachTo, where an override can run before
		// or instead of the base call into Java.
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			SeriesTooltipCore __this = global::Java.Lang.Object.GetObject<SeriesTooltipCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual unsafe void AttachTo (SciChart.Core.IServiceContainer services)
		{
			// Same dispatch rule as ApplyThemeProvider: virtual Java call for the exact threshold
			// type, and otherwise a nonvirtual call to this class's Java method.
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
		}

		// Callback delegate for clear, which takes no arguments beyond the JNI environment and
		// this.
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		// Finds the managed peer for the Java object and runs its possibly overridden Clear.
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			SeriesTooltipCore __this = global::Java.Lang.Object.GetObject<SeriesTooltipCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			// With no arguments, no JValue array is built, and only the method ID and dispatch
			// choice matter.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		// Delegate for Java calls to detach, created once on the first request.
		static Delegate cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			SeriesTooltipCore __this = global::Java.Lang.Object.GetObject<SeriesTooltipCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java detach call to the managed Detach so that subclasses overriding it see
			// the call.
			__this.Detach ();
		}
#pragma warning restore 0169

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			// The same virtual or nonvirtual choice applies, so a .NET override of Detach can call
			// base without recursing.
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

		// Protected and not virtual: it always makes a plain virtual Java call, with no
		// ThresholdType check and no callback from Java.
		static IntPtr id_setSeriesColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='setSeriesColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSeriesColor", "(I)V", "")]
		protected unsafe void SetSeriesColor (int seriesColor)
		{
			if (id_setSeriesColor_I == IntPtr.Zero)
				id_setSeriesColor_I = JNIEnv.GetMethodID (class_ref, "setSeriesColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (seriesColor);
			// The int goes to Java unchanged, and nothing checks or converts it here.
			JNIEnv.CallVoidMethod  (Handle, id_setSeriesColor_I, __args);
		}

		// Public, non-virtual setter that passes the int straight to Java's
		// setTooltipBackgroundColor.
		static IntPtr id_setTooltipBackgroundColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='setTooltipBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTooltipBackgroundColor", "(I)V", "")]
		public unsafe void SetTooltipBackgroundColor (int color)
		{
			if (id_setTooltipBackgroundColor_I == IntPtr.Zero)
				id_setTooltipBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipBackgroundColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (color);
			JNIEnv.CallVoidMethod  (Handle, id_setTooltipBackgroundColor_I, __args);
		}

		// Like the background setter, the int reaches Java as is, and the method ID is cached on
		// first use.
		static IntPtr id_setTooltipStroke_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='setTooltipStroke' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTooltipStroke", "(I)V", "")]
		public unsafe void SetTooltipStroke (int color)
		{
			if (id_setTooltipStroke_I == IntPtr.Zero)
				id_setTooltipStroke_I = JNIEnv.GetMethodID (class_ref, "setTooltipStroke", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (color);
			JNIEnv.CallVoidMethod  (Handle, id_setTooltipStroke_I, __args);
		}

		// The last color setter follows the same lookup-once-then-call pattern, and nothing is
		// read back from Java.
		static IntPtr id_setTooltipTextColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.tooltips']/class[@name='SeriesTooltipCore']/method[@name='setTooltipTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTooltipTextColor", "(I)V", "")]
		public unsafe void SetTooltipTextColor (int color)
		{
			if (id_setTooltipTextColor_I == IntPtr.Zero)
				id_setTooltipTextColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipTextColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (color);
			JNIEnv.CallVoidMethod  (Handle, id_setTooltipTextColor_I, __args);
		}
	}
}
