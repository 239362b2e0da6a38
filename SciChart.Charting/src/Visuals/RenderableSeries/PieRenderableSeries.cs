/*
 * Wraps the Java pie renderable series so .NET code can create it and so .NET subclasses can
 * override internalDraw. It offers two ways to construct a series: a no-argument constructor, and
 * a protected one that takes the current render pass data and a hit provider. Each follows the
 * same steps: it returns early if a handle already exists, builds a subclass's own Java peer by
 * its managed type, and otherwise uses a cached constructor ID. InternalDraw runs both ways.
 * Outbound calls go to Java, virtually or non-virtually depending on the managed type. Inbound
 * calls enter through the static handler and n_InternalDraw, which resolve the managed objects and
 * call the override.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	[Register("com/scichart/charting/visuals/renderableSeries/PieRenderableSeries", DoNotGenerateAcw = true)]
	public class PieRenderableSeries : PieDonutRenderableSeriesBase
	{
		/// <summary>
		/// Set by FindClass the first time class_ref is read, then reused by every later lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		private static IntPtr id_ctor;

		/// <summary>
		/// Cached ID of the two-argument Java constructor, filled on the first direct construction
		/// of this exact type.
		/// </summary>
		private static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_PieRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_;

		/// <summary>
		/// Delegate handed to Java for inbound internalDraw calls, created once and kept alive by
		/// this static field.
		/// </summary>
		private static Delegate cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;

		private static IntPtr id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;

		internal static IntPtr class_ref => JNIEnv.FindClass("com/scichart/charting/visuals/renderableSeries/PieRenderableSeries", ref java_class_handle);

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof(PieRenderableSeries);

		/// <summary>
		/// Binds the wrapper to an existing Java object instead of constructing a new one.
		/// </summary>
		protected PieRenderableSeries(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public PieRenderableSeries() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// A subclass is created by its own managed type, so its Java peer exists and Java can
			// call back into its overrides.
			if (GetType() != typeof(PieRenderableSeries))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
				return;
			}
			// The no-argument constructor ID is looked up once and shared by all later instances.
			if (id_ctor == IntPtr.Zero)
			{
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			}
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
		}

		/// <summary>
		/// The render pass data and hit provider are passed straight to the Java constructor and
		/// are not kept in any .NET field here.
		/// </summary>
		[Register(".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/data/PieRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", "")]
		protected unsafe PieRenderableSeries(PieRenderPassData currentRenderPassData, IPieChartHitProvider hitProvider) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the instance is already tied to a Java object, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// The two arguments are packed before the branch so that both creation paths pass the
			// same values; the stack buffer only lives for this constructor call.
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(currentRenderPassData);
			args[1] = new JValue(hitProvider);
			if (GetType() != typeof(PieRenderableSeries))
			{
				// The signature string selects the matching two-argument constructor on the
				// subclass's Java peer.
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lcom/scichart/charting/visuals/renderableSeries/data/PieRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Lcom/scichart/charting/visuals/renderableSeries/data/PieRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", args);
				return;
			}
			if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_PieRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_ == IntPtr.Zero)
			{
				id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_PieRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/data/PieRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V");
			}
			// The local reference from StartCreateInstance is handed to the wrapper, and
			// FinishCreateInstance then runs the Java constructor body with the same arguments.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_PieRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_PieRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_, args);
		}

		/// <summary>
		/// Named in the Register attribute on InternalDraw; Java asks for it when it binds its
		/// native method, and it builds the delegate on first use only.
		/// </summary>
		private static Delegate GetInternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler()
		{
			if (cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == null)
			{
				cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_InternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_));
			}
			return cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
		}

		/// <summary>
		/// Entry point for Java's internalDraw on an object whose managed type overrides it; it
		/// turns the raw handles back into managed objects before dispatching.
		/// </summary>
		private static void n_InternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_renderPassData)
		{
			// DoNotTransfer on all three lookups leaves the references owned by the JNI call
			// frame.
			PieRenderableSeries series = Java.Lang.Object.GetObject<PieRenderableSeries>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Canvas canvas = Java.Lang.Object.GetObject<Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
			// The render pass data is resolved as the interface, so any Java object implementing
			// it can be passed in.
			IPieDonutRenderPassData renderPassData = Java.Lang.Object.GetObject<IPieDonutRenderPassData>(native_renderPassData, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a .NET subclass override receives the draw.
			series.InternalDraw(canvas, renderPassData);
		}

		[Register("internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V", "GetInternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler")]
		protected override unsafe void InternalDraw(Canvas canvas, IPieDonutRenderPassData renderPassData)
		{
			if (id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == IntPtr.Zero)
			{
				id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNIEnv.GetMethodID(class_ref, "internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V");
			}
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(canvas);
			args[1] = new JValue(renderPassData);
			// The exact type calls Java virtually. A subclass calling base.InternalDraw goes
			// non-virtually to the Java implementation, which stops the call from looping back
			// through its Java peer into its own override.
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V"), args);
		}
	}
}
