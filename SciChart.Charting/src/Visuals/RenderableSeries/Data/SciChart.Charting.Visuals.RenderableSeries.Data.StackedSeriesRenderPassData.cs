/*
 * Wraps a Java render-pass object for C# through JNI. Three properties read and write fields on
 * the Java instance, a constructor creates that instance, and one method forwards a call to it.
 * Field and method IDs are looked up on first use and cached in static fields shared by every
 * instance; each lookup goes through class_ref, which resolves and caches the Java class handle. A
 * registered native callback lets Java invoke OnEndStackedDataUpdate, so a C# subclass override
 * runs when the Java side makes that call.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/StackedSeriesRenderPassData", DoNotGenerateAcw=true)]
	public class StackedSeriesRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.XyRenderPassData {
		/// <summary>
		/// Cached JNI field ID. Zero means it has not been resolved yet, so the first getter or
		/// setter call looks it up and later calls reuse it.
		/// </summary>
		static IntPtr prevSeriesYCoords_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']/field[@name='prevSeriesYCoords']"
		[Register ("prevSeriesYCoords")]
		public global::SciChart.Core.Model.FloatValues PrevSeriesYCoords {
			get {
				if (prevSeriesYCoords_jfieldId == IntPtr.Zero)
						prevSeriesYCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "prevSeriesYCoords", "Lcom/scichart/core/model/FloatValues;");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper lookup, so this getter does not delete it separately.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (JNIEnv.GetObjectField (Handle, prevSeriesYCoords_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (prevSeriesYCoords_jfieldId == IntPtr.Zero)
						prevSeriesYCoords_jfieldId = JNIEnv.GetFieldID (class_ref, "prevSeriesYCoords", "Lcom/scichart/core/model/FloatValues;");
				// The value is turned into a local JNI reference only for the SetField call. The
				// finally block deletes it even if SetField throws, so repeated sets do not pile
				// up local references.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, prevSeriesYCoords_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr prevSeriesYValues_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']/field[@name='prevSeriesYValues']"
		[Register ("prevSeriesYValues")]
		public global::SciChart.Core.Model.DoubleValues PrevSeriesYValues {
			get {
				if (prevSeriesYValues_jfieldId == IntPtr.Zero)
						prevSeriesYValues_jfieldId = JNIEnv.GetFieldID (class_ref, "prevSeriesYValues", "Lcom/scichart/core/model/DoubleValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (JNIEnv.GetObjectField (Handle, prevSeriesYValues_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (prevSeriesYValues_jfieldId == IntPtr.Zero)
						prevSeriesYValues_jfieldId = JNIEnv.GetFieldID (class_ref, "prevSeriesYValues", "Lcom/scichart/core/model/DoubleValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, prevSeriesYValues_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr strokeThickness_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']/field[@name='strokeThickness']"
		[Register ("strokeThickness")]
		public float StrokeThickness {
			get {
				if (strokeThickness_jfieldId == IntPtr.Zero)
						strokeThickness_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeThickness", "F");
				// This is a primitive float field (signature "F"), so unlike the object-typed
				// properties there is no reference to convert or release.
				return JNIEnv.GetFloatField (Handle, strokeThickness_jfieldId);
			}
			set {
				if (strokeThickness_jfieldId == IntPtr.Zero)
						strokeThickness_jfieldId = JNIEnv.GetFieldID (class_ref, "strokeThickness", "F");
				JNIEnv.SetField (Handle, strokeThickness_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the cached
				// handle on later calls.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/StackedSeriesRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and C# type this wrapper binds.
		/// OnEndStackedDataUpdate compares against them to choose between virtual and non-virtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StackedSeriesRenderPassData); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// ownership of the passed reference.
		/// </summary>
		protected StackedSeriesRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']/constructor[@name='StackedSeriesRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StackedSeriesRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java instance is created from the subclass's own type.
				// Otherwise the no-argument Java constructor of this class is called through the
				// cached id_ctor.
				if (GetType () != typeof (StackedSeriesRenderPassData)) {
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

		/// <summary>
		/// Held in a static field, so the same delegate is returned each time and stays referenced
		/// while Java may call it.
		/// </summary>
		static Delegate cb_onEndStackedDataUpdate;
		static Delegate GetOnEndStackedDataUpdateHandler ()
		{
			if (cb_onEndStackedDataUpdate == null)
				cb_onEndStackedDataUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEndStackedDataUpdate);
			return cb_onEndStackedDataUpdate;
		}

		/// <summary>
		/// Java calls this entry point. It maps the native this-pointer back to its C# wrapper
		/// without taking ownership, then calls the virtual method so any C# override runs.
		/// </summary>
		static void n_OnEndStackedDataUpdate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<StackedSeriesRenderPassData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEndStackedDataUpdate ();
		}

		static IntPtr id_onEndStackedDataUpdate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedSeriesRenderPassData']/method[@name='onEndStackedDataUpdate' and count(parameter)=0]"
		[Register ("onEndStackedDataUpdate", "()V", "GetOnEndStackedDataUpdateHandler")]
		public virtual unsafe void OnEndStackedDataUpdate ()
		{
			if (id_onEndStackedDataUpdate == IntPtr.Zero)
				id_onEndStackedDataUpdate = JNIEnv.GetMethodID (class_ref, "onEndStackedDataUpdate", "()V");
			// When the runtime type is exactly this class, a normal virtual Java call is made. For
			// a subclass, this class's Java method is called non-virtually, so a C# override that
			// calls base does not route back into itself through Java dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onEndStackedDataUpdate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onEndStackedDataUpdate", "()V"));
		}

	}
}
