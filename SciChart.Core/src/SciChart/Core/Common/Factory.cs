/*
 * Binds a Java factory interface whose single method returns a new object. Managed code calls
 * Create on IFactoryInvoker, which invokes the Java create method and wraps the result it gets
 * back. Java code that calls create on a managed implementation goes through n_Create, which
 * returns the managed result to Java as a local JNI handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Core.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.core.common']/interface[@name='Factory']"
	[global::Android.Runtime.Register ("com/scichart/core/common/Factory", DoNotGenerateAcw=true)]
	public interface IFactory : global::Java.Lang.IObject {

		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.common']/interface[@name='Factory']/method[@name='create' and count(parameter)=0]"
		[global::Android.Runtime.Register ("create", "()Ljava/lang/Object;", "GetCreateHandler:SciChart.Core.Common.IFactoryInvoker, SciChart.Android.Core")]
		global::Java.Lang.Object Create ();

	}

	/// <summary>
	/// The invoker reuses the same construction and disposal pattern as the action invokers: a type
	/// check, then a global class reference that is released in Dispose.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/core/common/Factory", DoNotGenerateAcw=true)]
	internal class IFactoryInvoker : global::Java.Lang.Object, IFactory {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/common/Factory");

		nint class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFactoryInvoker); }
		}

		public static SciChart.Core.Common.IFactory? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<SciChart.Core.Common.IFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws if the Java object does not implement the factory interface, naming both the
			// actual class and the expected one in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.core.common.Factory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Reads the concrete class of the wrapped object, so the lookup of create resolves
			// against that class.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_create;
#pragma warning disable 0169
		static Delegate GetCreateHandler ()
		{
			if (cb_create == null)
				cb_create = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Create);
			return cb_create;
		}

		static IntPtr n_Create (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Core.Common.IFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed result into a local reference, which the JNI
			// runtime frees after the native method returns to Java.
			return JNIEnv.ToLocalJniHandle (__this.Create ());
		}
#pragma warning restore 0169

		IntPtr id_create;
		public unsafe global::Java.Lang.Object Create ()
		{
			// Cached on the instance after the first successful lookup.
			if (id_create == IntPtr.Zero)
				id_create = JNIEnv.GetMethodID (class_ref, "create", "()Ljava/lang/Object;");
			try {
				// TransferLocalRef gives the local reference returned by CallObjectMethod to the
				// new wrapper, which then owns it, so no separate delete is needed.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_create), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
