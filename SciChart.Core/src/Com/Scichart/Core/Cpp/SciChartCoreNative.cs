/*
 * Binds the Java class com/scichart/core/cpp/SciChartCoreNative and exposes no methods or fields
 * of it. It holds only what is needed to create or wrap an instance: a cached class reference, the
 * threshold overrides and two constructors.
 */
using System;
using Android.Runtime;

namespace Com.Scichart.Core.Cpp
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNative']"
	[global::Android.Runtime.Register ("com/scichart/core/cpp/SciChartCoreNative", DoNotGenerateAcw=true)]
	public partial class SciChartCoreNative : global::Java.Lang.Object {

		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class is looked up once and then kept in java_class_handle for later calls.
				return JNIEnv.FindClass ("com/scichart/core/cpp/SciChartCoreNative", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SciChartCoreNative); }
		}

		/// <summary>
		/// Protected, so only this class and its subclasses can adopt an existing Java reference.
		/// </summary>
		protected SciChartCoreNative (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {} 

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.cpp']/class[@name='SciChartCoreNative']/constructor[@name='SciChartCoreNative' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SciChartCoreNative () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets its Java object created from its own registered type;
				// the exact type uses the cached "<init>" ID on class_ref.
				if (GetType () != typeof (SciChartCoreNative)) {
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
			} finally {
			}
		}
	}
}
