/*
 * Binds a Java licence-provider interface with a single validate method that takes an optional
 * object. ILicenseProviderInvoker lets managed code call validate on a Java implementation. Its
 * static handler lets Java call validate on a managed implementation. Unlike the action bindings,
 * the argument may be null in both directions, and the managed-to-Java call passes the object
 * without creating a local reference, so there is nothing to delete afterwards.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Licensing
{
	/// <summary>
	/// Registered with DoNotGenerateAcw, so no Java callable wrapper is generated for this binding
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/core/licensing/ILicenseProvider", DoNotGenerateAcw=true)]
	public interface ILicenseProvider : global::Java.Lang.IObject {

		
		/// <summary>
		/// The handler named here must match the static method in ILicenseProviderInvoker; the
		/// interface's Validate(Object?) and the invoker's static Validate(IntPtr) are separate
		/// overloads told apart by parameter type.
		/// </summary>
		[global::Android.Runtime.Register ("validate", "(Ljava/lang/Object;)V", "GetValidate_Ljava_lang_Object_Handler:SciChart.Core.Licensing.ILicenseProviderInvoker, SciChart.Android.Core")]
		void Validate (global::Java.Lang.Object? parameter);

	}

	[global::Android.Runtime.Register ("com/scichart/core/licensing/ILicenseProvider", DoNotGenerateAcw=true)]
	internal class ILicenseProviderInvoker : global::Java.Lang.Object, ILicenseProvider {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/licensing/ILicenseProvider");

		nint class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILicenseProviderInvoker); }
		}

		public static SciChart.Core.Licensing.ILicenseProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<SciChart.Core.Licensing.ILicenseProvider> (handle, transfer);
		}

		/// <summary>
		/// This static overload is the one the constructor calls, because it receives an IntPtr; it
		/// checks that the handle implements the Java interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.core.licensing.ILicenseProvider"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference, then lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILicenseProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Gets the class of the wrapped object so validate is looked up on the object's actual
			// class.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_validate_Ljava_lang_Object_;
		static Delegate GetValidate_Ljava_lang_Object_Handler ()
		{
			// The delegate is built once and cached, so later requests return the same instance.
			if (cb_validate_Ljava_lang_Object_ == null)
				cb_validate_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Validate_Ljava_lang_Object_);
			return cb_validate_Ljava_lang_Object_;
		}

		static void n_Validate_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameter)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Core.Licensing.ILicenseProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no null-forgiving operator here, so a null Java argument reaches the
			// managed Validate as null.
			var parameter = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_parameter, JniHandleOwnership.DoNotTransfer);
			__this.Validate (parameter);
		}
#pragma warning restore 0169

		IntPtr id_validate_Ljava_lang_Object_;
		public unsafe void Validate (global::Java.Lang.Object? parameter)
		{
			// Looked up once per invoker instance against that instance's class_ref.
			if (id_validate_Ljava_lang_Object_ == IntPtr.Zero)
				id_validate_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "validate", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue is built straight from the managed object's handle, so no local reference is
			// created and none needs deleting after the call.
			__args [0] = new JValue (parameter);
			JNIEnv.CallVoidMethod  (Handle, id_validate_Ljava_lang_Object_, __args);
		}

	}

}
