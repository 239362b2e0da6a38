/*
 * Wraps a Java render-pass object that holds grid bounds, start and step values, sizes, a
 * minimum/maximum pair, a colour map array and Z value and colour buffers. Each property reads or
 * writes the matching field on the Java instance through JNI, using a field ID resolved on first
 * use and kept in a static shared by all instances. Values are not stored on the C# side: every
 * get goes to the Java object, and every set writes straight into it. Two methods forward to Java.
 * UpdateCoords is also registered as a callback so Java can reach a C# override, while PointsCount
 * is sealed and only calls out to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/UniformHeatmapRenderPassData", DoNotGenerateAcw=true)]
	public class UniformHeatmapRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.SeriesRenderPassData {
		/// <summary>
		/// Static cache for the colorMapArray field ID. It stays zero until the first access to
		/// ColorMapArray.
		/// </summary>
		static IntPtr colorMapArray_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='colorMapArray']"
		[Register ("colorMapArray")]
		public global::System.Collections.Generic.IList<int> ColorMapArray {
			get {
				if (colorMapArray_jfieldId == IntPtr.Zero)
						colorMapArray_jfieldId = JNIEnv.GetFieldID (class_ref, "colorMapArray", "[I");
				// The field has signature "[I", a Java int array. FromJniHandle wraps that array
				// as an IList<int> and takes ownership of the local reference from GetObjectField.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetObjectField (Handle, colorMapArray_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (colorMapArray_jfieldId == IntPtr.Zero)
						colorMapArray_jfieldId = JNIEnv.GetFieldID (class_ref, "colorMapArray", "[I");
				// ToLocalJniHandle builds a Java int array from the list. The finally block
				// releases that local reference after SetField, even on failure.
				IntPtr local_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, colorMapArray_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Each field has its own cached ID because JNI field IDs are per field. The double-typed
		/// properties below all use signature "D" with GetDoubleField and SetField, and need no
		/// reference cleanup.
		/// </summary>
		static IntPtr dataSeriesStartX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='dataSeriesStartX']"
		[Register ("dataSeriesStartX")]
		public double DataSeriesStartX {
			get {
				if (dataSeriesStartX_jfieldId == IntPtr.Zero)
						dataSeriesStartX_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStartX", "D");
				// Reads the current Java value on every call, so a change made by Java code is
				// seen at once.
				return JNIEnv.GetDoubleField (Handle, dataSeriesStartX_jfieldId);
			}
			set {
				if (dataSeriesStartX_jfieldId == IntPtr.Zero)
						dataSeriesStartX_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStartX", "D");
				// Writes straight into the Java field; the C# object keeps no copy.
				JNIEnv.SetField (Handle, dataSeriesStartX_jfieldId, value);
			}
		}

		/// <summary>
		/// Same lazy field-ID pattern as DataSeriesStartX, applied to the dataSeriesStartY field.
		/// </summary>
		static IntPtr dataSeriesStartY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='dataSeriesStartY']"
		[Register ("dataSeriesStartY")]
		public double DataSeriesStartY {
			get {
				if (dataSeriesStartY_jfieldId == IntPtr.Zero)
						dataSeriesStartY_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStartY", "D");
				return JNIEnv.GetDoubleField (Handle, dataSeriesStartY_jfieldId);
			}
			set {
				if (dataSeriesStartY_jfieldId == IntPtr.Zero)
						dataSeriesStartY_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStartY", "D");
				JNIEnv.SetField (Handle, dataSeriesStartY_jfieldId, value);
			}
		}

		/// <summary>
		/// Same pattern as the start values, for the X step stored on the Java object.
		/// </summary>
		static IntPtr dataSeriesStepX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='dataSeriesStepX']"
		[Register ("dataSeriesStepX")]
		public double DataSeriesStepX {
			get {
				if (dataSeriesStepX_jfieldId == IntPtr.Zero)
						dataSeriesStepX_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStepX", "D");
				return JNIEnv.GetDoubleField (Handle, dataSeriesStepX_jfieldId);
			}
			set {
				if (dataSeriesStepX_jfieldId == IntPtr.Zero)
						dataSeriesStepX_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStepX", "D");
				JNIEnv.SetField (Handle, dataSeriesStepX_jfieldId, value);
			}
		}

		/// <summary>
		/// Same pattern, for the Y step.
		/// </summary>
		static IntPtr dataSeriesStepY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='dataSeriesStepY']"
		[Register ("dataSeriesStepY")]
		public double DataSeriesStepY {
			get {
				if (dataSeriesStepY_jfieldId == IntPtr.Zero)
						dataSeriesStepY_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStepY", "D");
				return JNIEnv.GetDoubleField (Handle, dataSeriesStepY_jfieldId);
			}
			set {
				if (dataSeriesStepY_jfieldId == IntPtr.Zero)
						dataSeriesStepY_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesStepY", "D");
				JNIEnv.SetField (Handle, dataSeriesStepY_jfieldId, value);
			}
		}

		/// <summary>
		/// Maximum and Minimum are separate Java double fields. Nothing here checks that Minimum
		/// does not exceed Maximum; the values are passed through as given.
		/// </summary>
		static IntPtr maximum_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='maximum']"
		[Register ("maximum")]
		public double Maximum {
			get {
				if (maximum_jfieldId == IntPtr.Zero)
						maximum_jfieldId = JNIEnv.GetFieldID (class_ref, "maximum", "D");
				return JNIEnv.GetDoubleField (Handle, maximum_jfieldId);
			}
			set {
				if (maximum_jfieldId == IntPtr.Zero)
						maximum_jfieldId = JNIEnv.GetFieldID (class_ref, "maximum", "D");
				JNIEnv.SetField (Handle, maximum_jfieldId, value);
			}
		}

		static IntPtr minimum_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='minimum']"
		[Register ("minimum")]
		public double Minimum {
			get {
				if (minimum_jfieldId == IntPtr.Zero)
						minimum_jfieldId = JNIEnv.GetFieldID (class_ref, "minimum", "D");
				return JNIEnv.GetDoubleField (Handle, minimum_jfieldId);
			}
			set {
				if (minimum_jfieldId == IntPtr.Zero)
						minimum_jfieldId = JNIEnv.GetFieldID (class_ref, "minimum", "D");
				JNIEnv.SetField (Handle, minimum_jfieldId, value);
			}
		}

		/// <summary>
		/// Double field for the X end. XStart and XEnd are stored independently, so their order is
		/// not enforced here.
		/// </summary>
		static IntPtr xEnd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='xEnd']"
		[Register ("xEnd")]
		public double XEnd {
			get {
				if (xEnd_jfieldId == IntPtr.Zero)
						xEnd_jfieldId = JNIEnv.GetFieldID (class_ref, "xEnd", "D");
				return JNIEnv.GetDoubleField (Handle, xEnd_jfieldId);
			}
			set {
				if (xEnd_jfieldId == IntPtr.Zero)
						xEnd_jfieldId = JNIEnv.GetFieldID (class_ref, "xEnd", "D");
				JNIEnv.SetField (Handle, xEnd_jfieldId, value);
			}
		}

		/// <summary>
		/// XSize and YSize are Java int fields (signature "I") read with GetIntField. Like the
		/// other primitive fields, they need no local reference handling.
		/// </summary>
		static IntPtr xSize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='xSize']"
		[Register ("xSize")]
		public int XSize {
			get {
				if (xSize_jfieldId == IntPtr.Zero)
						xSize_jfieldId = JNIEnv.GetFieldID (class_ref, "xSize", "I");
				return JNIEnv.GetIntField (Handle, xSize_jfieldId);
			}
			set {
				if (xSize_jfieldId == IntPtr.Zero)
						xSize_jfieldId = JNIEnv.GetFieldID (class_ref, "xSize", "I");
				JNIEnv.SetField (Handle, xSize_jfieldId, value);
			}
		}

		/// <summary>
		/// Double field for the X start, paired with XEnd above.
		/// </summary>
		static IntPtr xStart_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='xStart']"
		[Register ("xStart")]
		public double XStart {
			get {
				if (xStart_jfieldId == IntPtr.Zero)
						xStart_jfieldId = JNIEnv.GetFieldID (class_ref, "xStart", "D");
				return JNIEnv.GetDoubleField (Handle, xStart_jfieldId);
			}
			set {
				if (xStart_jfieldId == IntPtr.Zero)
						xStart_jfieldId = JNIEnv.GetFieldID (class_ref, "xStart", "D");
				JNIEnv.SetField (Handle, xStart_jfieldId, value);
			}
		}

		/// <summary>
		/// Double field for the Y end, paired with YStart below.
		/// </summary>
		static IntPtr yEnd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='yEnd']"
		[Register ("yEnd")]
		public double YEnd {
			get {
				if (yEnd_jfieldId == IntPtr.Zero)
						yEnd_jfieldId = JNIEnv.GetFieldID (class_ref, "yEnd", "D");
				return JNIEnv.GetDoubleField (Handle, yEnd_jfieldId);
			}
			set {
				if (yEnd_jfieldId == IntPtr.Zero)
						yEnd_jfieldId = JNIEnv.GetFieldID (class_ref, "yEnd", "D");
				JNIEnv.SetField (Handle, yEnd_jfieldId, value);
			}
		}

		/// <summary>
		/// Object field with signature "Lcom/scichart/data/model/IndexRange;". Getting and setting
		/// it follow the same local-reference rules as the other object-typed properties.
		/// </summary>
		static IntPtr yPointRange_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='yPointRange']"
		[Register ("yPointRange")]
		public global::SciChart.Data.Model.IndexRange YPointRange {
			get {
				if (yPointRange_jfieldId == IntPtr.Zero)
						yPointRange_jfieldId = JNIEnv.GetFieldID (class_ref, "yPointRange", "Lcom/scichart/data/model/IndexRange;");
				// Each get asks GetObject for a wrapper around the Java IndexRange currently held
				// by the field.
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (JNIEnv.GetObjectField (Handle, yPointRange_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (yPointRange_jfieldId == IntPtr.Zero)
						yPointRange_jfieldId = JNIEnv.GetFieldID (class_ref, "yPointRange", "Lcom/scichart/data/model/IndexRange;");
				// Creates a local reference for the new IndexRange, which is deleted in finally
				// once SetField returns or throws.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, yPointRange_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Int field for the Y size, the counterpart of XSize.
		/// </summary>
		static IntPtr ySize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='ySize']"
		[Register ("ySize")]
		public int YSize {
			get {
				if (ySize_jfieldId == IntPtr.Zero)
						ySize_jfieldId = JNIEnv.GetFieldID (class_ref, "ySize", "I");
				return JNIEnv.GetIntField (Handle, ySize_jfieldId);
			}
			set {
				if (ySize_jfieldId == IntPtr.Zero)
						ySize_jfieldId = JNIEnv.GetFieldID (class_ref, "ySize", "I");
				JNIEnv.SetField (Handle, ySize_jfieldId, value);
			}
		}

		/// <summary>
		/// Double field for the Y start, paired with YEnd.
		/// </summary>
		static IntPtr yStart_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='yStart']"
		[Register ("yStart")]
		public double YStart {
			get {
				if (yStart_jfieldId == IntPtr.Zero)
						yStart_jfieldId = JNIEnv.GetFieldID (class_ref, "yStart", "D");
				return JNIEnv.GetDoubleField (Handle, yStart_jfieldId);
			}
			set {
				if (yStart_jfieldId == IntPtr.Zero)
						yStart_jfieldId = JNIEnv.GetFieldID (class_ref, "yStart", "D");
				JNIEnv.SetField (Handle, yStart_jfieldId, value);
			}
		}

		/// <summary>
		/// Object field holding an IntegerValues buffer. It uses the same lazy-ID and
		/// local-reference pattern as ZValues below.
		/// </summary>
		static IntPtr zColors_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='zColors']"
		[Register ("zColors")]
		public global::SciChart.Core.Model.IntegerValues ZColors {
			get {
				if (zColors_jfieldId == IntPtr.Zero)
						zColors_jfieldId = JNIEnv.GetFieldID (class_ref, "zColors", "Lcom/scichart/core/model/IntegerValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues> (JNIEnv.GetObjectField (Handle, zColors_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (zColors_jfieldId == IntPtr.Zero)
						zColors_jfieldId = JNIEnv.GetFieldID (class_ref, "zColors", "Lcom/scichart/core/model/IntegerValues;");
				// Converts the buffer wrapper to a local reference for SetField, then releases
				// that reference in finally.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, zColors_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Object field holding a DoubleValues buffer, with signature
		/// "Lcom/scichart/core/model/DoubleValues;".
		/// </summary>
		static IntPtr zValues_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/field[@name='zValues']"
		[Register ("zValues")]
		public global::SciChart.Core.Model.DoubleValues ZValues {
			get {
				if (zValues_jfieldId == IntPtr.Zero)
						zValues_jfieldId = JNIEnv.GetFieldID (class_ref, "zValues", "Lcom/scichart/core/model/DoubleValues;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (JNIEnv.GetObjectField (Handle, zValues_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (zValues_jfieldId == IntPtr.Zero)
						zValues_jfieldId = JNIEnv.GetFieldID (class_ref, "zValues", "Lcom/scichart/core/model/DoubleValues;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, zValues_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached Java class handle, filled by FindClass on the first use of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/UniformHeatmapRenderPassData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by UpdateCoords to tell whether the runtime type is this class or a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UniformHeatmapRenderPassData); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected UniformHeatmapRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/constructor[@name='UniformHeatmapRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UniformHeatmapRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java object, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass creates its Java instance from its own type. Only an exact
				// UniformHeatmapRenderPassData uses the cached no-argument constructor ID of this
				// class.
				if (GetType () != typeof (UniformHeatmapRenderPassData)) {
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
		/// Cached method ID for the Java pointsCount method.
		/// </summary>
		static IntPtr id_pointsCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/method[@name='pointsCount' and count(parameter)=0]"
		[Register ("pointsCount", "()I", "")]
		public sealed override unsafe int PointsCount ()
		{
			// The method is sealed and its registration names no handler, so C# code cannot
			// override it and it is always a plain virtual call into Java.
			if (id_pointsCount == IntPtr.Zero)
				id_pointsCount = JNIEnv.GetMethodID (class_ref, "pointsCount", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_pointsCount);
		}

		/// <summary>
		/// The static field keeps one delegate for the updateCoords callback and keeps it
		/// referenced while Java may invoke it.
		/// </summary>
		static Delegate cb_updateCoords_I;
		static Delegate GetUpdateCoords_IHandler ()
		{
			if (cb_updateCoords_I == null)
				cb_updateCoords_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateCoords_I);
			return cb_updateCoords_I;
		}

		/// <summary>
		/// Java calls this with the size argument. It finds the existing C# wrapper without taking
		/// ownership and passes size to the virtual UpdateCoords, so a subclass override receives
		/// it.
		/// </summary>
		static void n_UpdateCoords_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			var __this = global::Java.Lang.Object.GetObject<UniformHeatmapRenderPassData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateCoords (size);
		}

		static IntPtr id_updateCoords_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='UniformHeatmapRenderPassData']/method[@name='updateCoords' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateCoords", "(I)V", "GetUpdateCoords_IHandler")]
		protected override unsafe void UpdateCoords (int size)
		{
			if (id_updateCoords_I == IntPtr.Zero)
				id_updateCoords_I = JNIEnv.GetMethodID (class_ref, "updateCoords", "(I)V");
			// A stack-allocated JValue array holds the single int argument for the JNI call and
			// lasts only for this method's duration.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (size);
			// An exact instance of this class makes a virtual Java call. A subclass calls this
			// class's Java updateCoords non-virtually, so a C# override that calls base does not
			// re-enter itself through Java dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateCoords_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCoords", "(I)V"), __args);
		}
	}
}
