/*
 * Wraps a Java RenderableSeriesCore instance that has no managed subclass of its own, so its
 * members can be used from C#. Each member looks up its Java method ID once and keeps it in a
 * static field. It then calls the Java method on the wrapped handle with ordinary virtual
 * dispatch, so the implementation in the Java object's own class is what runs.
 */
using System;
using Android.Content;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesCore", DoNotGenerateAcw=true)]
	internal class RenderableSeriesCoreInvoker : global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore {
		
		/// <summary>
		/// Adopts an existing Java reference. The transfer value tells the base whether this
		/// wrapper now owns the reference and must release it, or only borrows it.
		/// </summary>
		public RenderableSeriesCoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		
		/// <summary>
		/// Returns this wrapper's own type. Wherever a base member compares GetType() with
		/// ThresholdType, this instance matches and takes the plain virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RenderableSeriesCoreInvoker); }
		}

		/// <summary>
		/// Cached JNI method ID. Zero means it has not been looked up yet; the getter fills it on
		/// first use and reuses it afterwards.
		/// </summary>
		static IntPtr id_isValidForDrawing;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='isValidForDrawing' and count(parameter)=0]"
		public override bool IsValidForDrawing {
			[global::Android.Runtime.Register ("isValidForDrawing", "()Z", "GetIsValidForDrawingHandler")]
			get {
				if (id_isValidForDrawing == IntPtr.Zero)
					id_isValidForDrawing = JNIEnv.GetMethodID (class_ref, "isValidForDrawing", "()Z");
				// CallBooleanMethod dispatches virtually, so the override of isValidForDrawing in
				// the Java object's class gives the answer.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isValidForDrawing);
			}
		}

		static IntPtr id_isValidForUpdate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='isValidForUpdate' and count(parameter)=0]"
		public override bool IsValidForUpdate {
			[global::Android.Runtime.Register ("isValidForUpdate", "()Z", "GetIsValidForUpdateHandler")]
			get {
				if (id_isValidForUpdate == IntPtr.Zero)
					id_isValidForUpdate = JNIEnv.GetMethodID (class_ref, "isValidForUpdate", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isValidForUpdate);
			}
		}

		static IntPtr id_invalidateElement;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='invalidateElement' and count(parameter)=0]"
		[global::Android.Runtime.Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
		public override void InvalidateElement ()
		{
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_invalidateElement);
		}

		static IntPtr id_getContext;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesCore']/method[@name='getContext' and count(parameter)=0]"
		public override global::Android.Content.Context Context {
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// The local reference returned by getContext is handed to the wrapper with
				// TransferLocalRef. The wrapper takes ownership of it, so no separate
				// DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
