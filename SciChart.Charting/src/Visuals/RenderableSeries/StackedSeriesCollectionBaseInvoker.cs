/*
 * Wraps a Java stacked-series collection object whose managed type is abstract, so each member
 * forwards to the Java method of the same name on the instance behind Handle. On first use, each
 * member looks up its JNI method ID and keeps it in a static field. It then packs its arguments
 * into a stack-allocated JValue array and calls through JNIEnv. Object results come back as JNI
 * local references, which are wrapped as managed IRange objects. JNI Call*Method calls dispatch
 * virtually, so the Java object's own override runs rather than the base method.
 */
using System;
using Android.Runtime;
using SciChart.Data.Model;
using SciChart.Charting.Numerics.CoordinateCalculators;
using SciChart.Drawing.Common;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Rendering;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// DoNotGenerateAcw keeps the build from emitting a Java callable wrapper for this type,
	/// because it only wraps Java objects that already exist.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/StackedSeriesCollectionBase", DoNotGenerateAcw=true)]
	internal class StackedSeriesCollectionBaseInvoker : StackedSeriesCollectionBase
	{
		/// <summary>
		/// These method IDs stay zero until the matching member is first called. That call resolves
		/// the ID against StackedSeriesCollectionBase.class_ref, and every later call on any
		/// instance reuses it.
		/// </summary>
		static IntPtr id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_;
		static IntPtr id_updateStackedRenderPassDataValues_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_;
		static IntPtr id_getXRange;
		static IntPtr id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. transfer tells the
		/// base class whether the wrapper takes ownership of the passed reference or only borrows
		/// it.
		/// </summary>
		public StackedSeriesCollectionBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (StackedSeriesCollectionBaseInvoker); }
		}

		[Register ("internalUpdate", "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V", "GetInternalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_Handler")]
		protected override unsafe void InternalUpdate (IAssetManager2D assetManager2D, RenderPassState renderPassState)
		{
			// The lookup happens once per process, because the static field keeps the ID after the
			// first call.
			if (id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ == IntPtr.Zero) {
				id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_ = JNIEnv.GetMethodID (StackedSeriesCollectionBase.class_ref, "internalUpdate",
				                                                                                                                               "(Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/rendering/RenderPassState;)V");
			}
			// There are two slots, one per Java parameter in signature order. A JValue built from
			// a managed wrapper carries that wrapper's existing Java handle, so no local reference
			// is created here and none has to be deleted.
			JValue *__args = stackalloc JValue [2];
			__args [0] = new JValue (assetManager2D);
			__args [1] = new JValue (renderPassState);
			// The result is void, so any effect of the update stays on the Java object.
			JNIEnv.CallVoidMethod  (Handle, id_internalUpdate_Lcom_scichart_drawing_common_IAssetManager2D_Lcom_scichart_charting_visuals_rendering_RenderPassState_, __args);
		}

		[Register ("updateStackedRenderPassDataValues", "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/axes/IAxis;)V", "GetUpdateStackedRenderPassDataValues_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_Handler")]
		protected override unsafe void UpdateStackedRenderPassDataValues (IAxis xAxis, IAxis yAxis)
		{
			// This uses the same lazy lookup as InternalUpdate, with its own cached ID for the
			// two-axis signature.
			if (id_updateStackedRenderPassDataValues_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_ == IntPtr.Zero) {
				id_updateStackedRenderPassDataValues_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_ = JNIEnv.GetMethodID (StackedSeriesCollectionBase.class_ref, "updateStackedRenderPassDataValues",
				                                                                                                                                                       "(Lcom/scichart/charting/visuals/axes/IAxis;Lcom/scichart/charting/visuals/axes/IAxis;)V");
			}
			JValue *__args = stackalloc JValue [2];
			__args [0] = new JValue (xAxis);
			__args [1] = new JValue (yAxis);
			// Both axes go across as their existing Java handles, x first and then y, matching the
			// order of the IAxis parameters in the signature.
			JNIEnv.CallVoidMethod  (Handle, id_updateStackedRenderPassDataValues_Lcom_scichart_charting_visuals_axes_IAxis_Lcom_scichart_charting_visuals_axes_IAxis_, __args);
		}

		public override IRange XRange {
			[Register ("getXRange", "()Lcom/scichart/data/model/IRange;", "GetGetXRangeHandler")]
			get {
				// The property getter uses the same lazy ID caching as the methods. Each read
				// calls into Java again, because the range is not stored on the managed side.
				if (id_getXRange == IntPtr.Zero) {
					id_getXRange = JNIEnv.GetMethodID (StackedSeriesCollectionBase.class_ref, "getXRange", "()Lcom/scichart/data/model/IRange;");
				}
				// TransferLocalRef gives the returned local reference to the managed wrapper,
				// which then owns and releases it.
				return Java.Lang.Object.GetObject<SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getXRange), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("getYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;", "GetGetYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler")]
		public override unsafe IRange GetYRange (ICoordinateCalculator xCoordCalc, bool getPositiveRange)
		{
			if (id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z == IntPtr.Zero) {
				id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z = JNIEnv.GetMethodID (StackedSeriesCollectionBase.class_ref, "getYRange",
				                                                                                                                "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;");
			}
			JValue *__args = stackalloc JValue [2];
			__args [0] = new JValue (xCoordCalc);
			// The bool is sent as a JNI boolean, matching the Z in the method signature.
			__args [1] = new JValue (getPositiveRange);
			// A new wrapper is taken over the local reference returned for each call, just as in
			// the XRange getter.
			return Java.Lang.Object.GetObject<SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
