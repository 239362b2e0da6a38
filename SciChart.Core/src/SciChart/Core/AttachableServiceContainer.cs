/*
 * Wraps a Java service container that can be attached to a parent container and detached again, on
 * top of the inherited registration methods. Every member forwards to the Java object behind
 * Handle. Any attachment state lives on the Java side and is read back only through IsAttached.
 * Construction follows the usual JNI peer pattern, and each method ID is looked up once and cached
 * in a static field.
 */
using System;
using Android.Runtime;

namespace SciChart.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core']/class[@name='AttachableServiceContainer']"
	[global::Android.Runtime.Register ("com/scichart/core/AttachableServiceContainer", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming Conventions", "CA1709:Identifiers should be cased correctly", Justification = "Required to match Java API")]
	public sealed partial class AttachableServiceContainer : global::SciChart.Core.ServiceContainer, global::SciChart.Core.Framework.IAttachable {
		/// <summary>
		/// Declared new so that class_ref here resolves this type's own Java class, while the base
		/// class keeps a separate cache for its class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/AttachableServiceContainer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AttachableServiceContainer); }
		}

		internal AttachableServiceContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core']/class[@name='AttachableServiceContainer']/constructor[@name='AttachableServiceContainer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AttachableServiceContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when the runtime is binding this peer to a Java object that already exists;
			// in that case nothing is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (AttachableServiceContainer)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// The constructor ID is fetched once and reused by every later instance.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		static IntPtr id_isAttached;
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='AttachableServiceContainer']/method[@name='isAttached' and count(parameter)=0]"
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				// The class is sealed, so unlike the base container's methods this always makes an
				// ordinary virtual JNI call.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAttached);
			}
		}

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='AttachableServiceContainer']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "")]
		public unsafe void AttachTo (global::SciChart.Core.IServiceContainer parentServiceContainer)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			// Arguments go in a stack-allocated JValue array, and a null parentServiceContainer is
			// passed to Java as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parentServiceContainer);
			// Nothing is stored on the managed side: any state this call changes is held by the
			// Java object and is seen only through later JNI calls such as IsAttached.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
		}

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core']/class[@name='AttachableServiceContainer']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "")]
		public void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_detach);
		}

	}
}
