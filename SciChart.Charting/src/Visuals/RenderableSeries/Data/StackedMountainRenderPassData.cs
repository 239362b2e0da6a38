/*
 * Binds the Java StackedMountainRenderPassData class, a StackedSeriesRenderPassData that adds two
 * boolean fields, CloseGaps and IsDigitalLine. Each property reads or writes its Java field
 * through JNI on every access; only the field ID is cached in a static after the first lookup. The
 * public constructor makes a new Java object with the no-argument constructor, while the protected
 * one wraps an existing Java reference.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedMountainRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/StackedMountainRenderPassData", DoNotGenerateAcw=true)]
	public class StackedMountainRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.StackedSeriesRenderPassData {

		static IntPtr closeGaps_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedMountainRenderPassData']/field[@name='closeGaps']"
		[global::Android.Runtime.Register ("closeGaps")]
		public bool CloseGaps {
			get {
				if (closeGaps_jfieldId == IntPtr.Zero)
					closeGaps_jfieldId = JNIEnv.GetFieldID (class_ref, "closeGaps", "Z");
				// "Z" is JNI's signature code for a Java boolean. Reading a primitive field
				// returns a plain value, so there is no local reference to release.
				return JNIEnv.GetBooleanField (Handle, closeGaps_jfieldId);
			}
			set {
				if (closeGaps_jfieldId == IntPtr.Zero)
					closeGaps_jfieldId = JNIEnv.GetFieldID (class_ref, "closeGaps", "Z");
				// The value is written straight into the Java object, so Java code reading
				// closeGaps sees the change at once.
				JNIEnv.SetField (Handle, closeGaps_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for isDigitalLine, shared by every instance because field IDs belong to
		/// the class.
		/// </summary>
		static IntPtr isDigitalLine_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedMountainRenderPassData']/field[@name='isDigitalLine']"
		[global::Android.Runtime.Register ("isDigitalLine")]
		public bool IsDigitalLine {
			get {
				if (isDigitalLine_jfieldId == IntPtr.Zero)
					isDigitalLine_jfieldId = JNIEnv.GetFieldID (class_ref, "isDigitalLine", "Z");
				return JNIEnv.GetBooleanField (Handle, isDigitalLine_jfieldId);
			}
			set {
				if (isDigitalLine_jfieldId == IntPtr.Zero)
					isDigitalLine_jfieldId = JNIEnv.GetFieldID (class_ref, "isDigitalLine", "Z");
				JNIEnv.SetField (Handle, isDigitalLine_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class once through FindClass and reuses the handle for every later
		/// field and method lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/StackedMountainRenderPassData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StackedMountainRenderPassData); }
		}

		protected StackedMountainRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedMountainRenderPassData']/constructor[@name='StackedMountainRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public StackedMountainRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass is created as its own registered Java type; only the exact type uses the
			// cached id_ctor.
			if (GetType () != typeof (StackedMountainRenderPassData)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
