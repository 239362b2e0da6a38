/*
 * Exposes the static helpers of a Java class to managed code through JNI. Each public static
 * method looks up its Java method ID once, packs its arguments into a stack-allocated JValue array
 * in the order of the Java signature, and calls the static Java method on the class reference. All
 * work happens on the Java side. The managed type holds no state besides cached JNI handles, and
 * the helpers need no instance. A public parameterless constructor still exists for creating a
 * Java instance.
 */
using System;
using Android.Runtime;


namespace SciChart.Charting.Visuals.Animations
{
	/// <summary>
	/// DoNotGenerateAcw=true stops the Android build from emitting a Java wrapper for this type,
	/// because the named Java class already exists and this type only binds to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TransformationHelpers", DoNotGenerateAcw=true)]
	public class TransformationHelpers : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, filled on first use of class_ref. The 'new' modifier hides
		/// the base class's field, so this type keeps its own cache instead of sharing the base's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// JNIEnv.FindClass resolves the class only while the ref argument is still zero
				// and stores the result there, so later reads reuse it.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TransformationHelpers", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Threshold members tell the runtime which Java class and managed type this binding
		/// stands for. The runtime uses them to choose between virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TransformationHelpers); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, taking the
		/// reference as transfer says. It creates no new Java instance.
		/// </summary>
		protected TransformationHelpers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/constructor[@name='TransformationHelpers' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TransformationHelpers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so creating a second one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				
				// A managed subclass has its own Java type, so the object is created from
				// GetType(). Creating it from this class instead would give a Java object that
				// cannot call back into the subclass.
				if (GetType () != typeof (TransformationHelpers)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID stays zero until this first lookup and is reused after it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the object and FinishCreateInstance runs its
				// constructor. TransferLocalRef hands the local reference to SetHandle, so this
				// wrapper then owns it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for copyData. The field name spells out the Java parameter
		/// types, so overloads would get separate fields.
		/// </summary>
		static IntPtr id_copyData_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/method[@name='copyData' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='com.scichart.core.model.FloatValues']]"
		[global::Android.Runtime.Register ("copyData", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V", "")]
		public static unsafe void CopyData (global::SciChart.Core.Model.FloatValues source, global::SciChart.Core.Model.FloatValues dest)
		{
			// The lookup runs once per process, and every later call reuses the stored ID.
			if (id_copyData_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_copyData_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetStaticMethodID (class_ref, "copyData", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V");
			// The slots are filled in the order the signature lists its parameters: source first,
			// then dest. Swapping them would hand the two arrays to Java the other way round.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (source);
			__args [1] = new JValue (dest);
			// This is a static call, so only the class reference is passed and no instance Handle
			// is involved.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_copyData_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_, __args);
		}

		static IntPtr id_fill_Lcom_scichart_core_model_FloatValues_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/method[@name='fill' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("fill", "(Lcom/scichart/core/model/FloatValues;F)V", "")]
		public static unsafe void Fill (global::SciChart.Core.Model.FloatValues values, float value)
		{
			// fill uses the same lazy lookup. Its signature (FloatValues, F) needs a float in the
			// second slot, which new JValue(value) supplies.
			if (id_fill_Lcom_scichart_core_model_FloatValues_F == IntPtr.Zero)
				id_fill_Lcom_scichart_core_model_FloatValues_F = JNIEnv.GetStaticMethodID (class_ref, "fill", "(Lcom/scichart/core/model/FloatValues;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (values);
			__args [1] = new JValue (value);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_fill_Lcom_scichart_core_model_FloatValues_F, __args);
		}

		/// <summary>
		/// offsetData has the same (FloatValues, F) signature as fill but keeps its own method ID,
		/// because the Java names differ.
		/// </summary>
		static IntPtr id_offsetData_Lcom_scichart_core_model_FloatValues_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/method[@name='offsetData' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("offsetData", "(Lcom/scichart/core/model/FloatValues;F)V", "")]
		public static unsafe void OffsetData (global::SciChart.Core.Model.FloatValues values, float offset)
		{
			if (id_offsetData_Lcom_scichart_core_model_FloatValues_F == IntPtr.Zero)
				id_offsetData_Lcom_scichart_core_model_FloatValues_F = JNIEnv.GetStaticMethodID (class_ref, "offsetData", "(Lcom/scichart/core/model/FloatValues;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (values);
			__args [1] = new JValue (offset);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_offsetData_Lcom_scichart_core_model_FloatValues_F, __args);
		}

		static IntPtr id_offsetDataBy_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/method[@name='offsetDataBy' and count(parameter)=3 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='com.scichart.core.model.FloatValues'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("offsetDataBy", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;F)V", "")]
		public static unsafe void OffsetDataBy (global::SciChart.Core.Model.FloatValues values, global::SciChart.Core.Model.FloatValues originalValues, float scale)
		{
			if (id_offsetDataBy_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_F == IntPtr.Zero)
				id_offsetDataBy_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_F = JNIEnv.GetStaticMethodID (class_ref, "offsetDataBy", "(Lcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;F)V");
			// The three slots follow the signature order: values, originalValues, then the float
			// scale.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (values);
			__args [1] = new JValue (originalValues);
			__args [2] = new JValue (scale);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_offsetDataBy_Lcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_F, __args);
		}

		/// <summary>
		/// Method ID cache for offsetRelativeToZeroLine, which takes the values and a float
		/// zeroLine.
		/// </summary>
		static IntPtr id_offsetRelativeToZeroLine_Lcom_scichart_core_model_FloatValues_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TransformationHelpers']/method[@name='offsetRelativeToZeroLine' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.FloatValues'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("offsetRelativeToZeroLine", "(Lcom/scichart/core/model/FloatValues;F)V", "")]
		public static unsafe void OffsetRelativeToZeroLine (global::SciChart.Core.Model.FloatValues values, float zeroLine)
		{
			if (id_offsetRelativeToZeroLine_Lcom_scichart_core_model_FloatValues_F == IntPtr.Zero)
				id_offsetRelativeToZeroLine_Lcom_scichart_core_model_FloatValues_F = JNIEnv.GetStaticMethodID (class_ref, "offsetRelativeToZeroLine", "(Lcom/scichart/core/model/FloatValues;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (values);
			__args [1] = new JValue (zeroLine);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_offsetRelativeToZeroLine_Lcom_scichart_core_model_FloatValues_F, __args);
		}

	}
}
