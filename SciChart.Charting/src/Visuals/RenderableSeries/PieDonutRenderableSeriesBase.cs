/*
 * Exposes a Java pie or donut series object to C# through JNI, so that each property and method
 * here forwards to the Java instance behind Handle. Field and method IDs are looked up by name and
 * signature on first use, then kept in statics for every later call. Object results wrap the
 * returned local reference in a managed peer, and values passed in are turned into temporary local
 * references that are freed in finally blocks. Members that C# subclasses may override also get a
 * delegate factory and a static n_ entry point, which Java uses to call back into the C# override.
 * The series state lives in the Java object; the C# side keeps only the class reference, IDs and
 * delegates.
 */
using System;
using System.Text;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using SciChart.Charting;
using SciChart.Charting.Model;
using SciChart.Charting.Themes;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.RenderableSeries.Data;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.RenderableSeries.SeriesAnimators;
using SciChart.Core.Framework;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	/// <summary>
	/// Register ties this type to the named Java class, so JNI lookups and peer creation use that
	/// class. The type is abstract because InternalDraw has no body here, so every concrete
	/// subclass must supply the drawing step.
	/// </summary>
	[Register ("com/scichart/charting/visuals/renderableSeries/PieDonutRenderableSeriesBase", DoNotGenerateAcw=true)]
	public abstract class PieDonutRenderableSeriesBase : global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesCore, global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries, global::SciChart.Charting.Themes.IThemeable {

		/// <summary>
		/// Holds the JNI field ID for the Java field "center". It is zero until the first get or
		/// set. Field IDs belong to the class, not to an object, so one static serves every
		/// instance and both accessors.
		/// </summary>
		static IntPtr center_jfieldId;

		[Register ("center")]
		protected global::Android.Graphics.PointF Center {
			get {
				// The lookup runs only while the cached ID is still zero. The type descriptor must
				// match the Java field's declared type exactly, or the field cannot be resolved.
				if (center_jfieldId == IntPtr.Zero)
					center_jfieldId = JNIEnv.GetFieldID (class_ref, "center", "Landroid/graphics/PointF;");
				// TransferLocalRef gives the local reference from GetObjectField to the managed
				// peer, which takes over releasing it, so it is not deleted here. GetObjectField
				// hands back the object stored in the field, so the PointF returned is that same
				// Java object.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.GetObjectField (Handle, center_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (center_jfieldId == IntPtr.Zero)
					center_jfieldId = JNIEnv.GetFieldID (class_ref, "center", "Landroid/graphics/PointF;");
				// ToLocalJniHandle produces a local reference to the value's Java object, which
				// SetField then stores into the Java field of this instance.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, center_jfieldId, local_value);
				} finally {
					// The delete sits in finally so the temporary local reference is freed even if
					// SetField throws. Otherwise local references would build up in the current
					// JNI frame on every set.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "drawLabelsProperty". It follows the same lazy lookup and
		/// reference handling as the center field above.
		/// </summary>
		static IntPtr drawLabelsProperty_jfieldId;

		/// <summary>
		/// Hands subclasses the Java holder object for the draw-labels flag itself. The public
		/// DrawLabels property instead goes through the Java getDrawLabels and setDrawLabels
		/// methods.
		/// </summary>
		[Register ("drawLabelsProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawLabelsProperty {
			get {
				if (drawLabelsProperty_jfieldId == IntPtr.Zero)
					drawLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawLabelsProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (drawLabelsProperty_jfieldId == IntPtr.Zero)
					drawLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, drawLabelsProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "heightProperty". It is looked up on first use, like the
		/// other field IDs.
		/// </summary>
		static IntPtr heightProperty_jfieldId;

		/// <summary>
		/// Gives subclasses the Java SmartPropertyFloat object stored in the field, not a float.
		/// The public Height property reads and writes through getHeight and setHeight instead.
		/// </summary>
		[Register ("heightProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat HeightProperty {
			get {
				if (heightProperty_jfieldId == IntPtr.Zero)
					heightProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "heightProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, heightProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (heightProperty_jfieldId == IntPtr.Zero)
					heightProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "heightProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, heightProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "heightSizingModeProperty".
		/// </summary>
		static IntPtr heightSizingModeProperty_jfieldId;

		/// <summary>
		/// The field is declared with the plain SmartProperty type, so the getter returns that
		/// general type rather than a float or boolean variant.
		/// </summary>
		[Register ("heightSizingModeProperty")]
		protected global::SciChart.Core.Framework.SmartProperty HeightSizingModeProperty {
			get {
				if (heightSizingModeProperty_jfieldId == IntPtr.Zero)
					heightSizingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "heightSizingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, heightSizingModeProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (heightSizingModeProperty_jfieldId == IntPtr.Zero)
					heightSizingModeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "heightSizingModeProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, heightSizingModeProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Degrees in a full circle. Because this is a C# const, callers compile the value 360 into
		/// their own code and never read the Java constant at run time.
		/// </summary>
		[Register ("DEGREE_IN_CIRCLE")]
		public const int DegreeInCircle = 360;

		/// <summary>
		/// Cached ID for the Java field "invalidateElementListener", which holds an
		/// InvalidatableElementCallback.
		/// </summary>
		static IntPtr invalidateElementListener_jfieldId;

		/// <summary>
		/// Lets subclasses read or replace the callback object kept in the Java field. A set stores
		/// a reference to the managed object's Java peer.
		/// </summary>
		[Register ("invalidateElementListener")]
		protected global::SciChart.Core.Framework.InvalidatableElementCallback InvalidateElementListener {
			get {
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.InvalidatableElementCallback> (JNIEnv.GetObjectField (Handle, invalidateElementListener_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/InvalidatableElementCallback;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, invalidateElementListener_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the primitive float field "outerRadius". Its descriptor is "F", not an
		/// object type.
		/// </summary>
		static IntPtr outerRadius_jfieldId;

		[Register ("outerRadius")]
		protected float OuterRadius {
			get {
				if (outerRadius_jfieldId == IntPtr.Zero)
					outerRadius_jfieldId = JNIEnv.GetFieldID (class_ref, "outerRadius", "F");
				return JNIEnv.GetFloatField (Handle, outerRadius_jfieldId);
			}
			set {
				if (outerRadius_jfieldId == IntPtr.Zero)
					outerRadius_jfieldId = JNIEnv.GetFieldID (class_ref, "outerRadius", "F");
				JNIEnv.SetField (Handle, outerRadius_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the Java field "scaleProperty".
		/// </summary>
		static IntPtr scaleProperty_jfieldId;

		/// <summary>
		/// Returns the Java property object behind the scale. The public Scale property works
		/// through getScale and setScale instead.
		/// </summary>
		[Register ("scaleProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat ScaleProperty {
			get {
				if (scaleProperty_jfieldId == IntPtr.Zero)
					scaleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "scaleProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, scaleProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (scaleProperty_jfieldId == IntPtr.Zero)
					scaleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "scaleProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, scaleProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "segmentSpacingProperty".
		/// </summary>
		static IntPtr segmentSpacingProperty_jfieldId;

		[Register ("segmentSpacingProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat SegmentSpacingProperty {
			get {
				if (segmentSpacingProperty_jfieldId == IntPtr.Zero)
					segmentSpacingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "segmentSpacingProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, segmentSpacingProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (segmentSpacingProperty_jfieldId == IntPtr.Zero)
					segmentSpacingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "segmentSpacingProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, segmentSpacingProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "selectedSegmentOffsetProperty".
		/// </summary>
		static IntPtr selectedSegmentOffsetProperty_jfieldId;

		[Register ("selectedSegmentOffsetProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat SelectedSegmentOffsetProperty {
			get {
				if (selectedSegmentOffsetProperty_jfieldId == IntPtr.Zero)
					selectedSegmentOffsetProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "selectedSegmentOffsetProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, selectedSegmentOffsetProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (selectedSegmentOffsetProperty_jfieldId == IntPtr.Zero)
					selectedSegmentOffsetProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "selectedSegmentOffsetProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, selectedSegmentOffsetProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "seriesNameProperty". This field is typed as the plain
		/// SmartProperty, unlike the float-typed property fields.
		/// </summary>
		static IntPtr seriesNameProperty_jfieldId;

		[Register ("seriesNameProperty")]
		protected global::SciChart.Core.Framework.SmartProperty SeriesNameProperty {
			get {
				if (seriesNameProperty_jfieldId == IntPtr.Zero)
					seriesNameProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesNameProperty", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, seriesNameProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (seriesNameProperty_jfieldId == IntPtr.Zero)
					seriesNameProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "seriesNameProperty", "Lcom/scichart/core/framework/SmartProperty;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, seriesNameProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java field "startAngleProperty".
		/// </summary>
		static IntPtr startAngleProperty_jfieldId;

		[Register ("startAngleProperty")]
		protected global::SciChart.Core.Framework.SmartPropertyFloat StartAngleProperty {
			get {
				if (startAngleProperty_jfieldId == IntPtr.Zero)
					startAngleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "startAngleProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, startAngleProperty_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (startAngleProperty_jfieldId == IntPtr.Zero)
					startAngleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "startAngleProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, startAngleProperty_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass fills in on its first call. After that,
		/// class_ref returns it without looking the class up again.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// says whether this peer takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected PieDonutRenderableSeriesBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the class once and return the
		/// stored value on every later read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/PieDonutRenderableSeriesBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together mark this class as the point where dispatch
		/// changes. The virtual members compare GetType() with ThresholdType to pick between a
		/// normal Java call and a non-virtual call to this class's Java method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutRenderableSeriesBase); }
		}

		/// <summary>
		/// Caches the method ID of the Java constructor that takes the render pass data and the hit
		/// provider.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_;
		/// <summary>
		/// The base call passes a zero handle, so at first no Java object exists. This constructor
		/// then either creates one or keeps one that is already attached.
		/// </summary>
		[Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", "")]
		protected unsafe PieDonutRenderableSeriesBase (global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData currentRenderPassData, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IPieChartHitProvider hitProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the peer is already bound to a Java instance. Returning here
			// stops a second Java object from being created for the same managed object.
			if (Handle != IntPtr.Zero)
				return;

			// The two constructor arguments go into JValues on the stack. They are only needed for
			// the duration of the calls below.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (currentRenderPassData);
			__args [1] = new JValue (hitProvider);
			// For a subclass, the instance is created from the subclass's own type and this
			// signature. That way the Java class tied to the subclass is the one instantiated, and
			// it must have a constructor with the same two parameter types.
			if (GetType () != typeof (PieDonutRenderableSeriesBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The object is allocated first and SetHandle binds it before FinishCreateInstance
				// runs the Java constructor. Any callbacks the Java constructor makes into
				// overridden members can then find this managed peer.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V", __args);
				return;
			}

			// This branch runs only when the runtime type is exactly this class. Here the
			// constructor ID on this class's Java type is looked up once and reused.
			if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieChartHitProvider;)V");
			// StartCreateInstance allocates the object, and SetHandle takes ownership of the local
			// reference it returns. FinishCreateInstance then calls the cached constructor with
			// the same arguments.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieChartHitProvider_, __args);
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Overrides the base member by calling the Java getContext method on this series each time
		/// it is read.
		/// </summary>
		public override unsafe global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr id_getCurrentRenderPassData;
		/// <summary>
		/// Read-only. Each read calls Java and wraps whatever render pass data object the Java side
		/// currently holds.
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData CurrentRenderPassData {
			[Register ("getCurrentRenderPassData", "()Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;", "")]
			get {
				if (id_getCurrentRenderPassData == IntPtr.Zero)
					id_getCurrentRenderPassData = JNIEnv.GetMethodID (class_ref, "getCurrentRenderPassData", "()Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData> (JNIEnv.CallObjectMethod (Handle, id_getCurrentRenderPassData), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr id_getDrawLabels;
		static IntPtr id_setDrawLabels_Z;
		/// <summary>
		/// This property is not virtual, so C# subclasses cannot override it. Each access makes an
		/// ordinary virtual Java call, so an override written in a Java subclass still takes
		/// effect.
		/// </summary>
		public unsafe bool DrawLabels {
			[Register ("getDrawLabels", "()Z", "")]
			get {
				if (id_getDrawLabels == IntPtr.Zero)
					id_getDrawLabels = JNIEnv.GetMethodID (class_ref, "getDrawLabels", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getDrawLabels);
			}
			[Register ("setDrawLabels", "(Z)V", "")]
			set {
				if (id_setDrawLabels_Z == IntPtr.Zero)
					id_setDrawLabels_Z = JNIEnv.GetMethodID (class_ref, "setDrawLabels", "(Z)V");
				// The bool is packed into a single JValue on the stack as the only argument of
				// setDrawLabels.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setDrawLabels_Z, __args);
			}
		}

		static IntPtr id_hasSegments;
		/// <summary>
		/// Read-only. The answer comes from the Java hasSegments method each time, with no value
		/// kept on the C# side.
		/// </summary>
		public bool HasSegments {
			[Register ("hasSegments", "()Z", "")]
			get {
				if (id_hasSegments == IntPtr.Zero)
					id_hasSegments = JNIEnv.GetMethodID (class_ref, "hasSegments", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasSegments);
			}
		}

		static IntPtr id_getHeight;
		static IntPtr id_setHeight_F;
		/// <summary>
		/// Reads and writes go through the Java getHeight and setHeight methods. The HeightProperty
		/// field above is the separate holder object that subclasses can reach directly.
		/// </summary>
		public unsafe float Height {
			[Register ("getHeight", "()F", "")]
			get {
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getHeight);
			}
			[Register ("setHeight", "(F)V", "")]
			set {
				if (id_setHeight_F == IntPtr.Zero)
					id_setHeight_F = JNIEnv.GetMethodID (class_ref, "setHeight", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setHeight_F, __args);
			}
		}

		static IntPtr id_getHeightSizingMode;
		static IntPtr id_setHeightSizingMode_Lcom_scichart_charting_SizingMode_;
		/// <summary>
		/// SizingMode is a Java object type, as the "L" signature shows, not a primitive, so the
		/// getter wraps a returned object reference.
		/// </summary>
		public unsafe global::SciChart.Charting.SizingMode HeightSizingMode {
			[Register ("getHeightSizingMode", "()Lcom/scichart/charting/SizingMode;", "")]
			get {
				if (id_getHeightSizingMode == IntPtr.Zero)
					id_getHeightSizingMode = JNIEnv.GetMethodID (class_ref, "getHeightSizingMode", "()Lcom/scichart/charting/SizingMode;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.SizingMode> (JNIEnv.CallObjectMethod (Handle, id_getHeightSizingMode), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setHeightSizingMode", "(Lcom/scichart/charting/SizingMode;)V", "")]
			set {
				if (id_setHeightSizingMode_Lcom_scichart_charting_SizingMode_ == IntPtr.Zero)
					id_setHeightSizingMode_Lcom_scichart_charting_SizingMode_ = JNIEnv.GetMethodID (class_ref, "setHeightSizingMode", "(Lcom/scichart/charting/SizingMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setHeightSizingMode_Lcom_scichart_charting_SizingMode_, __args);
			}
		}

		static Delegate? cb_isUpdateOfRenderPassDataRequired;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter below, so the runtime calls it when it
		/// registers native methods for a subclass. It builds the delegate once and returns the
		/// same one on later calls.
		/// </summary>
		static Delegate GetIsUpdateOfRenderPassDataRequiredHandler ()
		{
			if (cb_isUpdateOfRenderPassDataRequired == null)
				cb_isUpdateOfRenderPassDataRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUpdateOfRenderPassDataRequired);
			return cb_isUpdateOfRenderPassDataRequired;
		}

		/// <summary>
		/// Entry point that Java calls. DoNotTransfer is used because native__this is borrowed from
		/// the calling Java frame, so the peer must not release it. The managed property is then
		/// read, so a C# override supplies the value that Java receives.
		/// </summary>
		static bool n_IsUpdateOfRenderPassDataRequired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUpdateOfRenderPassDataRequired;
		}
#pragma warning restore 0169

		static IntPtr id_isUpdateOfRenderPassDataRequired;
		/// <summary>
		/// Subclasses may override this value. Java then sees the override through the n_ entry
		/// point above.
		/// </summary>
		protected virtual unsafe bool IsUpdateOfRenderPassDataRequired {
			[Register ("isUpdateOfRenderPassDataRequired", "()Z", "GetIsUpdateOfRenderPassDataRequiredHandler")]
			get {
				if (id_isUpdateOfRenderPassDataRequired == IntPtr.Zero)
					id_isUpdateOfRenderPassDataRequired = JNIEnv.GetMethodID (class_ref, "isUpdateOfRenderPassDataRequired", "()Z");
				// When the runtime type is this class, a normal virtual call is made. For a
				// subclass, a non-virtual call runs this class's Java method instead. A virtual
				// call there would reach the subclass's Java override, then
				// n_IsUpdateOfRenderPassDataRequired, then the C# override again, so an override
				// calling base would loop forever.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isUpdateOfRenderPassDataRequired);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUpdateOfRenderPassDataRequired", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the isValidForDrawing callback. It is filled on first request by
		/// GetIsValidForDrawingHandler.
		/// </summary>
		static Delegate? cb_isValidForDrawing;
#pragma warning disable 0169
		static Delegate GetIsValidForDrawingHandler ()
		{
			if (cb_isValidForDrawing == null)
				cb_isValidForDrawing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForDrawing);
			return cb_isValidForDrawing;
		}

		/// <summary>
		/// Java calls this entry point to reach the managed IsValidForDrawing, which may be
		/// overridden further down the hierarchy.
		/// </summary>
		static bool n_IsValidForDrawing (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValidForDrawing;
		}
#pragma warning restore 0169

		static IntPtr id_isValidForDrawing;
		/// <summary>
		/// Overrides the base member and follows the same threshold dispatch as
		/// IsUpdateOfRenderPassDataRequired, so a subclass calling base gets this class's Java
		/// result.
		/// </summary>
		public override unsafe bool IsValidForDrawing {
			[Register ("isValidForDrawing", "()Z", "GetIsValidForDrawingHandler")]
			get {
				if (id_isValidForDrawing == IntPtr.Zero)
					id_isValidForDrawing = JNIEnv.GetMethodID (class_ref, "isValidForDrawing", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isValidForDrawing);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidForDrawing", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the isValidForUpdate callback.
		/// </summary>
		static Delegate? cb_isValidForUpdate;
#pragma warning disable 0169
		static Delegate GetIsValidForUpdateHandler ()
		{
			if (cb_isValidForUpdate == null)
				cb_isValidForUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidForUpdate);
			return cb_isValidForUpdate;
		}

		/// <summary>
		/// Borrows the Java this reference with DoNotTransfer, then returns the managed
		/// IsValidForUpdate value to Java.
		/// </summary>
		static bool n_IsValidForUpdate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValidForUpdate;
		}
#pragma warning restore 0169

		static IntPtr id_isValidForUpdate;
		/// <summary>
		/// Uses the threshold dispatch too. In the non-virtual branch the method ID is resolved on
		/// ThresholdClass on every call rather than taken from id_isValidForUpdate.
		/// </summary>
		public override unsafe bool IsValidForUpdate {
			[Register ("isValidForUpdate", "()Z", "GetIsValidForUpdateHandler")]
			get {
				if (id_isValidForUpdate == IntPtr.Zero)
					id_isValidForUpdate = JNIEnv.GetMethodID (class_ref, "isValidForUpdate", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isValidForUpdate);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidForUpdate", "()Z"));
			}
		}

		static IntPtr id_getParentSurface;
		/// <summary>
		/// Read-only. Returns the Java surface that getParentSurface reports, wrapped as
		/// ISciPieChartSurface.
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.ISciPieChartSurface ParentSurface {
			[Register ("getParentSurface", "()Lcom/scichart/charting/visuals/ISciPieChartSurface;", "")]
			get {
				if (id_getParentSurface == IntPtr.Zero)
					id_getParentSurface = JNIEnv.GetMethodID (class_ref, "getParentSurface", "()Lcom/scichart/charting/visuals/ISciPieChartSurface;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciPieChartSurface> (JNIEnv.CallObjectMethod (Handle, id_getParentSurface), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr id_getPieSegmentLabelFormatter;
		static IntPtr id_setPieSegmentLabelFormatter_Lcom_scichart_charting_visuals_renderableSeries_IPieSegmentLabelFormatter_;
		/// <summary>
		/// The getter always makes a virtual Java call. The setter chooses between a virtual and a
		/// non-virtual call by comparing the runtime type with ThresholdType.
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentLabelFormatter PieSegmentLabelFormatter {
			[Register ("getPieSegmentLabelFormatter", "()Lcom/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter;", "")]
			get {
				if (id_getPieSegmentLabelFormatter == IntPtr.Zero)
					id_getPieSegmentLabelFormatter = JNIEnv.GetMethodID (class_ref, "getPieSegmentLabelFormatter", "()Lcom/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegmentLabelFormatter> (JNIEnv.CallObjectMethod (Handle, id_getPieSegmentLabelFormatter), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setPieSegmentLabelFormatter", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter;)V", "GetSetPieSegmentLabelFormatter_Lcom_scichart_charting_visuals_renderableSeries_IPieSegmentLabelFormatter_Handler")]
			set {
				if (id_setPieSegmentLabelFormatter_Lcom_scichart_charting_visuals_renderableSeries_IPieSegmentLabelFormatter_ == IntPtr.Zero)
					id_setPieSegmentLabelFormatter_Lcom_scichart_charting_visuals_renderableSeries_IPieSegmentLabelFormatter_ = JNIEnv.GetMethodID (class_ref, "setPieSegmentLabelFormatter", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// For a subclass, the non-virtual call runs this class's Java
				// setPieSegmentLabelFormatter and bypasses any override in the subclass's Java
				// class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPieSegmentLabelFormatter_Lcom_scichart_charting_visuals_renderableSeries_IPieSegmentLabelFormatter_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPieSegmentLabelFormatter", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegmentLabelFormatter;)V"), __args);
			}
		}

		static IntPtr id_getScale;
		static IntPtr id_setScale_F;
		/// <summary>
		/// Reads and writes go through the Java getScale and setScale methods. ScaleProperty is the
		/// separate holder object that subclasses can reach directly.
		/// </summary>
		public unsafe float Scale {
			[Register ("getScale", "()F", "")]
			get {
				if (id_getScale == IntPtr.Zero)
					id_getScale = JNIEnv.GetMethodID (class_ref, "getScale", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getScale);
			}
			[Register ("setScale", "(F)V", "")]
			set {
				if (id_setScale_F == IntPtr.Zero)
					id_setScale_F = JNIEnv.GetMethodID (class_ref, "setScale", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setScale_F, __args);
			}
		}

		static IntPtr id_getSegmentSpacing;
		static IntPtr id_setSegmentSpacing_F;
		/// <summary>
		/// Forwards to the Java getSegmentSpacing and setSegmentSpacing methods. The float is
		/// passed by value in a single JValue.
		/// </summary>
		public unsafe float SegmentSpacing {
			[Register ("getSegmentSpacing", "()F", "")]
			get {
				if (id_getSegmentSpacing == IntPtr.Zero)
					id_getSegmentSpacing = JNIEnv.GetMethodID (class_ref, "getSegmentSpacing", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getSegmentSpacing);
			}
			[Register ("setSegmentSpacing", "(F)V", "")]
			set {
				if (id_setSegmentSpacing_F == IntPtr.Zero)
					id_setSegmentSpacing_F = JNIEnv.GetMethodID (class_ref, "setSegmentSpacing", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSegmentSpacing_F, __args);
			}
		}

		static IntPtr id_getSegmentsCollection;
		static IntPtr id_setSegmentsCollection_Lcom_scichart_charting_model_PieSegmentCollection_;
		/// <summary>
		/// The getter wraps the collection object that Java returns. The setter passes the peer of
		/// the given collection, so the Java side holds that object and not a copy.
		/// </summary>
		public unsafe global::SciChart.Charting.Model.PieSegmentCollection SegmentsCollection {
			[Register ("getSegmentsCollection", "()Lcom/scichart/charting/model/PieSegmentCollection;", "")]
			get {
				if (id_getSegmentsCollection == IntPtr.Zero)
					id_getSegmentsCollection = JNIEnv.GetMethodID (class_ref, "getSegmentsCollection", "()Lcom/scichart/charting/model/PieSegmentCollection;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.PieSegmentCollection> (JNIEnv.CallObjectMethod (Handle, id_getSegmentsCollection), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSegmentsCollection", "(Lcom/scichart/charting/model/PieSegmentCollection;)V", "")]
			set {
				if (id_setSegmentsCollection_Lcom_scichart_charting_model_PieSegmentCollection_ == IntPtr.Zero)
					id_setSegmentsCollection_Lcom_scichart_charting_model_PieSegmentCollection_ = JNIEnv.GetMethodID (class_ref, "setSegmentsCollection", "(Lcom/scichart/charting/model/PieSegmentCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSegmentsCollection_Lcom_scichart_charting_model_PieSegmentCollection_, __args);
			}
		}

		static IntPtr id_getSelectedSegmentOffset;
		static IntPtr id_setSelectedSegmentOffset_F;
		/// <summary>
		/// Forwards to the Java getSelectedSegmentOffset and setSelectedSegmentOffset methods.
		/// </summary>
		public unsafe float SelectedSegmentOffset {
			[Register ("getSelectedSegmentOffset", "()F", "")]
			get {
				if (id_getSelectedSegmentOffset == IntPtr.Zero)
					id_getSelectedSegmentOffset = JNIEnv.GetMethodID (class_ref, "getSelectedSegmentOffset", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getSelectedSegmentOffset);
			}
			[Register ("setSelectedSegmentOffset", "(F)V", "")]
			set {
				if (id_setSelectedSegmentOffset_F == IntPtr.Zero)
					id_setSelectedSegmentOffset_F = JNIEnv.GetMethodID (class_ref, "setSelectedSegmentOffset", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSelectedSegmentOffset_F, __args);
			}
		}

		static IntPtr id_getSelectedSegmentsCollection;
		/// <summary>
		/// Read-only. It returns the Java collection of selected segments, which has the same
		/// PieSegmentCollection type as SegmentsCollection.
		/// </summary>
		public unsafe global::SciChart.Charting.Model.PieSegmentCollection SelectedSegmentsCollection {
			[Register ("getSelectedSegmentsCollection", "()Lcom/scichart/charting/model/PieSegmentCollection;", "")]
			get {
				if (id_getSelectedSegmentsCollection == IntPtr.Zero)
					id_getSelectedSegmentsCollection = JNIEnv.GetMethodID (class_ref, "getSelectedSegmentsCollection", "()Lcom/scichart/charting/model/PieSegmentCollection;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.PieSegmentCollection> (JNIEnv.CallObjectMethod (Handle, id_getSelectedSegmentsCollection), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static IntPtr id_getSeriesAnimator;
		static IntPtr id_setSeriesAnimator_Lcom_scichart_charting_visuals_renderableSeries_seriesAnimators_ISeriesAnimator_;
		/// <summary>
		/// Protected, so only subclasses can read or replace the animator object held on the Java
		/// side.
		/// </summary>
		protected unsafe global::SciChart.Charting.Visuals.RenderableSeries.SeriesAnimators.ISeriesAnimator SeriesAnimator {
			[Register ("getSeriesAnimator", "()Lcom/scichart/charting/visuals/renderableSeries/seriesAnimators/ISeriesAnimator;", "")]
			get {
				if (id_getSeriesAnimator == IntPtr.Zero)
					id_getSeriesAnimator = JNIEnv.GetMethodID (class_ref, "getSeriesAnimator", "()Lcom/scichart/charting/visuals/renderableSeries/seriesAnimators/ISeriesAnimator;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.SeriesAnimators.ISeriesAnimator> (JNIEnv.CallObjectMethod (Handle, id_getSeriesAnimator), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSeriesAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/seriesAnimators/ISeriesAnimator;)V", "")]
			set {
				if (id_setSeriesAnimator_Lcom_scichart_charting_visuals_renderableSeries_seriesAnimators_ISeriesAnimator_ == IntPtr.Zero)
					id_setSeriesAnimator_Lcom_scichart_charting_visuals_renderableSeries_seriesAnimators_ISeriesAnimator_ = JNIEnv.GetMethodID (class_ref, "setSeriesAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/seriesAnimators/ISeriesAnimator;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSeriesAnimator_Lcom_scichart_charting_visuals_renderableSeries_seriesAnimators_ISeriesAnimator_, __args);
			}
		}

		static IntPtr id_getSeriesInfoProvider;
		static IntPtr id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieSeriesInfoProvider_;
		/// <summary>
		/// Forwards to the Java getSeriesInfoProvider and setSeriesInfoProvider methods, wrapping
		/// the result as IPieSeriesInfoProvider.
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IPieSeriesInfoProvider SeriesInfoProvider {
			[Register ("getSeriesInfoProvider", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider;", "")]
			get {
				if (id_getSeriesInfoProvider == IntPtr.Zero)
					id_getSeriesInfoProvider = JNIEnv.GetMethodID (class_ref, "getSeriesInfoProvider", "()Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IPieSeriesInfoProvider> (JNIEnv.CallObjectMethod (Handle, id_getSeriesInfoProvider), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSeriesInfoProvider", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider;)V", "")]
			set {
				if (id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieSeriesInfoProvider_ == IntPtr.Zero)
					id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieSeriesInfoProvider_ = JNIEnv.GetMethodID (class_ref, "setSeriesInfoProvider", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/IPieSeriesInfoProvider;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSeriesInfoProvider_Lcom_scichart_charting_visuals_renderableSeries_hitTest_IPieSeriesInfoProvider_, __args);
			}
		}

		static IntPtr id_getSeriesName;
		static IntPtr id_setSeriesName_Ljava_lang_String_;
		/// <summary>
		/// Converts between .NET and Java strings on each access. The getter copies the Java string
		/// into a managed string, and the setter builds a new Java string from the value.
		/// </summary>
		public unsafe string SeriesName {
			[Register ("getSeriesName", "()Ljava/lang/String;", "")]
			get {
				if (id_getSeriesName == IntPtr.Zero)
					id_getSeriesName = JNIEnv.GetMethodID (class_ref, "getSeriesName", "()Ljava/lang/String;");
				// GetString reads the Java string into a managed string. With TransferLocalRef it
				// also takes over the local reference, so no separate delete is needed.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSeriesName), JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setSeriesName", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setSeriesName_Ljava_lang_String_ == IntPtr.Zero)
					id_setSeriesName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSeriesName", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a local reference. It must outlive the call
				// and then be freed, so the delete sits in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod (Handle, id_setSeriesName_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getStartAngle;
		static IntPtr id_setStartAngle_F;
		/// <summary>
		/// Forwards to the Java getStartAngle and setStartAngle methods, with the float passed
		/// straight through.
		/// </summary>
		public unsafe float StartAngle {
			[Register ("getStartAngle", "()F", "")]
			get {
				if (id_getStartAngle == IntPtr.Zero)
					id_getStartAngle = JNIEnv.GetMethodID (class_ref, "getStartAngle", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getStartAngle);
			}
			[Register ("setStartAngle", "(F)V", "")]
			set {
				if (id_setStartAngle_F == IntPtr.Zero)
					id_setStartAngle_F = JNIEnv.GetMethodID (class_ref, "setStartAngle", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setStartAngle_F, __args);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument animate callback. Java uses it to reach a C#
		/// override of Animate(long).
		/// </summary>
		static Delegate? cb_animate_J;
#pragma warning disable 0169
		static Delegate GetAnimate_JHandler ()
		{
			if (cb_animate_J == null)
				cb_animate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Animate_J);
			return cb_animate_J;
		}

		/// <summary>
		/// The Java long parameter arrives as a C# long, matching the "J" descriptor, and goes
		/// unchanged to the managed Animate.
		/// </summary>
		static void n_Animate_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Animate (duration);
		}
#pragma warning restore 0169

		static IntPtr id_animate_J;
		[Register ("animate", "(J)V", "GetAnimate_JHandler")]
		public virtual unsafe void Animate (long duration)
		{
			if (id_animate_J == IntPtr.Zero)
				id_animate_J = JNIEnv.GetMethodID (class_ref, "animate", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_animate_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animate", "(J)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the animate overload that also takes a TimeInterpolator.
		/// </summary>
		static Delegate? cb_animate_JLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetAnimate_JLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_animate_JLandroid_animation_TimeInterpolator_ == null)
				cb_animate_JLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Animate_JLandroid_animation_TimeInterpolator_);
			return cb_animate_JLandroid_animation_TimeInterpolator_;
		}

		/// <summary>
		/// The interpolator is wrapped with DoNotTransfer because Java still owns that reference.
		/// It is not forced non-null, so a null interpolator from Java reaches the managed override
		/// as null.
		/// </summary>
		static void n_Animate_JLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, long duration, IntPtr native_interpolator)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var interpolator = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_interpolator, JniHandleOwnership.DoNotTransfer);
			__this.Animate (duration, interpolator);
		}
#pragma warning restore 0169

		static IntPtr id_animate_JLandroid_animation_TimeInterpolator_;
		[Register ("animate", "(JLandroid/animation/TimeInterpolator;)V", "GetAnimate_JLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void Animate (long duration, global::Android.Animation.ITimeInterpolator? interpolator)
		{
			if (id_animate_JLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_animate_JLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "animate", "(JLandroid/animation/TimeInterpolator;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (duration);
			__args [1] = new JValue (interpolator);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_animate_JLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animate", "(JLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the applyThemeProvider callback, which lets a theme applied from Java
		/// reach a C# override.
		/// </summary>
		static Delegate? cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Wraps the incoming theme provider without taking ownership, then calls the managed
		/// ApplyThemeProvider on this series' peer.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider? themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (themeProvider);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the disposeCachedData callback.
		/// </summary>
		static Delegate? cb_disposeCachedData;
#pragma warning disable 0169
		static Delegate GetDisposeCachedDataHandler ()
		{
			if (cb_disposeCachedData == null)
				cb_disposeCachedData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisposeCachedData);
			return cb_disposeCachedData;
		}

		static void n_DisposeCachedData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisposeCachedData ();
		}
#pragma warning restore 0169

		static IntPtr id_disposeCachedData;
		[Register ("disposeCachedData", "()V", "GetDisposeCachedDataHandler")]
		protected virtual unsafe void DisposeCachedData ()
		{
			if (id_disposeCachedData == IntPtr.Zero)
				id_disposeCachedData = JNIEnv.GetMethodID (class_ref, "disposeCachedData", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_disposeCachedData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "disposeCachedData", "()V"));
		}

		static IntPtr id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_FF;
		/// <summary>
		/// Not virtual, and the Java method returns void. Any result can therefore come back only
		/// through the hitTestResult object passed in, which the Java side receives by reference
		/// together with the x and y floats.
		/// </summary>
		[Register ("hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;FF)V", "")]
		public unsafe void HitTest (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo? hitTestResult, float x, float y)
		{
			if (id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_FF == IntPtr.Zero)
				id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_FF = JNIEnv.GetMethodID (class_ref, "hitTest", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;FF)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (hitTestResult);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			JNIEnv.CallVoidMethod (Handle, id_hitTest_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_FF, __args);
		}

		/// <summary>
		/// Delegate cache for the internalDraw callback. It is the only path from Java to the
		/// abstract drawing method.
		/// </summary>
		static Delegate? cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
#pragma warning disable 0169
		static Delegate GetInternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler ()
		{
			if (cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == null)
				cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_);
			return cb_internalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
		}

		/// <summary>
		/// Both the canvas and the render pass data are borrowed from the Java caller with
		/// DoNotTransfer. They are then passed to the subclass's InternalDraw implementation.
		/// </summary>
		static void n_InternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_renderPassData)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			var renderPassData = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData> (native_renderPassData, JniHandleOwnership.DoNotTransfer);
			__this.InternalDraw (canvas, renderPassData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, with no JNI call behind it. Java-driven drawing reaches the subclass
		/// implementation through n_InternalDraw, and managed callers run the override directly.
		/// </summary>
		[Register ("internalDraw", "(Landroid/graphics/Canvas;Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V", "GetInternalDraw_Landroid_graphics_Canvas_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler")]
		protected abstract void InternalDraw (global::Android.Graphics.Canvas? canvas, global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData? renderPassData);

		/// <summary>
		/// Delegate cache for the internalUpdateRenderPassData callback.
		/// </summary>
		static Delegate? cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
#pragma warning disable 0169
		static Delegate GetInternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler ()
		{
			if (cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == null)
				cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_);
			return cb_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
		}

		static void n_InternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderPassDataToUpdate)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var renderPassDataToUpdate = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData> (native_renderPassDataToUpdate, JniHandleOwnership.DoNotTransfer);
			__this.InternalUpdateRenderPassData (renderPassDataToUpdate);
		}
#pragma warning restore 0169

		static IntPtr id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_;
		[Register ("internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V", "GetInternalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_Handler")]
		protected virtual unsafe void InternalUpdateRenderPassData (global::SciChart.Charting.Visuals.RenderableSeries.Data.IPieDonutRenderPassData? renderPassDataToUpdate)
		{
			if (id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ == IntPtr.Zero)
				id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_ = JNIEnv.GetMethodID (class_ref, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderPassDataToUpdate);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_internalUpdateRenderPassData_Lcom_scichart_charting_visuals_renderableSeries_data_IPieDonutRenderPassData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "internalUpdateRenderPassData", "(Lcom/scichart/charting/visuals/renderableSeries/data/IPieDonutRenderPassData;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the invalidateElement callback.
		/// </summary>
		static Delegate? cb_invalidateElement;
#pragma warning disable 0169
		static Delegate GetInvalidateElementHandler ()
		{
			if (cb_invalidateElement == null)
				cb_invalidateElement = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateElement);
			return cb_invalidateElement;
		}

		static void n_InvalidateElement (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateElement ();
		}
#pragma warning restore 0169

		static IntPtr id_invalidateElement;
		[Register ("invalidateElement", "()V", "GetInvalidateElementHandler")]
		public override unsafe void InvalidateElement ()
		{
			if (id_invalidateElement == IntPtr.Zero)
				id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invalidateElement);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateElement", "()V"));
		}

		/// <summary>
		/// Delegate cache for the invalidateLayout callback.
		/// </summary>
		static Delegate? cb_invalidateLayout;
#pragma warning disable 0169
		static Delegate GetInvalidateLayoutHandler ()
		{
			if (cb_invalidateLayout == null)
				cb_invalidateLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateLayout);
			return cb_invalidateLayout;
		}

		static void n_InvalidateLayout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateLayout ();
		}
#pragma warning restore 0169

		static IntPtr id_invalidateLayout;
		[Register ("invalidateLayout", "()V", "GetInvalidateLayoutHandler")]
		public virtual unsafe void InvalidateLayout ()
		{
			if (id_invalidateLayout == IntPtr.Zero)
				id_invalidateLayout = JNIEnv.GetMethodID (class_ref, "invalidateLayout", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_invalidateLayout);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateLayout", "()V"));
		}

		/// <summary>
		/// Cached method ID for the Java onDraw method, which takes a Canvas.
		/// </summary>
		static IntPtr id_onDraw_Landroid_graphics_Canvas_;
		[Register ("onDraw", "(Landroid/graphics/Canvas;)V", "")]
		public unsafe void OnDraw (global::Android.Graphics.Canvas? canvas)
		{
			if (id_onDraw_Landroid_graphics_Canvas_ == IntPtr.Zero)
				id_onDraw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Landroid/graphics/Canvas;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (canvas);
			JNIEnv.CallVoidMethod (Handle, id_onDraw_Landroid_graphics_Canvas_, __args);
		}

		/// <summary>
		/// Delegate cache for the updateLayoutPassData callback. Java uses it to pass layout state
		/// to a C# override.
		/// </summary>
		static Delegate? cb_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_;
#pragma warning disable 0169
		static Delegate GetUpdateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_Handler ()
		{
			if (cb_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_ == null)
				cb_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_);
			return cb_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_;
		}

		/// <summary>
		/// The layout state is wrapped without taking ownership and then passed to the managed
		/// UpdateLayoutPassData.
		/// </summary>
		static void n_UpdateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pieChartLayoutState)
		{
			var __this = global::Java.Lang.Object.GetObject<PieDonutRenderableSeriesBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var pieChartLayoutState = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.PieChartLayoutState> (native_pieChartLayoutState, JniHandleOwnership.DoNotTransfer);
			__this.UpdateLayoutPassData (pieChartLayoutState);
		}
#pragma warning restore 0169

		static IntPtr id_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_;
		[Register ("updateLayoutPassData", "(Lcom/scichart/charting/visuals/PieChartLayoutState;)V", "GetUpdateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_Handler")]
		public virtual unsafe void UpdateLayoutPassData (global::SciChart.Charting.Visuals.PieChartLayoutState? pieChartLayoutState)
		{
			if (id_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_ == IntPtr.Zero)
				id_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_ = JNIEnv.GetMethodID (class_ref, "updateLayoutPassData", "(Lcom/scichart/charting/visuals/PieChartLayoutState;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pieChartLayoutState);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_updateLayoutPassData_Lcom_scichart_charting_visuals_PieChartLayoutState_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateLayoutPassData", "(Lcom/scichart/charting/visuals/PieChartLayoutState;)V"), __args);
		}

	}
}
