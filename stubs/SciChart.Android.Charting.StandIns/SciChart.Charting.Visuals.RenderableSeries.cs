// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries {
	/// <summary>
	/// In the library, BaseBandRenderableSeries extends XyyRenderableSeriesBase. This stub derives
	/// it directly from BaseRenderableSeries and repeats the same two overrides itself.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/BaseBandRenderableSeries", DoNotGenerateAcw = true)]
	public abstract class BaseBandRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected BaseBandRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public global::SciChart.Drawing.Common.PenStyle StrokeY1Style {
			get => global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getStrokeY1Style", "()Lcom/scichart/drawing/common/PenStyle;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "setStrokeY1Style", "(Lcom/scichart/drawing/common/PenStyle;)V"), new JValue (value));
		}
		public global::SciChart.Drawing.Common.BrushStyle FillBrushStyle {
			get => global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getFillBrushStyle", "()Lcom/scichart/drawing/common/BrushStyle;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "setFillBrushStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V"), new JValue (value));
		}
		public global::SciChart.Drawing.Common.BrushStyle FillY1BrushStyle {
			get => global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getFillY1BrushStyle", "()Lcom/scichart/drawing/common/BrushStyle;")), JniHandleOwnership.TransferLocalRef);
			set => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "setFillY1BrushStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V"), new JValue (value));
		}
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/IDonutDrawingManager", DoNotGenerateAcw = true)]
	public interface IDonutDrawingManager : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieRenderableSeries", DoNotGenerateAcw = true)]
	public interface IPieRenderableSeries : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieSegment", DoNotGenerateAcw = true)]
	public interface IPieSegment : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieSegmentChangeListener", DoNotGenerateAcw = true)]
	public interface IPieSegmentChangeListener : IJavaObject {
		void OnPieSegmentChanged (IPieSegment pieSegment);
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter", DoNotGenerateAcw = true)]
	public interface IPieSegmentLabelFormatter : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IRenderableSeries", DoNotGenerateAcw = true)]
	public interface IRenderableSeries : IJavaObject {
		string YAxisId { get; set; }
		bool IsVisible { get; set; }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore", DoNotGenerateAcw = true)]
	public interface IRenderableSeriesCore : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IStyle", DoNotGenerateAcw = true)]
	public interface IStyle : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/LineDrawMode", DoNotGenerateAcw = true)]
	public class LineDrawMode : Java.Lang.Object {
		protected LineDrawMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/PieDonutDrawingManagerBase", DoNotGenerateAcw = true)]
	public class PieDonutDrawingManagerBase : Java.Lang.Object {
		protected PieDonutDrawingManagerBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/XyRenderableSeriesBase", DoNotGenerateAcw = true)]
	public abstract class XyRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected XyRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieDonutDrawingManagerBase", DoNotGenerateAcw = true)]
	public interface IPieDonutDrawingManagerBase : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/IPieDrawingManager", DoNotGenerateAcw = true)]
	public interface IPieDrawingManager : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/ISeriesDrawingManager", DoNotGenerateAcw = true)]
	public interface ISeriesDrawingManager : IJavaObject {
		void BeginDraw (SciChart.Drawing.Common.IRenderContext2D renderContext, SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData currentRenderPassData);
		void DrawBox (float x1, float y1, float x2, float y2, SciChart.Drawing.Common.IBrush2D fillBrush, SciChart.Drawing.Common.IPen2D strokePen);
		void DrawLine (float x1, float y1, float x2, float y2, SciChart.Drawing.Common.IPen2D strokePen);
		void DrawTexture (SciChart.Drawing.Common.ITexture2D texture, float x1, float y1, float x2, float y2, float opacity);
		void EndDraw ();
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/StackedSeriesCollectionBase", DoNotGenerateAcw = true)]
	public abstract class StackedSeriesCollectionBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected StackedSeriesCollectionBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));
		protected abstract void UpdateStackedRenderPassDataValues (global::SciChart.Charting.Visuals.Axes.IAxis xAxis, global::SciChart.Charting.Visuals.Axes.IAxis yAxis);
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/XyyRenderableSeriesBase", DoNotGenerateAcw = true)]
	public abstract class XyyRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected XyyRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/XyzRenderableSeriesBase", DoNotGenerateAcw = true)]
	public abstract class XyzRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected XyzRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/HlRenderableSeriesBase", DoNotGenerateAcw = true)]
	public abstract class HlRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected HlRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/OhlcRenderableSeriesBase", DoNotGenerateAcw = true)]
	public abstract class OhlcRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.BaseRenderableSeries {
		protected OhlcRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassDataToUpdate, global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries, global::SciChart.Data.Numerics.ResamplingMode resamplingMode, global::SciChart.Data.Numerics.PointResamplers.IPointResamplerFactory factory) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;Lcom/scichart/charting/model/dataSeries/IDataSeries;Lcom/scichart/data/numerics/ResamplingMode;Lcom/scichart/data/numerics/pointresamplers/IPointResamplerFactory;)V"), new JValue (renderPassDataToUpdate), new JValue (dataSeries), new JValue (resamplingMode), new JValue (factory));
		protected override bool IsOfValidType (global::SciChart.Charting.Model.DataSeries.IDataSeries dataSeries) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "isOfValidType", "(Lcom/scichart/charting/model/dataSeries/IDataSeries;)Z"), new JValue (dataSeries));
	}

	/// <summary>
	/// The library's class can be built with a public parameterless constructor. This stub keeps
	/// only the handle constructor, so it can only wrap an existing Java reference; the same holds
	/// for the three series classes below.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/FastFixedErrorBarsRenderableSeries", DoNotGenerateAcw = true)]
	public class FastFixedErrorBarsRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.HlRenderableSeriesBase {
		protected FastFixedErrorBarsRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/StackedColumnRenderableSeries", DoNotGenerateAcw = true)]
	public class StackedColumnRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.XyRenderableSeriesBase {
		protected StackedColumnRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/StackedMountainRenderableSeries", DoNotGenerateAcw = true)]
	public class StackedMountainRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.XyRenderableSeriesBase {
		protected StackedMountainRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/SplineMountainRenderableSeries", DoNotGenerateAcw = true)]
	public class SplineMountainRenderableSeries : global::SciChart.Charting.Visuals.RenderableSeries.XyRenderableSeriesBase {
		protected SplineMountainRenderableSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override void InternalDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, global::SciChart.Charting.Visuals.RenderableSeries.Data.ISeriesRenderPassData renderPassData) => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "internalDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;Lcom/scichart/charting/visuals/renderableSeries/data/ISeriesRenderPassData;)V"), new JValue (renderContext), new JValue (assetManager), new JValue (renderPassData));
	}
}
