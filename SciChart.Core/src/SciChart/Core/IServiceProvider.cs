/*
 * Declares a read-only Services accessor that returns a service container, and bridges it across
 * JNI in both directions. A Java object that implements the interface but has no managed peer is
 * wrapped in the invoker, whose getter calls getServices on it. A managed implementation is
 * reached from Java through the cached delegate its connector returns; that delegate reads the
 * Services getter and hands the result back as a JNI reference.
 */
using System;
using Android.Runtime;

namespace SciChart.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceProvider']"
	[Register ("com/scichart/core/IServiceProvider", "", "SciChart.Core.IServiceProviderInvoker")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming Conventions", "CA1711:Identifiers should not have incorrect suffix", Justification = "Required to match Java API")]
	public partial interface IServiceProvider : IJavaObject {
		global::SciChart.Core.IServiceContainer? Services {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/interface[@name='IServiceProvider']/method[@name='getServices' and count(parameter)=0]"
			[Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "GetGetServicesHandler:SciChart.Core.IServiceProviderInvoker, SciChart.Android.Core")] get;
		}

	}

	[global::Android.Runtime.Register ("com/scichart/core/IServiceProvider", DoNotGenerateAcw=true)]
	internal partial class IServiceProviderInvoker : global::Java.Lang.Object, IServiceProvider {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/core/IServiceProvider");

		public static IServiceProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceProvider> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor takes the handle, so a handle to an object that does
		/// not implement the interface throws InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
					string.Format (global::System.Globalization.CultureInfo.InvariantCulture,
					"Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle),
					"com.scichart.core.IServiceProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;

		public IServiceProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps a global reference to the object's own class so the getter's method ID is
			// resolved against the actual implementation.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override System.Type ThresholdType {
			get { return typeof (IServiceProviderInvoker); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		static Delegate? cb_getServices;
#pragma warning disable 0169
		static Delegate? GetGetServicesHandler ()
		{
			if (cb_getServices == null)
				cb_getServices = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServices);
			return cb_getServices;
		}

		/// <summary>
		/// Called from Java on a managed implementation. It reads Services and returns the
		/// container as a new local reference that Java takes over; a null Services becomes a null
		/// handle.
		/// </summary>
		static IntPtr n_GetServices (IntPtr jnienv, IntPtr native__this)
		{
			IServiceProvider __this = global::Java.Lang.Object.GetObject<IServiceProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Services);
		}
#pragma warning restore 0169

		IntPtr id_getServices;
		public unsafe global::SciChart.Core.IServiceContainer? Services {
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
				// The returned container is wrapped with TransferLocalRef. A plain Java
				// implementation with no managed peer is wrapped by the runtime using the
				// container interface's invoker.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
