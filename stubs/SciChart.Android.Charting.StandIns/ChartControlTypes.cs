// Stand-in of binding types of the charting library's charting package that the app's chart
// controls (NordeTor.UI.Droid: DroidSciChart, FastLineSeries, CircularDataSeries, the annotation tooltip and
// long-press modifier) use and no part holds: written from those callers, with the members they
// call or override. Like the rest of the binding they forward to Java, which does not run here
// (see stubs/Mono.Android): what is set reads back, other calls change nothing and return default
// values; an XY data series keeps the values appended to it.
using System;
using Android.Runtime;

namespace SciChart.Charting.Model.DataSeries {
	/// <summary>.NET values as the Java objects that the library's data series and annotations take.</summary>
	internal static class JavaValues {
		static readonly DateTime epoch = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// This helper is the stub's own and has no counterpart in the library. It gives null for
		/// null and passes Java objects through. A DateTime becomes a java.util.Date holding its
		/// milliseconds since 1970-01-01 UTC, and a local time is converted to UTC first. Any other
		/// type throws NotSupportedException; a float or long value does too.
		/// </summary>
		public static IJavaObject ToJava (object value)
		{
			switch (value) {
			case null: return null;
			case IJavaObject javaObject: return javaObject;
			case DateTime time: return new Java.Util.Date ((long) (time.ToUniversalTime () - epoch).TotalMilliseconds);
			case double number: return new Java.Lang.Double (number);
			case int number: return new Java.Lang.Integer (number);
			default: throw new NotSupportedException ($"no Java type for values of {value.GetType ()}");
			}
		}
	}

	[Register ("com/scichart/charting/model/dataSeries/XyDataSeries", DoNotGenerateAcw = true)]
	public class XyDataSeries<TX, TY> : XDataSeries where TX : IComparable where TY : IComparable {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/XyDataSeries", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (XyDataSeries<TX, TY>);
		protected XyDataSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;")), JniHandleOwnership.TransferLocalRef);
		protected override void UpdateYRange (global::SciChart.Data.Model.IRange yRange) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "updateYRange", "(Lcom/scichart/data/model/IRange;)V"), new JValue (yRange));

		public XyDataSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;Ljava/lang/Class;)V";
			var __args = new [] { new JValue (Java.Lang.Class.FromType (typeof (TX))), new JValue (Java.Lang.Class.FromType (typeof (TY))) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}

		// The values, kept here as the library's Java side (not here) keeps them; a FIFO series drops its oldest.
		readonly System.Collections.Generic.List<TX> xValues = new System.Collections.Generic.List<TX> ();
		readonly System.Collections.Generic.List<TY> yValues = new System.Collections.Generic.List<TY> ();
		public System.Collections.Generic.IReadOnlyList<TX> XValues => xValues;
		public System.Collections.Generic.IReadOnlyList<TY> YValues => yValues;
		/// <summary>
		/// Count and HasValues read the .NET lists here. In the library they ask the Java series,
		/// which here would return defaults.
		/// </summary>
		public override int Count => xValues.Count;
		public override bool HasValues => xValues.Count > 0;

		/// <summary>
		/// retainCapacity is ignored. Both lists are emptied, and nothing is forwarded to Java,
		/// unlike the library's Clear.
		/// </summary>
		public override void Clear (bool retainCapacity)
		{
			xValues.Clear ();
			yValues.Clear ();
		}

		/// <summary>
		/// In the library an append goes to the Java series. Here the pair is added to the two .NET
		/// lists, which always stay the same length. When IsFifo is set and the count passes
		/// FifoCapacity, the oldest pair is dropped. For example, with a capacity of 3, a fourth
		/// append leaves the last three pairs.
		/// </summary>
		public void Append (TX x, TY y)
		{
			xValues.Add (x);
			yValues.Add (y);
			if (IsFifo && xValues.Count > FifoCapacity.IntValue ())
				RemoveAt (0);
		}

		/// <summary>Appends the pairs x[i], y[i] in order.</summary>
		public void Append (TX[] x, TY[] y)
		{
			if (x.Length != y.Length)
				throw new ArgumentException ("x and y need the same number of values");
			for (int i = 0; i < x.Length; i++)
				Append (x [i], y [i]);
		}

		/// <summary>
		/// Updates and removals change only the .NET lists, and nothing reaches Java. An index
		/// outside the lists throws ArgumentOutOfRangeException from List.
		/// </summary>
		public void UpdateXAt (int index, TX x) => xValues [index] = x;
		public void UpdateYAt (int index, TY y) => yValues [index] = y;

		public void RemoveAt (int index)
		{
			xValues.RemoveAt (index);
			yValues.RemoveAt (index);
		}
	}

	[Register ("com/scichart/charting/model/dataSeries/XyyDataSeries", DoNotGenerateAcw = true)]
	public class XyyDataSeries<TX, TY> : XDataSeries where TX : IComparable where TY : IComparable {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/XyyDataSeries", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (XyyDataSeries<TX, TY>);
		protected XyyDataSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;")), JniHandleOwnership.TransferLocalRef);
		protected override void UpdateYRange (global::SciChart.Data.Model.IRange yRange) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "updateYRange", "(Lcom/scichart/data/model/IRange;)V"), new JValue (yRange));

		public XyyDataSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;Ljava/lang/Class;)V";
			var __args = new [] { new JValue (Java.Lang.Class.FromType (typeof (TX))), new JValue (Java.Lang.Class.FromType (typeof (TY))) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}

		/// <summary>
		/// Unlike XyDataSeries in this file, this series only hands its values to Java and keeps no
		/// copy. Nothing appended to it can be read back here.
		/// </summary>
		public void Append (TX x, TY y, TY y1)
			=> JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "append", "(Ljava/lang/Comparable;Ljava/lang/Comparable;Ljava/lang/Comparable;)V"), new JValue (JavaValues.ToJava (x)), new JValue (JavaValues.ToJava (y)), new JValue (JavaValues.ToJava (y1)));
	}
}

