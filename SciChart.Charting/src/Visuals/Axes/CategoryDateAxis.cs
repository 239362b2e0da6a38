/*
 * Exposes a Java chart axis class to C# through JNI. Each member looks up a Java field or method
 * ID once, caches it in a static IntPtr, and then reads, writes or invokes it on the Java peer
 * held in Handle. class_ref resolves and caches the Java class that every lookup starts from. The
 * public and protected constructors create that peer, using the subclass type when called from a
 * managed subclass, while the handle constructor wraps a Java object that already exists.
 * BarTimeFrame works in both directions: C# reads and writes call the Java getter and setter, and
 * the registered handler delegates let Java calls reach a C# override through n_GetBarTimeFrame
 * and n_SetBarTimeFrame_D.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using SciChart.Charting.Themes;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Data.Model;

namespace SciChart.Charting.Visuals.Axes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/CategoryDateAxis", DoNotGenerateAcw=true)]
	public class CategoryDateAxis : global::SciChart.Charting.Visuals.Axes.CategoryAxisBase, global::SciChart.Charting.Visuals.Axes.ICategoryDateAxis {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']/field[@name='DEFAULT_TEXT_FORMATTING']"
		[Register ("DEFAULT_TEXT_FORMATTING")]
		public const string DefaultTextFormatting = (string) "dd MMM yyyy";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']/field[@name='barTimeFrameProperty']"
		[Register ("barTimeFrameProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyDouble BarTimeFrameProperty {
			// Reads the Java field directly rather than through a getter; the field ID is resolved
			// on first use and shared with the setter.
			get {
				if (id_barTimeFrameProperty == IntPtr.Zero)
					id_barTimeFrameProperty = JNIEnv.GetFieldID (class_ref, "barTimeFrameProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				// TransferLocalRef hands the local reference from GetObjectField to the returned
				// wrapper, so it does not stay in the JNI local reference table.
				return GetObject<global::SciChart.Core.Framework.SmartPropertyDouble> (JNIEnv.GetObjectField (Handle, id_barTimeFrameProperty), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_barTimeFrameProperty == IntPtr.Zero)
					id_barTimeFrameProperty = JNIEnv.GetFieldID (class_ref, "barTimeFrameProperty", "Lcom/scichart/core/framework/SmartPropertyDouble;");
				// ToLocalJniHandle gives a new local reference to the value's Java peer; it is
				// deleted in finally once SetField has stored it, even if SetField throws.
				global::System.IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_barTimeFrameProperty, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Zero means the field ID has not been looked up yet; the getter and setter both fill it
		/// and then reuse it.
		/// </summary>
		static IntPtr id_barTimeFrameProperty;
		/// <summary>
		/// Hides the base class's cache so this type resolves its own Java class; FindClass fills
		/// it through ref on the first call and returns the cached value afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/CategoryDateAxis", ref java_class_handle);
			}
		}

		/// <summary>
		/// Member calls compare GetType() with ThresholdType. On an exact CategoryDateAxis they
		/// dispatch virtually. On a managed subclass they call the implementation in ThresholdClass
		/// non-virtually, so a C# override that calls base does not loop back through Java into
		/// itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CategoryDateAxis); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected CategoryDateAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']/method[@name='<init>' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CategoryDateAxis (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the peer is already attached, as when Java created the
			// object and then built the managed side, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";

			// From a managed subclass, the Java peer is built for GetType(), so Java sees the
			// subclass and can call back into its overrides; the fixed constructor ID below would
			// create a plain CategoryDateAxis instead.
			if (GetType () != typeof (CategoryDateAxis)) {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Exact type: the constructor ID is cached once, then StartCreateInstance allocates
			// the Java object and FinishCreateInstance runs its constructor with the same context.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			var __r = JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (context));
			SetHandle (__r, JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (context));
		}
		static IntPtr id_ctor_Landroid_content_Context_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']/constructor[@name='CategoryDateAxis' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IRange'] and parameter[2][@type='com.scichart.charting.visuals.axes.IAxisModifierSurface']]"
		[Register (".ctor", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", "")]
		protected unsafe CategoryDateAxis (global::SciChart.Data.Model.IRange defaultNonZeroRange, global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface axisModifierSurface) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation path as the Context constructor, with the range and modifier surface
			// passed as the two Java constructor arguments.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V";

			if (GetType () != typeof (CategoryDateAxis)) {
				var __args = stackalloc JValue [2];
				__args [0] = new JValue (defaultNonZeroRange);
				__args [1] = new JValue (axisModifierSurface);
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			if (id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V");
			var __r = JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_,
				new JValue (defaultNonZeroRange),
				new JValue (axisModifierSurface));
			SetHandle (__r, JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_,
				new JValue (defaultNonZeroRange),
				new JValue (axisModifierSurface));
		}
		static IntPtr id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;

		/// <summary>
		/// Built lazily by GetGetBarTimeFrameHandler, which the getter's Register attribute names,
		/// and kept in a static field so the delegate stays referenced for as long as Java may call
		/// it.
		/// </summary>
		static Delegate cb_getBarTimeFrame;
#pragma warning disable 0169
		static Delegate GetGetBarTimeFrameHandler ()
		{
			if (cb_getBarTimeFrame == null)
				cb_getBarTimeFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, System.Double>) n_GetBarTimeFrame);
			return cb_getBarTimeFrame;
		}

		static System.Double n_GetBarTimeFrame (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the calling Java frame, so the managed wrapper is found with
			// DoNotTransfer; reading BarTimeFrame through it lets a C# override answer the Java
			// call.
			global::SciChart.Charting.Visuals.Axes.CategoryDateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.CategoryDateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BarTimeFrame;
		}
#pragma warning restore 0169

		static Delegate cb_setBarTimeFrame_D;
#pragma warning disable 0169
		static Delegate GetSetBarTimeFrame_DHandler ()
		{
			if (cb_setBarTimeFrame_D == null)
				cb_setBarTimeFrame_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, System.Double>) n_SetBarTimeFrame_D);
			return cb_setBarTimeFrame_D;
		}

		static void n_SetBarTimeFrame_D (IntPtr jnienv, IntPtr native__this, System.Double barTimeFrame)
		{
			// Same lookup as the getter callback; the double arrives by value, so there is no
			// reference to convert or release.
			global::SciChart.Charting.Visuals.Axes.CategoryDateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.CategoryDateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BarTimeFrame = barTimeFrame;
		}
#pragma warning restore 0169

		static IntPtr id_getBarTimeFrame;
		static IntPtr id_setBarTimeFrame_D;
		/// <summary>
		/// The getter and setter call Java, while the handlers above route Java calls back here, so
		/// an override in a managed subclass is seen from both sides.
		/// </summary>
		public virtual unsafe double BarTimeFrame {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='CategoryDateAxis']/method[@name='getBarTimeFrame' and count(parameter)=0]"
			[Register ("getBarTimeFrame", "()D", "GetGetBarTimeFrameHandler")]
			get {
				if (id_getBarTimeFrame == IntPtr.Zero)
					id_getBarTimeFrame = JNIEnv.GetMethodID (class_ref, "getBarTimeFrame", "()D");
				try {
					// The cached ID is used only on the exact type; for a subclass the ID is
					// looked up in ThresholdClass on every call and invoked non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getBarTimeFrame);
					else
						return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBarTimeFrame", "()D"));
				} finally {
				}
			}
			[Register ("setBarTimeFrame", "(D)V", "GetSetBarTimeFrame_DHandler")]
			set {
				if (id_setBarTimeFrame_D == IntPtr.Zero)
					id_setBarTimeFrame_D = JNIEnv.GetMethodID (class_ref, "setBarTimeFrame", "(D)V");
				try {
					// The argument array lives on the stack for this call only; a double needs no
					// local reference cleanup, unlike object arguments.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBarTimeFrame_D, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBarTimeFrame", "(D)V"), __args);
				} finally {
				}
			}
		}
	}
}
