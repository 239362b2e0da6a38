// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Utility {
	[Register ("com/scichart/charting/utility/IBezierControlPointsProvider", DoNotGenerateAcw = true)]
	public interface IBezierControlPointsProvider : IJavaObject {
		void AdjustXPointRange (global::SciChart.Data.Model.IndexRange xPointRange, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator);
		void GetBezierCurveControlPoints (global::SciChart.Core.Model.FloatValues xCoords, global::SciChart.Core.Model.FloatValues yCoords, global::SciChart.Core.Model.FloatValues xaCoords, global::SciChart.Core.Model.FloatValues yaCoords, global::SciChart.Core.Model.FloatValues xbCoords, global::SciChart.Core.Model.FloatValues ybCoords, int count);
	}

	[Register ("com/scichart/charting/utility/IDisplayMetricsTransformer", DoNotGenerateAcw = true)]
	public interface IDisplayMetricsTransformer : IJavaObject {
		int TransformFromDeviceIndependentPixels (float value);
		int TransformFromInches (float value);
		int TransformFromMillimeters (float value);
		int TransformFromPoints (float value);
		int TransformFromScaledPixels (float value);
	}

	[Register ("com/scichart/charting/utility/IReadWriteLock", DoNotGenerateAcw = true)]
	public interface IReadWriteLock : IJavaObject { }

	[Register ("com/scichart/charting/utility/ResizedMessage", DoNotGenerateAcw = true)]
	public class ResizedMessage : Java.Lang.Object {
		protected ResizedMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/utility/SimpleTwoFingerDoubleTapDetector", DoNotGenerateAcw = true)]
	public class SimpleTwoFingerDoubleTapDetector : Java.Lang.Object {
		protected SimpleTwoFingerDoubleTapDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register ("com/scichart/charting/utility/SimpleTwoFingerDoubleTapDetector$IOnTwoFingerDoubleTapListener", DoNotGenerateAcw = true)]
		public interface IOnTwoFingerDoubleTapListener : IJavaObject { }
	}
}
