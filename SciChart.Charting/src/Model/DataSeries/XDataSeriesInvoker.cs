/*
 * Wraps a Java XDataSeries object, whose class is abstract, so managed code can call its abstract
 * members, and forwards each call to the Java implementation through JNI. Each member looks up its
 * Java method ID on first use and keeps it in a static field. It then packs any arguments into a
 * stack-allocated JValue array and calls the method on the wrapped handle. Java objects that come
 * back are wrapped as managed objects, which take over the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Model.DataSeries
{
	// Metadata.xml XPath reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@abstract='true' and @visibility='public' and extends='com.scichart.charting.model.dataSeries.DataSeries' and implements='com.scichart.charting.model.dataSeries.IXDataSeriesValues']"
	[global::Android.Runtime.Register ("com/scichart/charting/model/dataSeries/XDataSeries", DoNotGenerateAcw=true)]
	internal class XDataSeriesInvoker : global::SciChart.Charting.Model.DataSeries.XDataSeries {

		/// <summary>
		/// Does nothing beyond the base constructor, which takes the Java handle and the ownership
		/// rule for it.
		/// </summary>
		public XDataSeriesInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			// Returns this invoker's own type rather than the abstract XDataSeries.
			get { return typeof (XDataSeriesInvoker); }
		}

		/// <summary>
		/// Zero until the property is first read, and the field is static, so every instance reuses
		/// the one lookup.
		/// </summary>
		static IntPtr id_getDataSeriesType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='XDataSeries']/method[@name='getDataSeriesType' and count(parameter)=0]"
		public override unsafe global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType
		{
			[global::Android.Runtime.Register ("getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;", "GetGetDataSeriesTypeHandler")]
			get {
				if (id_getDataSeriesType == IntPtr.Zero)
					id_getDataSeriesType = JNIEnv.GetMethodID (class_ref, "getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
				// TransferLocalRef hands the JNI local reference from the call to the wrapper, so
				// the reference is not leaked once it is wrapped.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDataSeriesType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='XDataSeries']/method[@name='getWindowedYRange' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IndexRange'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Lcom_scichart_data_model_IndexRange_ZHandler")]
		public override unsafe global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Data.Model.IndexRange xIndexRange, bool getPositiveRange)
		{
			if (id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z == IntPtr.Zero)
				id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z = JNIEnv.GetMethodID (class_ref, "getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;");
			// The two slots follow the order of the Java signature: the index range goes first and
			// the boolean flag second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (xIndexRange);
			__args [1] = new JValue (getPositiveRange);
			// The Java method's return is wrapped as a managed IRange, in the same way as
			// DataSeriesType above.
			return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_updateYRange_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='XDataSeries']/method[@name='updateYRange' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[global::Android.Runtime.Register ("updateYRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateYRange_Lcom_scichart_data_model_IRange_Handler")]
		protected override unsafe void UpdateYRange (global::SciChart.Data.Model.IRange yRange)
		{
			// Uses the same lazy static lookup as the other members, keyed by the exact Java name
			// and signature.
			if (id_updateYRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_updateYRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "updateYRange", "(Lcom/scichart/data/model/IRange;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yRange);
			// The Java method returns void, so nothing is wrapped and no reference needs
			// releasing.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateYRange_Lcom_scichart_data_model_IRange_, __args);
		}

	}
}