namespace SciChart.Charting.Visuals.Axes {
	[Register ("com/scichart/charting/visuals/axes/NumericAxis", DoNotGenerateAcw = true)]
	public partial class NumericAxis : AxisBase {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/axes/NumericAxis", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (NumericAxis);
		protected NumericAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override global::Java.Lang.IComparable FromDouble (double doubleValue) => global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "fromDouble", "(D)Ljava/lang/Comparable;"), new JValue (doubleValue)), JniHandleOwnership.TransferLocalRef);
		protected override double ToDouble (global::Java.Lang.IComparable dataValue) => JNIEnv.CallDoubleMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "toDouble", "(Ljava/lang/Comparable;)D"), new JValue (dataValue));
		protected override global::Java.Lang.Class Type => global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
		protected override global::Java.Lang.Class VisibleRangeType => global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getVisibleRangeType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);

		public NumericAxis (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			var __args = new [] { new JValue (context) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}
}

namespace SciChart.Charting.Visuals.Annotations {
	[Register ("com/scichart/charting/visuals/annotations/CustomAnnotation", DoNotGenerateAcw = true)]
	public partial class CustomAnnotation : AnnotationBase {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/annotations/CustomAnnotation", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (CustomAnnotation);
		protected CustomAnnotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public CustomAnnotation (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			var __args = new [] { new JValue (context) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}

		/// <summary>X1 given as a .NET value (a DateTime, a number), handed to Java as its Java object.</summary>
		public IComparable X1Value {
			set => X1 = (Java.Lang.IComparable) global::SciChart.Charting.Model.DataSeries.JavaValues.ToJava (value);
		}

		public IComparable Y1Value {
			set => Y1 = (Java.Lang.IComparable) global::SciChart.Charting.Model.DataSeries.JavaValues.ToJava (value);
		}

		public HorizontalAnchorPoint HorizontalAnchorPoint {
			get => Java.Lang.Object.GetObject<HorizontalAnchorPoint> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (class_ref, "getHorizontalAnchorPoint", "()Lcom/scichart/charting/visuals/annotations/HorizontalAnchorPoint;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setHorizontalAnchorPoint", "(Lcom/scichart/charting/visuals/annotations/HorizontalAnchorPoint;)V"), new JValue (value));
		}

		public void SetContentView (Android.Views.View view)
			=> JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setContentView", "(Landroid/view/View;)V"), new JValue (view));

		public VerticalAnchorPoint VerticalAnchorPoint {
			get => Java.Lang.Object.GetObject<VerticalAnchorPoint> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (class_ref, "getVerticalAnchorPoint", "()Lcom/scichart/charting/visuals/annotations/VerticalAnchorPoint;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setVerticalAnchorPoint", "(Lcom/scichart/charting/visuals/annotations/VerticalAnchorPoint;)V"), new JValue (value));
		}
	}
}

