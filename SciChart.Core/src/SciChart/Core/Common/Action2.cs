/*
 * Exposes a Java callback interface that takes two object arguments to .NET code, both as a
 * managed interface and as an invoker that calls a wrapped Java object. IAction2Invoker checks the
 * Java type of the handle before wrapping it, keeps a global reference to the object's class, and
 * looks up the execute method ID on first use. n_Execute_Ljava_lang_Object_Ljava_lang_Object_ is
 * the route for Java calling into managed code. The instance Execute is the route for managed code
 * calling into Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.core.common']/interface[@name='Action2']"
	[global::Android.Runtime.Register ("com/scichart/core/common/Action2", DoNotGenerateAcw=true)]
	public interface IAction2 : global::Java.Lang.IObject {

		/// <summary>
		/// The JNI signature "(Ljava/lang/Object;Ljava/lang/Object;)V" must match the Java method
		/// exactly, and the handler name after it must match the static method in IAction2Invoker,
		/// or registration fails.
		/// </summary>
		[global::Android.Runtime.Register ("execute", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetExecute_Ljava_lang_Object_Ljava_lang_Object_Handler:SciChart.Core.Common.IAction2Invoker, SciChart.Android.Core")]
		void Execute (global::Java.Lang.Object arg1, global::Java.Lang.Object arg2);

	}

	[global::Android.Runtime.Register ("com/scichart/core/common/Action2", DoNotGenerateAcw=true)]
	internal class IAction2Invoker : global::Java.Lang.Object, IAction2 {
		/// <summary>
		/// Static class reference used only by Validate; the per-instance class_ref below is used
		/// for method lookups.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/common/Action2");

		/// <summary>
		/// Set in the constructor from the wrapped object's actual class and cleared in Dispose;
		/// Execute cannot look up its method ID after this has been cleared.
		/// </summary>
		nint class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAction2Invoker); }
		}

		public static SciChart.Core.Common.IAction2? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<SciChart.Core.Common.IAction2> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base-initialiser argument, so a mismatched handle is
		/// rejected before Java.Lang.Object stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.core.common.Action2"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before base.Dispose releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAction2Invoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already set by the base constructor at this point, which is why the class
			// can be read from it here.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_execute_Ljava_lang_Object_Ljava_lang_Object_;
		static Delegate GetExecute_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			// Lazy creation means the wrapper delegate is built only if a managed implementation
			// is actually registered with Java.
			if (cb_execute_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_execute_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Execute_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_execute_Ljava_lang_Object_Ljava_lang_Object_;
		}

		/// <summary>
		/// Both Java arguments are wrapped with DoNotTransfer because the JNI caller owns those
		/// local references and frees them after the callback returns.
		/// </summary>
		static void n_Execute_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg1, IntPtr native_arg2)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Core.Common.IAction2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var arg1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_arg1, JniHandleOwnership.DoNotTransfer)!;
			var arg2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_arg2, JniHandleOwnership.DoNotTransfer)!;
			__this.Execute (arg1, arg2);
		}
#pragma warning restore 0169

		IntPtr id_execute_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe void Execute (global::Java.Lang.Object arg1, global::Java.Lang.Object arg2)
		{
			// A zero value means "not looked up yet"; after the first call the cached ID is
			// reused.
			if (id_execute_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_execute_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "execute", "(Ljava/lang/Object;Ljava/lang/Object;)V");
			IntPtr native_arg1 = JNIEnv.ToLocalJniHandle (arg1);
			IntPtr native_arg2 = JNIEnv.ToLocalJniHandle (arg2);
			// The arguments must be placed in the same order as the JNI signature: arg1 at index 0
			// and arg2 at index 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_arg1);
			__args [1] = new JValue (native_arg2);
			JNIEnv.CallVoidMethod  (Handle, id_execute_Ljava_lang_Object_Ljava_lang_Object_, __args);
			// Both local references created above are released after the call, so repeated calls
			// do not build up local references.
			JNIEnv.DeleteLocalRef (native_arg1);
			JNIEnv.DeleteLocalRef (native_arg2);
		}

	}
}
