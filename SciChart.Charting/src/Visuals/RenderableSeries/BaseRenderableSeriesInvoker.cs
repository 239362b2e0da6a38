/*
 * Lets C# code call into a Java BaseRenderableSeries object held through a JNI handle. Each of the
 * three overridden methods works the same way. It looks up its Java method ID on first use and
 * caches it in a static field. It then packs its arguments into a stack-allocated JValue array in
 * the order of the Java signature. Finally it makes an ordinary virtual JNI call on Handle, so the
 * Java object's own implementation runs. ThresholdType reports this type, and the constructor only
 * passes the handle and its ownership on to the base.
 */
using System;
using Android.Runtime;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using SciChart.Charting.Model.DataSeries;
using SciChart.Data.Numerics.PointResamplers;
using SciChart.Data.Numerics;
using SciChart.Charting.Visuals;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is built for this type. It reuses the Java
	/// class named here, so its instances are views of Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/BaseRenderableSeries", DoNotGenerateAcw=true)]
	internal class BaseRenderableSeriesInvoker : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		/// <summary>
		/// Cached JNI method IDs, one per Java method. IntPtr.Zero means the ID has not been looked
		/// up yet; each is resolved once against class_ref and then shared by every instance.
		/// </summary>
		static IntPtr id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_;
		static IntPtr id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_;
		static IntPtr id_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_;

		/// <summary>
		/// Used when the runtime wraps an existing Java object. transfer says whether this wrapper
		/// takes over the JNI reference in handle or leaves it with the caller.
		/// </summary>
		public BaseRenderableSeriesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() == ThresholdType hold for instances
		/// created as exactly this type.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (BaseRenderableSeriesInvoker); }
		}

		[global::Android.Runtime.Register ("internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V", "GetInternalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Handler")]
		protected override unsafe void InternalDraw (SciChart.Drawing.Common.IRenderContext2D renderContext, SciChart.Drawing.Common.IAssetManager2D assetManager, SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData)
		{
			// Lazy lookup: the signature string must match the Java declaration exactly, or the
			// lookup fails.
			if (id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ == IntPtr.Zero)
				id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_ = JNIEnv.GetMethodID (class_ref, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V");
			// stackalloc puts the argument block on this call's stack, so it lives only until the
			// method returns. That is long enough for the synchronous JNI call. Slot order follows
			// the parameter order in the signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			__args [2] = new JValue (renderPassData);
			// No ThresholdType check here: the call is always virtual, so Java dispatches to the
			// concrete Java implementation of internalDraw.
			JNIEnv.CallVoidMethod (Handle, id_internalDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_, __args);
		}

		[global::Android.Runtime.Register ("internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V", "GetInternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_Handler")]
		protected override unsafe void InternalUpdateRenderPassData (SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, SciChart.Data.Numerics.ResamplingMode resamplingMode, SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory)
		{
			if (id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_ == IntPtr.Zero)
				id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_ = JNIEnv.GetMethodID (class_ref, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V");
			// Four slots, matching the four parameters of internalUpdateRenderPassData.
			// resamplingMode and factory are passed as Java object references, like the other two
			// arguments, as the signature's L-types require.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (renderPassDataToUpdate);
			__args [1] = new JValue (dataSeries);
			__args [2] = new JValue (resamplingMode);
			__args [3] = new JValue (factory);
			JNIEnv.CallVoidMethod (Handle, id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_ISeriesRenderPassData_Lcom_scichart_charting_model_dataSeries_IDataSeries_Lcom_scichart_data_numerics_ResamplingMode_Lcom_scichart_data_numerics_pointresamplers_IPointResamplerFactory_, __args);
		}

		[global::Android.Runtime.Register ("isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z", "GetIsOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_Handler")]
		protected override unsafe bool IsOfValidType (SciChart.Charting.Model.DataSeries.IDataSeries dataSeries)
		{
			if (id_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_ == IntPtr.Zero)
				id_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_ = JNIEnv.GetMethodID (class_ref, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataSeries);
			// CallBooleanMethod gives back the Java boolean already converted to a C# bool, which
			// is returned unchanged.
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_isOfValidType_Lcom_scichart_charting_model_dataSeries_IDataSeries_, __args);
			return __rm;
		}

	}
}