namespace SciChart.Charting.Visuals.RenderableSeries {
	[Register ("com/scichart/charting/visuals/renderableSeries/FastLineRenderableSeries", DoNotGenerateAcw = true)]
	public partial class FastLineRenderableSeries : XyRenderableSeriesBase {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/FastLineRenderableSeries", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (FastLineRenderableSeries);
		protected FastLineRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));

		public FastLineRenderableSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/FastBandRenderableSeries", DoNotGenerateAcw = true)]
	public partial class FastBandRenderableSeries : BaseBandRenderableSeries {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/FastBandRenderableSeries", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (FastBandRenderableSeries);
		protected FastBandRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));

		public FastBandRenderableSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
	}
}

namespace SciChart.Charting.Modifiers {
	[Register ("com/scichart/charting/modifiers/PinchZoomModifier", DoNotGenerateAcw = true)]
	public partial class PinchZoomModifier : GestureModifierBase {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/modifiers/PinchZoomModifier", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (PinchZoomModifier);
		protected PinchZoomModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public PinchZoomModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
	}

	[Register ("com/scichart/charting/modifiers/RolloverModifier", DoNotGenerateAcw = true)]
	public partial class RolloverModifier : TooltipModifierBase {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/modifiers/RolloverModifier", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (RolloverModifier);
		protected RolloverModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RolloverModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public SourceMode SourceMode {
			get => Java.Lang.Object.GetObject<SourceMode> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (class_ref, "getSourceMode", "()Lcom/scichart/charting/modifiers/SourceMode;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V"), new JValue (value));
		}

		public bool ShowAxisLabels {
			get => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "getShowAxisLabels", "()Z"));
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setShowAxisLabels", "(Z)V"), new JValue (value));
		}

		public bool ShowTooltip {
			get => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "getShowTooltip", "()Z"));
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setShowTooltip", "(Z)V"), new JValue (value));
		}

		public bool DrawVerticalLine {
			get => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "getDrawVerticalLine", "()Z"));
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setDrawVerticalLine", "(Z)V"), new JValue (value));
		}

		public bool UseInterpolation {
			get => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "getUseInterpolation", "()Z"));
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "setUseInterpolation", "(Z)V"), new JValue (value));
		}
	}
}

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest {
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/XySeriesInfo", DoNotGenerateAcw = true)]
	public partial class XySeriesInfo : SeriesInfo {
		protected XySeriesInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace SciChart.Charting.Visuals.RenderableSeries.Tooltips {
	[Register ("com/scichart/charting/visuals/renderableSeries/tooltips/XySeriesTooltip", DoNotGenerateAcw = true)]
	public partial class XySeriesTooltip : SeriesTooltipCore, ISeriesTooltip {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/tooltips/XySeriesTooltip", ref java_class_handle);
		protected override IntPtr ThresholdClass => class_ref;
		protected override Type ThresholdType => typeof (XySeriesTooltip);
		protected XySeriesTooltip (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// This constructor only calls the base constructor and creates no Java instance itself,
		/// unlike the other constructors in this file, which call StartCreateInstance.
		/// </summary>
		public XySeriesTooltip (Android.Content.Context context, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.XySeriesInfo seriesInfo) : base (context, seriesInfo) { }

		protected virtual void InternalUpdate (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.XySeriesInfo seriesInfo)
			=> JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "internalUpdate", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/XySeriesInfo;)V"), new JValue (seriesInfo));
	}
}

namespace SciChart.Charting.Visuals.Rendering {
	[Register ("com/scichart/charting/visuals/rendering/SciChartSurfaceExportUtil", DoNotGenerateAcw = true)]
	public static partial class SciChartSurfaceExportUtil {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/rendering/SciChartSurfaceExportUtil", ref java_class_handle);

		public static void PrepareSurfaceForExport (global::SciChart.Charting.Visuals.ISciChartSurface surface, int width, int height)
			=> JNIEnv.CallStaticVoidMethod (class_ref, JNIEnv.GetStaticMethodID (class_ref, "prepareSurfaceForExport", "(Lcom/scichart/charting/visuals/ISciChartSurface;II)V"), new JValue (surface), new JValue (width), new JValue (height));
	}
}
