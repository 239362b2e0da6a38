/*
 * Exposes the Java fields of an abstract pie/donut render-pass object (center point, start angle,
 * degrees per value, outer radius, segment spacing and the segment list) as .NET properties. Each
 * property reads or writes the Java object through JNI on every access, so no field value is held
 * on the managed side. Each property finds its Java field ID on first use and keeps it in a static
 * that all instances share. Construction creates either a Java object of this class or, for a
 * managed subclass, the Java class registered for that subclass. SegmentsCount and its callback
 * pair let Java and managed overrides reach each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals.RenderableSeries.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassDataBase", DoNotGenerateAcw=true)]
	public abstract class PieDonutRenderPassDataBase : global::SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassData {

		/// <summary>
		/// Field ID for the Java "center" field; it stays zero until the first get or set resolves
		/// it against class_ref.
		/// </summary>
		static IntPtr id_center_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='center']"
		[Register ("center")]
		public global::Android.Graphics.PointF Center {
			get {
				if (id_center_jfieldId == IntPtr.Zero)
					id_center_jfieldId = JNIEnv.GetFieldID (class_ref, "center", "Landroid/graphics/PointF;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands it to
				// GetObject, which takes over its cleanup, so this getter never deletes it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.GetObjectField (Handle, id_center_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_center_jfieldId == IntPtr.Zero)
					id_center_jfieldId = JNIEnv.GetFieldID (class_ref, "center", "Landroid/graphics/PointF;");
				// The value becomes a local JNI reference only for the SetField call, and the
				// finally block deletes it even if SetField throws, so repeated sets do not pile
				// up local references.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_center_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr id_degreesPerValue_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='degreesPerValue']"
		[Register ("degreesPerValue")]
		public  float DegreesPerValue {
			get {
				if (id_degreesPerValue_F == IntPtr.Zero)
					id_degreesPerValue_F = JNIEnv.GetFieldID (class_ref, "degreesPerValue", "F");
				// Primitive floats cross JNI by value, so unlike Center no reference is created or
				// freed.
				return JNIEnv.GetFloatField (Handle, id_degreesPerValue_F);
			}
			set {
				if (id_degreesPerValue_F == IntPtr.Zero)
					id_degreesPerValue_F = JNIEnv.GetFieldID (class_ref, "degreesPerValue", "F");
				JNIEnv.SetField (Handle, id_degreesPerValue_F, value);
			}
		}

		static IntPtr id_outerRadius_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='outerRadius']"
		[Register ("outerRadius")]
		public  float OuterRadius {
			get {
				if (id_outerRadius_F == IntPtr.Zero)
					id_outerRadius_F = JNIEnv.GetFieldID (class_ref, "outerRadius", "F");
				return JNIEnv.GetFloatField (Handle, id_outerRadius_F);
			}
			set {
				if (id_outerRadius_F == IntPtr.Zero)
					id_outerRadius_F = JNIEnv.GetFieldID (class_ref, "outerRadius", "F");
				JNIEnv.SetField (Handle, id_outerRadius_F, value);
			}
		}

		static IntPtr id_segmentSpacing_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='segmentSpacing']"
		[Register ("segmentSpacing")]
		public  float SegmentSpacing {
			get {
				if (id_segmentSpacing_F == IntPtr.Zero)
					id_segmentSpacing_F = JNIEnv.GetFieldID (class_ref, "segmentSpacing", "F");
				return JNIEnv.GetFloatField (Handle, id_segmentSpacing_F);
			}
			set {
				if (id_segmentSpacing_F == IntPtr.Zero)
					id_segmentSpacing_F = JNIEnv.GetFieldID (class_ref, "segmentSpacing", "F");
				JNIEnv.SetField (Handle, id_segmentSpacing_F, value);
			}
		}

		static IntPtr id_segments_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='segments']"
		[Register ("segments")]
		public global::System.Collections.IList Segments {
			get {
				if (id_segments_jfieldId == IntPtr.Zero)
					id_segments_jfieldId = JNIEnv.GetFieldID (class_ref, "segments", "Ljava/util/ArrayList;");
				// The Java field is declared as java.util.ArrayList; JavaList.FromJniHandle wraps
				// the returned local reference as a .NET IList and takes ownership of it.
				return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.GetObjectField (Handle, id_segments_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_segments_jfieldId == IntPtr.Zero)
					id_segments_jfieldId = JNIEnv.GetFieldID (class_ref, "segments", "Ljava/util/ArrayList;");
				// The assigned IList is turned into a local Java list handle, which is released in
				// the finally block once the field has been written.
				IntPtr local_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_segments_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr id_startAngle_F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/field[@name='startAngle']"
		[Register ("startAngle")]
		public  float StartAngle {
			get {
				if (id_startAngle_F == IntPtr.Zero)
					id_startAngle_F = JNIEnv.GetFieldID (class_ref, "startAngle", "F");
				// This pass-wide startAngle is a separate Java field from the per-segment
				// StartAngle on PieSegmentRenderPassData.
				return JNIEnv.GetFloatField (Handle, id_startAngle_F);
			}
			set {
				if (id_startAngle_F == IntPtr.Zero)
					id_startAngle_F = JNIEnv.GetFieldID (class_ref, "startAngle", "F");
				JNIEnv.SetField (Handle, id_startAngle_F, value);
			}
		}

		/// <summary>
		/// Cache for the global class reference that JNIEnv.FindClass fills on its first call;
		/// PieRenderPassData declares its own field of this name, so the two classes keep separate
		/// caches.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// `new` hides the parent's class_ref, so field and method lookups in this class resolve
		/// against the Java class PieDonutRenderPassDataBase rather than the parent's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/data/PieDonutRenderPassDataBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide how SegmentsCount dispatches. When the runtime
		/// type equals ThresholdType it makes a normal virtual Java call; otherwise it makes a
		/// non-virtual call on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutRenderPassDataBase); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected PieDonutRenderPassDataBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/constructor[@name='PieDonutRenderPassDataBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PieDonutRenderPassDataBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java class registered for that subclass is created
				// by type, so Java-side calls to overridden methods can reach the managed
				// overrides.
				if (GetType () != typeof (PieDonutRenderPassDataBase)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type, the no-argument Java constructor "<init>" with signature
				// "()V" is resolved once and cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation happens in two steps. StartCreateInstance allocates the Java object and
				// SetHandle binds it before FinishCreateInstance runs the Java constructor, so the
				// wrapper holds its handle before that constructor executes.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_segmentsCount;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SegmentsCount. It builds the delegate that wraps
		/// n_SegmentsCount once, caches it in cb_segmentsCount and hands it out when Java's
		/// segmentsCount is bound to a managed override.
		/// </summary>
		static Delegate GetSegmentsCountHandler ()
		{
			if (cb_segmentsCount == null)
				cb_segmentsCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_SegmentsCount);
			return cb_segmentsCount;
		}

		/// <summary>
		/// Entry point for Java calling segmentsCount on an object that has a managed peer. It
		/// finds the managed wrapper for native__this with DoNotTransfer, because that reference
		/// belongs to the calling JNI frame, then forwards to the managed SegmentsCount.
		/// </summary>
		static int n_SegmentsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassDataBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.PieDonutRenderPassDataBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SegmentsCount ();
		}
#pragma warning restore 0169

		static IntPtr id_segmentsCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.data']/class[@name='PieDonutRenderPassDataBase']/method[@name='segmentsCount' and count(parameter)=0]"
		[Register ("segmentsCount", "()I", "GetSegmentsCountHandler")]
		public override int SegmentsCount ()
		{
			// Method ID of segmentsCount with signature "()I", resolved against this class once
			// and cached.
			if (id_segmentsCount == IntPtr.Zero)
				id_segmentsCount = JNIEnv.GetMethodID (class_ref, "segmentsCount", "()I");
			try {

				// When the runtime type is exactly ThresholdType (this class or its invoker), the
				// call dispatches virtually in Java. For a managed subclass, ThresholdClass's
				// implementation is called non-virtually, so base.SegmentsCount() inside an
				// override does not bounce back into that override through n_SegmentsCount. The
				// non-virtual branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_segmentsCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "segmentsCount", "()I"));
			} finally {
			}
		}

	}
}
