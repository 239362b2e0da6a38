/*
 * Turns Java rendered-surface callbacks into .NET events. A Java-registered implementor object
 * receives each OnRendered call, packs its four arguments into immutable event args, and invokes
 * Handler with the sender it was created with. Handler is read from a local copy, so no args are
 * built when it is null.
 */
using System;

using Android.Runtime;

using Java.Interop;
using Java.Lang;

using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals
{
	/// <summary>
	/// Holds the four onRendered arguments unchanged; they are set only in the constructor.
	/// </summary>
	public class SciChartSurfaceRenderedEventArgs : EventArgs
	{
		readonly ISciChartSurfaceBase surface;
		readonly IRenderContext2D renderContext;
		readonly IAssetManager2D assetManager;
		readonly int renderLayer;

		public SciChartSurfaceRenderedEventArgs(ISciChartSurfaceBase surface, IRenderContext2D renderContext, IAssetManager2D assetManager, int renderLayer)
		{
			this.surface = surface;
			this.renderContext = renderContext;
			this.assetManager = assetManager;
			this.renderLayer = renderLayer;
		}

		public ISciChartSurfaceBase Surface => surface;
		public IRenderContext2D RenderContext => renderContext;
		public IAssetManager2D AssetManager => assetManager;
		public int RenderLayer => renderLayer;
	}

	[Register("mono/com/scichart/charting/visuals/ISciChartSurfaceRenderedListenerImplementor")]
	internal sealed class ISciChartSurfaceRenderedListenerImplementor
		: Java.Lang.Object, ISciChartSurfaceRenderedListener
	{
		/// <summary>
		/// Passed unchanged as the first handler argument on every callback.
		/// </summary>
		object sender;

		public ISciChartSurfaceRenderedListenerImplementor (object sender)
			: base ((global::System.IntPtr) global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/ISciChartSurfaceRenderedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// StartCreateInstance allocates the Java peer before the base constructor runs, and
			// this call completes it with the same "()V" signature once Handle exists.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnRendered (ISciChartSurfaceBase surface, IRenderContext2D renderContext, IAssetManager2D assetManager, int renderLayer)
		{
			// Copying Handler to a local means an unsubscribe between the null check and the call
			// cannot null it. With no handler attached, no event args are allocated.
			var handler = Handler;
			if (handler != null) {
				handler (sender, new SciChartSurfaceRenderedEventArgs(surface, renderContext, assetManager, renderLayer));
			}
		}

		/// <summary>
		/// A public delegate field rather than an event, so callers assign it directly; __IsEmpty
		/// tests it for null.
		/// </summary>
		public EventHandler<SciChartSurfaceRenderedEventArgs> Handler;

		/// <summary>
		/// True once no handler is attached. The value must be non-null.
		/// </summary>
		internal static bool __IsEmpty (ISciChartSurfaceRenderedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
