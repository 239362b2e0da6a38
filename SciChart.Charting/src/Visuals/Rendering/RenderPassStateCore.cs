/*
 * Binds an abstract Java base for render-pass state that collects error and warning messages, can
 * be disposed, and can be told that an axis's data range changed. Each read of Errors or Warnings
 * calls Java and wraps the list it returns. AddError, AddWarning and Dispose can be overridden
 * from both sides. Managed calls go to Java, and for managed subclasses Java calls come back
 * through static n_ callbacks, whose delegates the Get...Handler methods named in the Register
 * attributes create on first request. A ThresholdType test in those methods chooses a virtual or a
 * non-virtual Java call, so that a managed override does not call back into itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Rendering
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/rendering/RenderPassStateCore", DoNotGenerateAcw=true)]
	public abstract class RenderPassStateCore : global::SciChart.Core.Framework.DisposableBase {
		/// <summary>
		/// Class handle cached through class_ref; RenderPassState hides it with its own, so this
		/// one always refers to the base Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/rendering/RenderPassStateCore", ref java_class_handle);
			}
		}

		/// <summary>
		/// Subclasses override both threshold members; the value of ThresholdType is what AddError,
		/// AddWarning and Dispose compare against GetType().
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RenderPassStateCore); }
		}

		/// <summary>
		/// Used by subclasses such as RenderPassState and by the invoker to wrap an existing Java
		/// reference without creating a new one.
		/// </summary>
		protected RenderPassStateCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/constructor[@name='RenderPassStateCore' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RenderPassStateCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The class is abstract, so a managed instance built with this constructor is a
			// subclass; its Java peer is created through the subclass's own Java type, which lets
			// Java reach its overrides.
			if (GetType () != typeof (RenderPassStateCore)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor;

		static IntPtr id_getErrors;
		static IntPtr id_getWarnings;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='getErrors' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='getWarnings' and count(parameter)=0]"
		public global::System.Collections.Generic.IList<string> Errors {
			[Register ("getErrors", "()Ljava/util/List;", "")]
			get {
				if (id_getErrors == IntPtr.Zero)
					id_getErrors = JNIEnv.GetMethodID (class_ref, "getErrors", "()Ljava/util/List;");
				// The returned Java list handle is wrapped as IList<string>, and each access to
				// Errors calls getErrors again.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getErrors), JniHandleOwnership.TransferLocalRef);
			}
		}

		public global::System.Collections.Generic.IList<string> Warnings {
			[Register ("getWarnings", "()Ljava/util/List;", "")]
			get {
				if (id_getWarnings == IntPtr.Zero)
					id_getWarnings = JNIEnv.GetMethodID (class_ref, "getWarnings", "()Ljava/util/List;");
				// Same as Errors, but through getWarnings.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getWarnings), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the callback from Java into managed code for addError, created once
		/// by the handler method below.
		/// </summary>
		static Delegate cb_addError_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of AddError's Register attribute; the runtime calls it when
		/// it registers native methods for a managed subclass, and the delegate made on the first
		/// call is reused afterwards.
		/// </summary>
		static Delegate GetAddError_Ljava_lang_String_Handler ()
		{
			if (cb_addError_Ljava_lang_String_ == null)
				cb_addError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddError_Ljava_lang_String_);
			return cb_addError_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls addError on an object with a managed peer. The peer is found
		/// from the Java this-reference and the Java string is converted, both with DoNotTransfer
		/// because Java still owns those references. The virtual AddError then runs, so any managed
		/// override receives the message.
		/// </summary>
		static void n_AddError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorMessage)
		{
			global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.AddError (errorMessage);
		}
#pragma warning restore 0169

		static IntPtr id_addError_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='addError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addError", "(Ljava/lang/String;)V", "GetAddError_Ljava_lang_String_Handler")]
		public virtual unsafe void AddError (string errorMessage)
		{
			if (id_addError_Ljava_lang_String_ == IntPtr.Zero)
				id_addError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addError", "(Ljava/lang/String;)V");
			// NewString creates a Java local reference that the finally block deletes even if the
			// call throws, so repeated calls do not pile up local references.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_errorMessage);
				// For a RenderPassState, GetType() and ThresholdType are both RenderPassState, so
				// Java dispatches normally. For a managed subclass the test fails, and the call
				// goes non-virtually to ThresholdClass's addError; a virtual call would route back
				// into the managed override and recurse. The non-virtual path looks up its method
				// ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addError_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addError", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		/// <summary>
		/// Cached delegate for the addWarning callback; it follows the same create-once pattern as
		/// addError.
		/// </summary>
		static Delegate cb_addWarning_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddWarning_Ljava_lang_String_Handler ()
		{
			if (cb_addWarning_Ljava_lang_String_ == null)
				cb_addWarning_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddWarning_Ljava_lang_String_);
			return cb_addWarning_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the peer and the message without taking ownership of either reference, then
		/// calls the virtual AddWarning, so a managed override sees warnings raised from Java.
		/// </summary>
		static void n_AddWarning_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_warningMessage)
		{
			global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? warningMessage = JNIEnv.GetString (native_warningMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.AddWarning (warningMessage);
		}
#pragma warning restore 0169

		static IntPtr id_addWarning_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='addWarning' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addWarning", "(Ljava/lang/String;)V", "GetAddWarning_Ljava_lang_String_Handler")]
		public virtual unsafe void AddWarning (string warningMessage)
		{
			if (id_addWarning_Ljava_lang_String_ == IntPtr.Zero)
				id_addWarning_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addWarning", "(Ljava/lang/String;)V");
			// The Java string is released in finally whichever branch runs.
			IntPtr native_warningMessage = JNIEnv.NewString (warningMessage);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_warningMessage);
				// Uses the same threshold test as AddError, so a managed override that calls base
				// reaches the Java implementation rather than itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addWarning_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addWarning", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_warningMessage);
			}
		}

		/// <summary>
		/// Dispose has a callback as well, so Java code that disposes the object reaches a managed
		/// Dispose override.
		/// </summary>
		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderPassStateCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Dispose, so the most-derived managed override runs.
			__this.Dispose ();
		}
#pragma warning restore 0169

		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public override void Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			// Uses the threshold choice from AddError: the bound type gets a virtual Java call,
			// and a managed subclass gets a non-virtual call to ThresholdClass's dispose.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dispose);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispose", "()V"));
		}

		static IntPtr id_notifyDataRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderPassStateCore']/method[@name='notifyDataRangeChanged' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("notifyDataRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "")]
		public unsafe void NotifyDataRangeChanged (global::SciChart.Charting.Visuals.Axes.IAxisCore axis)
		{
			if (id_notifyDataRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_notifyDataRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "notifyDataRangeChanged", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axis);
			JNIEnv.CallVoidMethod  (Handle, id_notifyDataRangeChanged_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

	}
}
