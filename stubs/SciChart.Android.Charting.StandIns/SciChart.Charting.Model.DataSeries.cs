// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android); a data
// series keeps its own values (XyDataSeries) and capacity.
using System;
using Android.Runtime;

namespace SciChart.Charting.Model.DataSeries {
	[Register ("com/scichart/charting/model/dataSeries/IDataSeries", DoNotGenerateAcw = true)]
	public interface IDataSeries : IJavaObject { }

	[Register ("com/scichart/charting/model/dataSeries/IDataSeriesCore", DoNotGenerateAcw = true)]
	public interface IDataSeriesCore : IJavaObject { }

	[Register ("com/scichart/charting/model/dataSeries/IDataSeriesObserver", DoNotGenerateAcw = true)]
	public interface IDataSeriesObserver : IJavaObject { }

	[Register ("com/scichart/charting/model/dataSeries/XDataSeries", DoNotGenerateAcw = true)]
	public abstract class XDataSeries : global::SciChart.Charting.Model.DataSeries.DataSeries {
		protected XDataSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>The most values kept (null: all); the library's Java side is not here, so the series keeps it.</summary>
		public override global::Java.Lang.Integer FifoCapacity { get; set; }
		public override void GetIndicesXRange (global::SciChart.Data.Model.IndexRange xIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getIndicesXRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V"), new JValue (xIndicesRange), new JValue (xCoordinateCalculator));
		public override void GetIndicesYRange (global::SciChart.Data.Model.IndexRange yIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordinateCalculator) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getIndicesYRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V"), new JValue (yIndicesRange), new JValue (yCoordinateCalculator));
		public override global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc, bool getPositiveRange) => global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getWindowedYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;"), new JValue (xCoordCalc), new JValue (getPositiveRange)), JniHandleOwnership.TransferLocalRef);
		public override global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Data.Model.IndexRange xIndexRange, bool getPositiveRange) => global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;"), new JValue (xIndexRange), new JValue (getPositiveRange)), JniHandleOwnership.TransferLocalRef);
		public override bool IsDataEvenlySpaced => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isDataEvenlySpaced", "()Z"));
		public override bool IsDataSortedAscending => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isDataSortedAscending", "()Z"));
		/// <summary>
		/// Here IsFifo is worked out in .NET from the kept FifoCapacity, whereas the binding asks
		/// the Java series. Any non-null capacity, zero included, makes the series report FIFO, and
		/// null turns that off.
		/// </summary>
		public override bool IsFifo => FifoCapacity != null;
		protected override void UpdateXRange (global::SciChart.Data.Model.IRange xRange) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "updateXRange", "(Lcom/scichart/data/model/IRange;)V"), new JValue (xRange));
		public override void Clear (bool retainCapacity) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "clear", "(Z)V"), new JValue (retainCapacity));
		public override int Count => JNIEnv.CallIntMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
	}
}
