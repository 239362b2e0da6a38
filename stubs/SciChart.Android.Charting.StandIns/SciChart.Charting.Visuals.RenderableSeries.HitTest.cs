// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest {
	/// <summary>
	/// The library's DefaultBandSeriesInfoProvider derives from SeriesInfoProviderBase. This stub
	/// roots it at Java.Lang.Object and overrides nothing.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/DefaultBandSeriesInfoProvider", DoNotGenerateAcw = true)]
	public class DefaultBandSeriesInfoProvider : Java.Lang.Object {
		protected DefaultBandSeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/DefaultXySeriesInfoProvider", DoNotGenerateAcw = true)]
	public class DefaultXySeriesInfoProvider : global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoProviderBase {
		protected DefaultXySeriesInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override global::Java.Lang.Object RawSeriesInfoInternal => global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getSeriesInfoInternal", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo;")), JniHandleOwnership.TransferLocalRef);
		/// <summary>
		/// A generated binding constructor returns early when a handle is already set. This stub
		/// has no such check and always starts a new Java instance.
		/// </summary>
		public DefaultXySeriesInfoProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
		protected sealed override global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip GetSeriesTooltipInternal (global::Android.Content.Context context, global::Java.Lang.Object seriesInfo, global::Java.Lang.Class modifierType)
			=> GetSeriesTooltipInternal (context, (XySeriesInfo) seriesInfo, modifierType);
		protected virtual global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip GetSeriesTooltipInternal (global::Android.Content.Context context, XySeriesInfo seriesInfo, global::Java.Lang.Class modifierType)
			=> global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getSeriesTooltipInternal", "(Landroid/content/Context;Lcom/scichart/charting/visuals/renderableSeries/hitTest/XySeriesInfo;Ljava/lang/Class;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;"), new JValue (context), new JValue (seriesInfo), new JValue (modifierType)), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/HitProviderBase", DoNotGenerateAcw = true)]
	public abstract class HitProviderBase : Java.Lang.Object {
		protected HitProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void Update2D (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo);
		public abstract void UpdateVertical (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo);
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo", DoNotGenerateAcw = true)]
	public class HitTestInfo : Java.Lang.Object {
		protected HitTestInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IHitProvider", DoNotGenerateAcw = true)]
	public interface IHitProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IHitTestInfoUpdatable", DoNotGenerateAcw = true)]
	public interface IHitTestInfoUpdatable : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/INearestPointProvider", DoNotGenerateAcw = true)]
	public interface INearestPointProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider", DoNotGenerateAcw = true)]
	public interface IPieChartHitProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider", DoNotGenerateAcw = true)]
	public interface IPieSeriesInfoProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/ISeriesInfoProvider", DoNotGenerateAcw = true)]
	public interface ISeriesInfoProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo", DoNotGenerateAcw = true)]
	public class PieHitTestInfo : Java.Lang.Object {
		protected PieHitTestInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
