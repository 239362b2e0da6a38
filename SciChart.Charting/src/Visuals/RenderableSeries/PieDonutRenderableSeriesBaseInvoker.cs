/*
 * Gives the abstract pie/donut series base a concrete .NET wrapper for Java instances that have no
 * more specific managed type, so that InternalDraw can still be forwarded to Java. The Java method
 * ID is looked up once and kept in a static field. Each call packs the canvas and render pass data
 * into a two-slot argument array and dispatches virtually, so the Java object's own implementation
 * runs.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using SciChart.Charting.Visuals.RenderableSeries.Data;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	[Register("com/scichart/charting/visuals/renderableSeries/PieDonutRenderableSeriesBase", DoNotGenerateAcw = true)]
	internal class PieDonutRenderableSeriesBaseInvoker : PieDonutRenderableSeriesBase
	{
		private static IntPtr id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the wrapper whether it takes over
		/// releasing that reference.
		/// </summary>
		public PieDonutRenderableSeriesBaseInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		protected override Type ThresholdType => typeof(PieDonutRenderableSeriesBaseInvoker);

		[Register("internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V", "GetInternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler")]
		protected override unsafe void InternalDraw(Canvas canvas, IPieDonutRenderPassData renderPassData)
		{
			// A zero ID means the lookup has not happened yet; it is made against the base class
			// reference, since this wrapper has no Java class of its own.
			if (id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == IntPtr.Zero)
			{
				id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNIEnv.GetMethodID(PieDonutRenderableSeriesBase.class_ref, "internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V");
			}
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(canvas);
			args[1] = new JValue(renderPassData);
			// This is always a plain virtual call, with no check on the managed type, because this
			// wrapper only stands for Java objects and never for a .NET subclass.
			JNIEnv.CallVoidMethod(Handle, id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_, args);
		}
	}
}
