/*
 * Gives Java objects registered as SeriesRenderPassData a concrete managed wrapper. Calls to
 * UpdateCoords and PointsCount are forwarded to the Java methods of the same name through JNI on
 * the wrapped handle.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/SeriesRenderPassData", DoNotGenerateAcw=true)]
	internal class SeriesRenderPassDataInvoker : global::SciChart.Charting.Visuals.RenderableSeries.Data.SeriesRenderPassData {

		/// <summary>
		/// Cached JNI method IDs, one per forwarded method; IntPtr.Zero means the ID has not been
		/// looked up yet.
		/// </summary>
		static IntPtr id_updateCoords_I;
		static IntPtr id_pointsCount;

		public SeriesRenderPassDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (SeriesRenderPassDataInvoker); }
		}

		[global::Android.Runtime.Register ("updateCoords", "(I)V", "GetUpdateCoords_IHandler")]
		protected override unsafe void UpdateCoords (int size)
		{
			// The ID is resolved on first call only, so later calls skip the lookup by name and
			// signature.
			if (id_updateCoords_I == IntPtr.Zero)
				id_updateCoords_I = JNIEnv.GetMethodID (class_ref, "updateCoords", "(I)V");
			// The one int argument goes into a one-element JValue array on the stack, matching the
			// (I)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (size);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateCoords_I, __args);
		}

		[global::Android.Runtime.Register ("pointsCount", "()I", "GetPointsCountHandler")]
		public override int PointsCount ()
		{
			if (id_pointsCount == IntPtr.Zero)
				id_pointsCount = JNIEnv.GetMethodID (class_ref, "pointsCount", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_pointsCount);
		}
	}
}
