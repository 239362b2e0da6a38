/*
 * Gives the runtime a concrete type for wrapping a Java PieDonutRenderPassDataBase object when no
 * more specific managed type applies, since the abstract class cannot be instantiated; it only
 * wraps an existing handle.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Drawing.Common;
using Object = Java.Lang.Object;

namespace SciChart.Charting.Visuals.RenderableSeries.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassDataBase", DoNotGenerateAcw=true)]
	internal class PieDonutRenderPassDataBaseInvoker : PieDonutRenderPassDataBase {
		public PieDonutRenderPassDataBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// With ThresholdType set to the invoker itself, GetType() equals ThresholdType, so the
		/// inherited SegmentsCount makes an ordinary virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutRenderPassDataBaseInvoker); }
		}
	}

}
