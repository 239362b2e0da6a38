/*
 * Exposes a Java callback interface that takes one object argument to .NET code, in both
 * directions. IAction1 is the managed contract. IAction1Invoker wraps a Java object that
 * implements the interface, so managed code can call execute on it through JNI. It also supplies
 * the static handler that the runtime registers for calls from Java into a managed implementation.
 * Each invoker holds a global reference to its Java class from construction until Dispose, and it
 * looks up the method ID the first time Execute runs.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.core.common']/interface[@name='Action1']"
	[global::Android.Runtime.Register ("com/scichart/core/common/Action1", DoNotGenerateAcw=true)]
	public interface IAction1 : global::Java.Lang.IObject {

		/// <summary>
		/// The third Register argument names the handler method and the type that holds it, as
		/// "method:type, assembly"; renaming GetExecute_Ljava_lang_Object_Handler or
		/// IAction1Invoker without updating this string breaks the lookup.
		/// </summary>
		[global::Android.Runtime.Register ("execute", "(Ljava/lang/Object;)V", "GetExecute_Ljava_lang_Object_Handler:SciChart.Core.Common.IAction1Invoker, SciChart.Android.Core")]
		void Execute (global::Java.Lang.Object arg);

	}

	[global::Android.Runtime.Register ("com/scichart/core/common/Action1", DoNotGenerateAcw=true)]
	internal class IAction1Invoker : global::Java.Lang.Object, IAction1 {
		/// <summary>
		/// Resolved once, when the type is first initialised, and used only by Validate for the
		/// instance-of check.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/common/Action1");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a subclass of
		/// the interface type; it is created in the constructor and released in Dispose.
		/// </summary>
		nint class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAction1Invoker); }
		}

		public static SciChart.Core.Common.IAction1? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<SciChart.Core.Common.IAction1> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.core.common.Action1"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset let Dispose run more than once without deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAction1Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference before the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_execute_Ljava_lang_Object_;
		static Delegate GetExecute_Ljava_lang_Object_Handler ()
		{
			// Created on first request and then cached, so every registration gets the same
			// delegate and that delegate stays reachable for as long as native code may call it.
			if (cb_execute_Ljava_lang_Object_ == null)
				cb_execute_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_Ljava_lang_Object_);
			return cb_execute_Ljava_lang_Object_;
		}

		/// <summary>
		/// Entry point for calls from Java: it finds the managed object behind native__this and
		/// wraps native_arg, with DoNotTransfer because Java still owns both references, and then
		/// dispatches to the managed Execute.
		/// </summary>
		static void n_Execute_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Core.Common.IAction1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var arg = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_arg, JniHandleOwnership.DoNotTransfer)!;
			__this.Execute (arg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, because it is looked up against this instance's class_ref
		/// rather than a shared class.
		/// </summary>
		IntPtr id_execute_Ljava_lang_Object_;
		public unsafe void Execute (global::Java.Lang.Object arg)
		{
			if (id_execute_Ljava_lang_Object_ == IntPtr.Zero)
				id_execute_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "execute", "(Ljava/lang/Object;)V");
			// Creates a local reference for arg that is passed to Java and then deleted once the
			// call returns.
			IntPtr native_arg = JNIEnv.ToLocalJniHandle (arg);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_arg);
			JNIEnv.CallVoidMethod  (Handle, id_execute_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_arg);
		}

	}
}
