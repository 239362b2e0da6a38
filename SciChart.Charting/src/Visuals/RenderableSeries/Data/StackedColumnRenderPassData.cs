/*
 * Binds the Java StackedColumnRenderPassData class, a StackedSeriesRenderPassData that adds a
 * float column width, an IntegerValues field of x positions and the Java method
 * updateXValuesPositions. The properties read and write the Java fields over JNI on every access
 * and cache only the field IDs. UpdateXValuesPositions works in both directions. Managed callers
 * reach Java through a JNI call, and a Java call on a managed subclass comes back through
 * n_UpdateXValuesPositions_arrayI to the managed override. The int array is copied across the
 * boundary and copied back after the call, so changes made on either side reach the caller's
 * array.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedColumnRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/StackedColumnRenderPassData", DoNotGenerateAcw=true)]
	public class StackedColumnRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.StackedSeriesRenderPassData {

		static IntPtr columnPixelWidth_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedColumnRenderPassData']/field[@name='columnPixelWidth']"
		[global::Android.Runtime.Register ("columnPixelWidth")]
		public float ColumnPixelWidth {
			get {
				if (columnPixelWidth_jfieldId == IntPtr.Zero)
					columnPixelWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "columnPixelWidth", "F");
				// This is a primitive field ("F" is JNI's code for float), so it is read by value
				// and there is no reference to release, unlike the object fields.
				return JNIEnv.GetFloatField (Handle, columnPixelWidth_jfieldId);
			}
			set {
				if (columnPixelWidth_jfieldId == IntPtr.Zero)
					columnPixelWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "columnPixelWidth", "F");
				// The value goes straight into the Java object, so Java code sees the new width on
				// its next read.
				JNIEnv.SetField (Handle, columnPixelWidth_jfieldId, value);
			}
		}

		static IntPtr xValuesPositions_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedColumnRenderPassData']/field[@name='xValuesPositions']"
		[global::Android.Runtime.Register ("xValuesPositions")]
		public global::SciChart.Core.Model.IntegerValues XValuesPositions {
			get {
				if (xValuesPositions_jfieldId == IntPtr.Zero)
					xValuesPositions_jfieldId = JNIEnv.GetFieldID (class_ref, "xValuesPositions", "Lcom/scichart/core/model/IntegerValues;");
				// The returned IntegerValues wraps the Java object held in the field; the integers
				// are not copied.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues> (JNIEnv.GetObjectField (Handle, xValuesPositions_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xValuesPositions_jfieldId == IntPtr.Zero)
					xValuesPositions_jfieldId = JNIEnv.GetFieldID (class_ref, "xValuesPositions", "Lcom/scichart/core/model/IntegerValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xValuesPositions_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/StackedColumnRenderPassData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StackedColumnRenderPassData); }
		}

		protected StackedColumnRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedColumnRenderPassData']/constructor[@name='StackedColumnRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public StackedColumnRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so no extra Java instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java instance of its own registered Java type, built with
			// the no-argument constructor signature.
			if (GetType () != typeof (StackedColumnRenderPassData)) {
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

		static Delegate cb_updateXValuesPositions_arrayI;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate on first use and caches it. The Register attribute on
		/// UpdateXValuesPositions names this method so the runtime can find it when binding the
		/// method for a subclass.
		/// </summary>
		static Delegate GetUpdateXValuesPositions_arrayIHandler ()
		{
			if (cb_updateXValuesPositions_arrayI == null)
				cb_updateXValuesPositions_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateXValuesPositions_arrayI);
			return cb_updateXValuesPositions_arrayI;
		}

		static void n_UpdateXValuesPositions_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_positions)
		{
			// DoNotTransfer is used because these references belong to the Java caller, so this
			// code must not take ownership of them or free them.
			global::SciChart.Charting.Visuals.RenderableSeries.Data.StackedColumnRenderPassData __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.StackedColumnRenderPassData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the Java array for the managed override to work on.
			int[] positions = (int[]) JNIEnv.GetArray (native_positions, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.UpdateXValuesPositions (positions);
			// Copies the array, which the override may have changed, back into the Java array so
			// the Java caller sees the changes; this is skipped when positions is null.
			if (positions != null)
				JNIEnv.CopyArray (positions, native_positions);
		}
#pragma warning restore 0169

		static IntPtr id_updateXValuesPositions_arrayI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='StackedColumnRenderPassData']/method[@name='updateXValuesPositions' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("updateXValuesPositions", "([I)V", "GetUpdateXValuesPositions_arrayIHandler")]
		public virtual unsafe void UpdateXValuesPositions (int[] positions)
		{
			if (id_updateXValuesPositions_arrayI == IntPtr.Zero)
				id_updateXValuesPositions_arrayI = JNIEnv.GetMethodID (class_ref, "updateXValuesPositions", "([I)V");
			// NewArray creates a new Java int array that holds a copy of positions.
			IntPtr native_positions = JNIEnv.NewArray (positions);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_positions);
				// On the exact type this is a normal virtual call. On a managed subclass, a
				// nonvirtual call to the Java class's own implementation is made instead, so an
				// override that calls base is not dispatched back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_updateXValuesPositions_arrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateXValuesPositions", "([I)V"), __args);
			} finally {
				// Copies any changes Java made back into positions and then frees the local
				// reference. Both steps run in finally, so they also happen when the Java call
				// throws.
				if (positions != null) {
					JNIEnv.CopyArray (native_positions, positions);
					JNIEnv.DeleteLocalRef (native_positions);
				}
			}
		}

	}
}
