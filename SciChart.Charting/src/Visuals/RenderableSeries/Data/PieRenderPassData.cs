/*
 * Wraps the Java class PieRenderPassData, a concrete subclass of the pie/donut render-pass base
 * that adds no fields or methods here; it inherits every property and SegmentsCount, and only
 * redirects class lookups and construction to its own Java class.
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

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieRenderPassData']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/PieRenderPassData", DoNotGenerateAcw=true)]
	public class PieRenderPassData : global::SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassDataBase {
		/// <summary>
		/// Resolves through this class's own java_class_handle, declared at the end of the class
		/// with `new`, so its cached class reference stays separate from the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/PieRenderPassData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because ThresholdType is this type, SegmentsCount on a plain PieRenderPassData
		/// dispatches virtually, while the inherited properties keep using field IDs resolved
		/// against the base Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieRenderPassData); }
		}

		protected PieRenderPassData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieRenderPassData']/constructor[@name='PieRenderPassData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PieRenderPassData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (PieRenderPassData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor is looked up on PieRenderPassData itself, and this
				// class's own id_ctor is separate from the base class's.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static new IntPtr java_class_handle;
	}
}
