/*
 * Gives .NET code a peer for a Java class that has only a no-argument constructor. Constructing it
 * creates the Java object through JNI and stores its handle. The class reference and constructor
 * ID needed for that are looked up on first use and cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Annotations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.annotations']/class[@name='Orientation']"
	[global::Android.Runtime.Register ("com/scichart/core/annotations/Orientation", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming Conventions", "CA1709:Identifiers should be cased correctly", Justification = "Required to match Java API")]
	public sealed partial class Orientation : global::Java.Lang.Object {
		/// <summary>
		/// FindClass fills this on the first read of class_ref, and later reads reuse it, so the
		/// class lookup happens once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static unsafe IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/annotations/Orientation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Orientation); }
		}

		internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.annotations']/class[@name='Orientation']/constructor[@name='Orientation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Orientation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is being bound to a Java object that already
			// exists, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be of the subclass's own Java type so
			// that Java calls reach its overrides.
			if (GetType () != typeof (Orientation)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

	}
}
