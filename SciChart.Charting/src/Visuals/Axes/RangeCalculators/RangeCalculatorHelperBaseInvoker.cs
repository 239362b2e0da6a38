/*
 * Gives Java objects of this abstract class a concrete managed type, so they can be wrapped even
 * though RangeCalculatorHelperBase cannot be instantiated. It supplies UpdateDataRange by calling
 * the Java method.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Axes.RangeCalculators {
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculatorHelperBase", DoNotGenerateAcw=true)]
	internal class RangeCalculatorHelperBaseInvoker : RangeCalculatorHelperBase {

		public RangeCalculatorHelperBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Because this returns the invoker's own type, GetType() equals ThresholdType for every
		/// invoker, so the inherited methods always make virtual Java calls that reach the object's
		/// real Java implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RangeCalculatorHelperBaseInvoker); }
		}

		static IntPtr id_updateDataRange_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='updateDataRange' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[Register ("updateDataRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateDataRange_Lcom_scichart_data_model_IRange_Handler")]
		protected override unsafe void UpdateDataRange (global::SciChart.Data.Model.IRange dataRange)
		{
			if (id_updateDataRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_updateDataRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "updateDataRange", "(Lcom/scichart/data/model/IRange;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataRange);
			// Always a virtual call: DoNotGenerateAcw means no Java peer class exists for the
			// invoker, so no callback can loop back into this method.
			JNIEnv.CallVoidMethod  (Handle, id_updateDataRange_Lcom_scichart_data_model_IRange_, __args);
		}

	}
}
