/*
 * Presents a Java charting view to C# by holding a JNI handle to a Java object and forwarding most
 * properties, methods and constructors to the Java member with the same name and signature. Each
 * Java method or field ID is looked up the first time it is needed and then cached in a static
 * field, and all lookups share the class reference cached through class_ref. Java calls
 * C#-overridable methods through static n_ callbacks, and the delegates for these are built once
 * by the Get…Handler methods named in each Register attribute. Calls made from C# use virtual JNI
 * dispatch for an exact SciChartSurface and nonvirtual dispatch for a subclass, so that a base
 * call in an override does not loop. The Rendered event connects C# handlers to one listener
 * object, which it passes to SetRenderedListener.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Graphics;
using Java.Interop;

namespace SciChart.Charting.Visuals
{
	/// <summary>
	/// Defines an area which contains a number of <see cref="SciChart.Charting.Visuals.IChartModifierSurface"/> and 
    /// other SciChart surfaces such as X/Y <see cref="Axes"/>,  <see cref="IRenderableSeriesArea"/>, <see cref="RenderableSeriesCollection"/>, 
    /// <see cref="AnnotationCollection"/> on an Android Canvas.
	/// </summary>
	/// <remarks>
	/// Use <see cref="SciChart.Charting.Visuals.SciChartSurface"/> to perform the following:
	/// 
	///  * Get and Set X/Y <see cref="Axes"/> being rendered by the chart
	///  * Get and Set <see cref="SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries"/> being rendered by the chart
	///  * Access the <see cref="SciChart.Charting.Visuals.Annotations.IAnnotationSurface"/> to add annotations to the chart like lines, boxes
	///  * Access the <see cref="IChartModifierSurface"/> to add interactivity to the chart like <see cref="SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries"/> selection, or axis modifiers
	///  * Access the <see cref="ViewportManagers.IViewportManager"/> which is responsible for zooming and scrolling the chart
	///  * Export the chart to a bitmap using <see cref="SciChartSurface.ExportToBitmap"/>
	///  
	/// </remarks>
	[Register("com/scichart/charting/visuals/SciChartSurface", DoNotGenerateAcw=true)]
	public class SciChartSurface : global::SciChart.Charting.Visuals.SciChartSurfaceBase, global::SciChart.Charting.Visuals.ISciChartSurface, global::SciChart.Charting.Visuals.ISciChartController, global::SciChart.Core.Framework.IInvalidatableElement, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::SciChart.Core.Framework.ISuspendable, global::SciChart.Charting.Visuals.ISciChartSurfaceBase, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IContextProvider, global::SciChart.Core.Framework.IHitTestable, global::SciChart.Core.Framework.IView, global::SciChart.Core.Utility.Touch.IPublishMotionEvents, global::SciChart.Core.Framework.ISuspendableWithLock
	{
		/// <summary>
		/// Holds the Java class reference once class_ref has resolved it, so the class is looked up
		/// only on the first access. Every method ID and field ID in this class is resolved against
		/// this reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass fills java_class_handle through the ref argument on the first call and
		/// returns the cached value on later calls. Both static and instance members go through
		/// this property, not through the field directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/SciChartSurface", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java object machinery which Java class is the "threshold" for this
		/// wrapper. The instance methods below pass it to CallNonvirtual… when the object is a
		/// subclass, so the SciChartSurface implementation runs and not a Java override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Paired with ThresholdClass. The instance methods compare GetType() with this value: on
		/// an equal type they use a plain virtual JNI call, and on any other type they use the
		/// nonvirtual path.
		/// </summary>
		protected override Type ThresholdType {
			get {
				return typeof (SciChartSurface);
			}
		}

		/// <summary>
		/// Used when a Java object already exists and C# only needs a peer for it. The transfer
		/// flag tells the base how to treat the incoming reference, and no Java constructor runs
		/// here.
		/// </summary>
		protected SciChartSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the Java constructor ID for the (Context) overload. It is filled only on the
		/// exact-type path below, because a subclass creates its instance by signature string
		/// instead.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SciChartSurface (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists and is being attached to
			// this C# instance, so creating a second Java object would be wrong and the method
			// returns early.
			if (Handle != IntPtr.Zero)
				return;
			// The JNI arguments live in stack memory for this call only. They are not kept after
			// the constructor returns, which is enough because FinishCreateInstance uses them
			// right away.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Subclass case: the instance must be created from the subclass's own Java peer type,
			// so that Java calls to overridden methods reach the C# overrides. For example, a
			// MyChart : SciChartSurface goes through GetType() rather than class_ref.
			if (GetType () != typeof (SciChartSurface)) {
				// Creation is split into two steps. StartCreateInstance allocates the object and
				// yields a local reference, which SetHandle takes over (TransferLocalRef). Handle
				// must be set before the constructor runs, so callbacks fired during construction
				// can find this peer.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature on the object that was just
				// allocated, completing the two-step creation.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}
			// Exact-type case: resolves the constructor ID once, then creates the instance
			// directly from class_ref with the cached ID.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Caches the constructor ID for the (Context, AttributeSet) overload. This is the overload
		/// Android uses when the view is inflated from layout XML with attributes.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SciChartSurface (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the single-argument constructor, an existing Handle means the Java side
			// created the object first, so nothing else is done.
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// The subclass path mirrors the one-argument constructor, using the two-argument
			// signature string.
			if (GetType () != typeof (SciChartSurface)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe SciChartSurface (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// defStyleAttr is passed as a JNI int. A value of 0 is passed through unchanged, and
			// its meaning is decided by the Java constructor.
			__args [2] = new JValue (defStyleAttr);
			if (GetType () != typeof (SciChartSurface)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}
			// Looked up only once per process, and only the first time an exact SciChartSurface is
			// built with three arguments.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Read-only property backed by the Java getter. It has no setter and no C# override hook,
		/// so it is always a plain virtual JNI call.
		/// </summary>
		static IntPtr id_getAdornerLayer;
		/// <summary>
		/// Gets the <see cref="SciChart.Charting.Visuals.Annotations.IAdornerLayer"/> for this surface
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.Annotations.IAdornerLayer AdornerLayer {
			[Register ("getAdornerLayer", "()Lcom/scichart/charting/visuals/annotations/IAdornerLayer;", "")]
			get {
				// The lazy check-and-assign means two threads racing on the first call may both
				// look up the ID. Both store the same value, so later calls see one cached ID.
				if (id_getAdornerLayer == IntPtr.Zero)
					id_getAdornerLayer = JNIEnv.GetMethodID (class_ref, "getAdornerLayer", "()Lcom/scichart/charting/visuals/annotations/IAdornerLayer;");
				// CallObjectMethod returns a local reference, which GetObject wraps in a C# object
				// and takes over (TransferLocalRef). A null Java return comes back as null.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IAdornerLayer> (JNIEnv.CallObjectMethod (Handle, id_getAdornerLayer), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same getter-only pattern as AdornerLayer, for the surface whose annotations are drawn
		/// above the series.
		/// </summary>
		static IntPtr id_getAnnotationOverlaySurface;
		/// <summary>
		/// Gets the annotation overlay surface <see cref="SciChart.Charting.Visuals.Annotations.IAnnotationSurface"/> which allows drawing 
		/// annotations on top of the <see cref="RenderableSeries"/>
		/// </summary>
		public global::SciChart.Charting.Visuals.Annotations.IAnnotationSurface AnnotationOverlaySurface {
			[Register ("getAnnotationOverlaySurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;", "")]
			get {
				if (id_getAnnotationOverlaySurface == IntPtr.Zero)
					id_getAnnotationOverlaySurface = JNIEnv.GetMethodID (class_ref, "getAnnotationOverlaySurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;");
				// Each read asks Java again. Callers that need the surface several times can keep
				// the returned object instead of repeating the JNI call.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IAnnotationSurface> (JNIEnv.CallObjectMethod (Handle, id_getAnnotationOverlaySurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Paired with AnnotationOverlaySurface. It resolves its own method ID for the underlay
		/// getter.
		/// </summary>
		static IntPtr id_getAnnotationUnderlaySurface;
		/// <summary>
		/// Gets the annotation underlay surface <see cref="SciChart.Charting.Visuals.Annotations.IAnnotationSurface"/> which allows drawing 
		/// annotations underneath the <see cref="RenderableSeries"/>
		/// </summary>
		public global::SciChart.Charting.Visuals.Annotations.IAnnotationSurface AnnotationUnderlaySurface {
			[Register ("getAnnotationUnderlaySurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;", "")]
			get {
				if (id_getAnnotationUnderlaySurface == IntPtr.Zero)
					id_getAnnotationUnderlaySurface = JNIEnv.GetMethodID (class_ref, "getAnnotationUnderlaySurface", "()Lcom/scichart/charting/visuals/annotations/IAnnotationSurface;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IAnnotationSurface> (JNIEnv.CallObjectMethod (Handle, id_getAnnotationUnderlaySurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Separate cached IDs for the getter and the setter, because JNI resolves each Java method
		/// on its own.
		/// </summary>
		static IntPtr id_getAnnotations;
		static IntPtr id_setAnnotations_Lcom_scichart_charting_model_AnnotationCollection_;
		/// <summary>
		/// Gets a collection of annotations <see cref="SciChart.Charting.Model.AnnotationCollection"/> to be drawn on the surface
		/// </summary>
		/// <remarks>
		/// You may add your own annotations to this collection using <see cref="SciChart.Charting.Model.AnnotationCollection.Add"/> method
		/// </remarks>
		public unsafe global::SciChart.Charting.Model.AnnotationCollection Annotations {
			[Register ("getAnnotations", "()Lcom/scichart/charting/model/AnnotationCollection;", "")]
			get {
				if (id_getAnnotations == IntPtr.Zero)
					id_getAnnotations = JNIEnv.GetMethodID (class_ref, "getAnnotations", "()Lcom/scichart/charting/model/AnnotationCollection;");
				// The collection object returned here is a C# wrapper around the Java collection,
				// so adding to it adds on the Java side.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.AnnotationCollection> (JNIEnv.CallObjectMethod (Handle, id_getAnnotations), JniHandleOwnership.TransferLocalRef);
			}
			// The setter and getter are independent JNI calls. Reading back after a set returns
			// whatever the Java getter yields, not necessarily the same C# wrapper instance.
			[Register ("setAnnotations", "(Lcom/scichart/charting/model/AnnotationCollection;)V", "")]
			set {
				if (id_setAnnotations_Lcom_scichart_charting_model_AnnotationCollection_ == IntPtr.Zero)
					id_setAnnotations_Lcom_scichart_charting_model_AnnotationCollection_ = JNIEnv.GetMethodID (class_ref, "setAnnotations", "(Lcom/scichart/charting/model/AnnotationCollection;)V");
				// One JValue is enough for the single argument. JValue(value) turns the C# wrapper
				// into its Java handle, or a null reference when value is null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setAnnotations_Lcom_scichart_charting_model_AnnotationCollection_, __args);
			}
		}

		/// <summary>
		/// Same get/set pattern as Annotations, applied to the modifier collection.
		/// </summary>
		static IntPtr id_getChartModifiers;
		static IntPtr id_setChartModifiers_Lcom_scichart_charting_model_ChartModifierCollection_;
		/// <summary>
		/// Returns the <see cref="SciChart.Charting.Model.ChartModifierCollection"/> containing all the modifiers on the chart
		/// </summary>
		public unsafe global::SciChart.Charting.Model.ChartModifierCollection ChartModifiers {
			[Register ("getChartModifiers", "()Lcom/scichart/charting/model/ChartModifierCollection;", "")]
			get {
				if (id_getChartModifiers == IntPtr.Zero)
					id_getChartModifiers = JNIEnv.GetMethodID (class_ref, "getChartModifiers", "()Lcom/scichart/charting/model/ChartModifierCollection;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.ChartModifierCollection> (JNIEnv.CallObjectMethod (Handle, id_getChartModifiers), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setChartModifiers", "(Lcom/scichart/charting/model/ChartModifierCollection;)V", "")]
			set {
				if (id_setChartModifiers_Lcom_scichart_charting_model_ChartModifierCollection_ == IntPtr.Zero)
					id_setChartModifiers_Lcom_scichart_charting_model_ChartModifierCollection_ = JNIEnv.GetMethodID (class_ref, "setChartModifiers", "(Lcom/scichart/charting/model/ChartModifierCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The property setter is not virtual and has no n_ callback, so a C# subclass
				// cannot intercept the Java setter call.
				JNIEnv.CallVoidMethod (Handle, id_setChartModifiers_Lcom_scichart_charting_model_ChartModifierCollection_, __args);
			}
		}

		/// <summary>
		/// The C# type is declared nullable here, unlike the other collection properties, so
		/// callers should expect a null layout manager.
		/// </summary>
		static IntPtr id_getLayoutManager;
		static IntPtr id_setLayoutManager_Lcom_scichart_charting_layoutManagers_ILayoutManager_;
		/// <summary>
		/// Returns the <see cref="SciChart.Charting.LayoutManagers.ILayoutManager"/>
		/// </summary>
		public unsafe global::SciChart.Charting.LayoutManagers.ILayoutManager? LayoutManager {
			[Register ("getLayoutManager", "()Lcom/scichart/charting/layoutManagers/ILayoutManager;", "")]
			get {
				if (id_getLayoutManager == IntPtr.Zero)
					id_getLayoutManager = JNIEnv.GetMethodID (class_ref, "getLayoutManager", "()Lcom/scichart/charting/layoutManagers/ILayoutManager;");
				// A null Java return becomes null through GetObject, which matches the nullable
				// declaration.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.LayoutManagers.ILayoutManager> (JNIEnv.CallObjectMethod (Handle, id_getLayoutManager), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLayoutManager", "(Lcom/scichart/charting/layoutManagers/ILayoutManager;)V", "")]
			set {
				if (id_setLayoutManager_Lcom_scichart_charting_layoutManagers_ILayoutManager_ == IntPtr.Zero)
					id_setLayoutManager_Lcom_scichart_charting_layoutManagers_ILayoutManager_ = JNIEnv.GetMethodID (class_ref, "setLayoutManager", "(Lcom/scichart/charting/layoutManagers/ILayoutManager;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Passing null sends a null Java reference. What the Java setter does with it is
				// decided on the Java side.
				JNIEnv.CallVoidMethod (Handle, id_setLayoutManager_Lcom_scichart_charting_layoutManagers_ILayoutManager_, __args);
			}
		}

		/// <summary>
		/// Getter-only access to the Java ReadWriteLock object. The C# side adds no locking of its
		/// own around any member of this class.
		/// </summary>
		static IntPtr id_getLock;
		/// <summary>
		/// Gets the <see cref="Java.Util.Concurrent.Locks.IReadWriteLock"/> of this surface
		/// </summary>
		public global::Java.Util.Concurrent.Locks.IReadWriteLock Lock {
			[Register ("getLock", "()Ljava/util/concurrent/locks/ReadWriteLock;", "")]
			get {
				if (id_getLock == IntPtr.Zero)
					id_getLock = JNIEnv.GetMethodID (class_ref, "getLock", "()Ljava/util/concurrent/locks/ReadWriteLock;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Locks.IReadWriteLock> (JNIEnv.CallObjectMethod (Handle, id_getLock), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Overrides a member of the C# base class, but still forwards to the Java getter rather
		/// than to the base implementation.
		/// </summary>
		static IntPtr id_getModifierSurface;
		/// <summary>
		/// Returns the <see cref="SciChart.Charting.Visuals.IChartModifierSurface"/> 
		/// </summary>
		public override SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface {
			[Register ("getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;", "")]
			get {
				if (id_getModifierSurface == IntPtr.Zero)
					id_getModifierSurface = JNIEnv.GetMethodID (class_ref, "getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;");
				// The override keeps the base property type, so callers using SciChartSurfaceBase
				// receive the same Java-backed object.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IChartModifierSurface> (JNIEnv.CallObjectMethod (Handle, id_getModifierSurface), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The RenderSurface get/set pair uses the same cached-ID pattern, with one ID per
		/// direction.
		/// </summary>
		static IntPtr id_getRenderSurface;
		static IntPtr id_setRenderSurface_Lcom_scichart_drawing_common_IRenderSurface_;
		/// <summary>
		/// Gets or sets the <see cref="SciChart.Drawing.Common.IRenderSurface"/> of this SciChartSurface
		/// </summary>
		/// <example>
		/// The following example shows how to access the RenderSurface of a SciChartSurface
		/// <code title="C# Example" description="Access the RenderSurface of a SciChartSurface" lang="CS">
		/// var defaultRenderSurface = chartSurface.RenderSurface;
		/// </code>
		/// </example>
		public unsafe global::SciChart.Drawing.Common.IRenderSurface RenderSurface {
			[Register ("getRenderSurface", "()Lcom/scichart/drawing/common/IRenderSurface;", "")]
			get {
				if (id_getRenderSurface == IntPtr.Zero)
					id_getRenderSurface = JNIEnv.GetMethodID (class_ref, "getRenderSurface", "()Lcom/scichart/drawing/common/IRenderSurface;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderSurface> (JNIEnv.CallObjectMethod (Handle, id_getRenderSurface), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRenderSurface", "(Lcom/scichart/drawing/common/IRenderSurface;)V", "")]
			set {
				if (id_setRenderSurface_Lcom_scichart_drawing_common_IRenderSurface_ == IntPtr.Zero)
					id_setRenderSurface_Lcom_scichart_drawing_common_IRenderSurface_ = JNIEnv.GetMethodID (class_ref, "setRenderSurface", "(Lcom/scichart/drawing/common/IRenderSurface;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Replaces the render surface through the Java setter. The protected
				// GetDefaultRenderSurface below is a separate call that returns a surface for a
				// context, and this setter does not invoke it.
				JNIEnv.CallVoidMethod (Handle, id_setRenderSurface_Lcom_scichart_drawing_common_IRenderSurface_, __args);
			}
		}

		/// <summary>
		/// Get/set for the series collection. SelectedRenderableSeries below returns the same
		/// collection type through a different Java getter.
		/// </summary>
		static IntPtr id_getRenderableSeries;
		static IntPtr id_setRenderableSeries_Lcom_scichart_charting_model_RenderableSeriesCollection_;
		/// <summary>
		/// Returns a collection of renderable series <see cref="SciChart.Charting.Model.RenderableSeriesCollection"/> representing the <see cref="RenderableSeries"/> rendering on the chart
		/// </summary>
		/// <remarks>
		/// You may add your own <see cref="RenderableSeries"/> to this collection using <see cref="SciChart.Charting.Model.RenderableSeriesCollection.Add"/>
		/// </remarks>
		public unsafe global::SciChart.Charting.Model.RenderableSeriesCollection RenderableSeries {
			[Register ("getRenderableSeries", "()Lcom/scichart/charting/model/RenderableSeriesCollection;", "")]
			get {
				if (id_getRenderableSeries == IntPtr.Zero)
					id_getRenderableSeries = JNIEnv.GetMethodID (class_ref, "getRenderableSeries", "()Lcom/scichart/charting/model/RenderableSeriesCollection;");
				// Each access creates or looks up a C# wrapper for the current Java collection, so
				// replacing it via the setter is seen on the next read.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.RenderableSeriesCollection> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeries), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRenderableSeries", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V", "")]
			set {
				if (id_setRenderableSeries_Lcom_scichart_charting_model_RenderableSeriesCollection_ == IntPtr.Zero)
					id_setRenderableSeries_Lcom_scichart_charting_model_RenderableSeriesCollection_ = JNIEnv.GetMethodID (class_ref, "setRenderableSeries", "(Lcom/scichart/charting/model/RenderableSeriesCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRenderableSeries_Lcom_scichart_charting_model_RenderableSeriesCollection_, __args);
			}
		}

		/// <summary>
		/// Getter-only access to the area where series are drawn. The border and fill styles for it
		/// are separate properties below.
		/// </summary>
		static IntPtr id_getRenderableSeriesArea;
		/// <summary>
		/// Gets the render surface area <see cref="SciChart.Charting.Visuals.IRenderableSeriesArea"/>
		/// </summary>
		public global::SciChart.Charting.Visuals.IRenderableSeriesArea RenderableSeriesArea {
			[Register ("getRenderableSeriesArea", "()Lcom/scichart/charting/visuals/IRenderableSeriesArea;", "")]
			get {
				if (id_getRenderableSeriesArea == IntPtr.Zero)
					id_getRenderableSeriesArea = JNIEnv.GetMethodID (class_ref, "getRenderableSeriesArea", "()Lcom/scichart/charting/visuals/IRenderableSeriesArea;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IRenderableSeriesArea> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeriesArea), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The style properties pass PenStyle and BrushStyle objects across JNI as Java references,
		/// not as copied values.
		/// </summary>
		static IntPtr id_getRenderableSeriesAreaBorderStyle;
		static IntPtr id_setRenderableSeriesAreaBorderStyle_Lcom_scichart_drawing_common_PenStyle_;
		/// <summary>
		/// Get or sets the <see cref="SciChart.Drawing.Common.PenStyle"/> applied when drawing the border around the RenderSeries area
		/// </summary>
		public unsafe global::SciChart.Drawing.Common.PenStyle RenderableSeriesAreaBorderStyle {
			[Register ("getRenderableSeriesAreaBorderStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getRenderableSeriesAreaBorderStyle == IntPtr.Zero)
					id_getRenderableSeriesAreaBorderStyle = JNIEnv.GetMethodID (class_ref, "getRenderableSeriesAreaBorderStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeriesAreaBorderStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRenderableSeriesAreaBorderStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
			set {
				if (id_setRenderableSeriesAreaBorderStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
					id_setRenderableSeriesAreaBorderStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setRenderableSeriesAreaBorderStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRenderableSeriesAreaBorderStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
			}
		}

		/// <summary>
		/// The fill style pair has the same shape as the border style pair above, with its own two
		/// cached IDs.
		/// </summary>
		static IntPtr id_getRenderableSeriesAreaFillStyle;
		static IntPtr id_setRenderableSeriesAreaFillStyle_Lcom_scichart_drawing_common_BrushStyle_;
		/// <summary>
		/// Get or sets the <see cref="SciChart.Drawing.Common.BrushStyle"/> applied when drawing the background of the RenderSeries area
		/// </summary>
		public unsafe global::SciChart.Drawing.Common.BrushStyle RenderableSeriesAreaFillStyle {
			[Register ("getRenderableSeriesAreaFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getRenderableSeriesAreaFillStyle == IntPtr.Zero)
					id_getRenderableSeriesAreaFillStyle = JNIEnv.GetMethodID (class_ref, "getRenderableSeriesAreaFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeriesAreaFillStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRenderableSeriesAreaFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V", "")]
			set {
				if (id_setRenderableSeriesAreaFillStyle_Lcom_scichart_drawing_common_BrushStyle_ == IntPtr.Zero)
					id_setRenderableSeriesAreaFillStyle_Lcom_scichart_drawing_common_BrushStyle_ = JNIEnv.GetMethodID (class_ref, "setRenderableSeriesAreaFillStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRenderableSeriesAreaFillStyle_Lcom_scichart_drawing_common_BrushStyle_, __args);
			}
		}

		/// <summary>
		/// Getter only. The returned collection uses the same type as RenderableSeries, but the
		/// Java getter it comes from is different.
		/// </summary>
		static IntPtr id_getSelectedRenderableSeries;
		/// <summary>
		/// Returns a collection of <see cref="SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries"/> that are selected on the chart
		/// </summary>
		public global::SciChart.Charting.Model.RenderableSeriesCollection SelectedRenderableSeries {
			[Register ("getSelectedRenderableSeries", "()Lcom/scichart/charting/model/RenderableSeriesCollection;", "")]
			get {
				if (id_getSelectedRenderableSeries == IntPtr.Zero)
					id_getSelectedRenderableSeries = JNIEnv.GetMethodID (class_ref, "getSelectedRenderableSeries", "()Lcom/scichart/charting/model/RenderableSeriesCollection;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.RenderableSeriesCollection> (JNIEnv.CallObjectMethod (Handle, id_getSelectedRenderableSeries), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The viewport manager get/set pair follows the same pattern as the other collection and
		/// manager properties.
		/// </summary>
		static IntPtr id_getViewportManager;
		static IntPtr id_setViewportManager_Lcom_scichart_charting_viewportManagers_IViewportManager_;
		/// <summary>
		/// Gets the <see cref="SciChart.Charting.ViewportManagers.IViewportManager"/>
		/// </summary>
		/// <example>
		/// Provides low level access to the chart ViewportManager, which is responsible
		/// for zooming and scrolling the chart
		/// </example>
		public unsafe global::SciChart.Charting.ViewportManagers.IViewportManager ViewportManager {
			[Register ("getViewportManager", "()Lcom/scichart/charting/viewportManagers/IViewportManager;", "")]
			get {
				if (id_getViewportManager == IntPtr.Zero)
					id_getViewportManager = JNIEnv.GetMethodID (class_ref, "getViewportManager", "()Lcom/scichart/charting/viewportManagers/IViewportManager;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.IViewportManager> (JNIEnv.CallObjectMethod (Handle, id_getViewportManager), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setViewportManager", "(Lcom/scichart/charting/viewportManagers/IViewportManager;)V", "")]
			set {
				if (id_setViewportManager_Lcom_scichart_charting_viewportManagers_IViewportManager_ == IntPtr.Zero)
					id_setViewportManager_Lcom_scichart_charting_viewportManagers_IViewportManager_ = JNIEnv.GetMethodID (class_ref, "setViewportManager", "(Lcom/scichart/charting/viewportManagers/IViewportManager;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setViewportManager_Lcom_scichart_charting_viewportManagers_IViewportManager_, __args);
			}
		}

		/// <summary>
		/// The X-axis collection. YAxes below uses the same Java collection type through separate
		/// getters and setters.
		/// </summary>
		static IntPtr id_getXAxes;
		static IntPtr id_setXAxes_Lcom_scichart_charting_model_AxisCollection_;
		/// <summary>
		/// Returns a collection of <see cref="SciChart.Charting.Visuals.Axes.IAxis"/> representing the X-axes in this chart
		/// </summary>
		/// <example>
		/// The following example adds a numeric X-axis to an Android view containing a SciChartSurface
		/// <code title="C# Example" description="Add an X-Axis to the chart SciChartSurface" lang="CS">
		/// // Create a SciChartSurface
		///	var surface = new SciChartSurface(context);
		///	
		///	// Get access to the YAxes collection and insert numerical axis into Index 0
		///	surface.YAxes.Add(new NumericAxis(context));
		///	
		///	// Get access to the XAxes collection and insert numeric axis into Index 0
		/// surface.XAxes.Add(new NumericAxis(context));
		/// </code>
		/// </example>
		public unsafe global::SciChart.Charting.Model.AxisCollection XAxes {
			[Register ("getXAxes", "()Lcom/scichart/charting/model/AxisCollection;", "")]
			get {
				if (id_getXAxes == IntPtr.Zero)
					id_getXAxes = JNIEnv.GetMethodID (class_ref, "getXAxes", "()Lcom/scichart/charting/model/AxisCollection;");
				// The sample in the doc comment adds axes through the returned wrapper, which
				// works because the wrapper refers to the live Java collection.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.AxisCollection> (JNIEnv.CallObjectMethod (Handle, id_getXAxes), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setXAxes", "(Lcom/scichart/charting/model/AxisCollection;)V", "")]
			set {
				if (id_setXAxes_Lcom_scichart_charting_model_AxisCollection_ == IntPtr.Zero)
					id_setXAxes_Lcom_scichart_charting_model_AxisCollection_ = JNIEnv.GetMethodID (class_ref, "setXAxes", "(Lcom/scichart/charting/model/AxisCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setXAxes_Lcom_scichart_charting_model_AxisCollection_, __args);
			}
		}

		/// <summary>
		/// Mirrors XAxes, with its own cached IDs for getYAxes and setYAxes.
		/// </summary>
		static IntPtr id_getYAxes;
		static IntPtr id_setYAxes_Lcom_scichart_charting_model_AxisCollection_;
		/// <summary>
		/// Returns a collection of <see cref="SciChart.Charting.Visuals.Axes.IAxis"/> representing the Y-axes in this chart
		/// </summary>
		/// <example>
		/// The following example adds a numeric Y-axis to an Android view containing a SciChartSurface
		/// <code title="C# Example" description="Add a Y-Axis to the chart SciChartSurface" lang="CS">
		/// // Create a SciChartSurface
		///	var surface = new SciChartSurface(context);
		///	
		///	// Get access to the YAxes collection and insert numerical axis into Index 0
		///	surface.YAxes.Add(new NumericAxis(context));
		///	
		///	// Get access to the XAxes collection and insert numeric axis into Index 0
		/// surface.XAxes.Add(new NumericAxis(context));
		/// </code>
		/// </example>
		public unsafe global::SciChart.Charting.Model.AxisCollection YAxes {
			[Register ("getYAxes", "()Lcom/scichart/charting/model/AxisCollection;", "")]
			get {
				if (id_getYAxes == IntPtr.Zero)
					id_getYAxes = JNIEnv.GetMethodID (class_ref, "getYAxes", "()Lcom/scichart/charting/model/AxisCollection;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.AxisCollection> (JNIEnv.CallObjectMethod (Handle, id_getYAxes), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setYAxes", "(Lcom/scichart/charting/model/AxisCollection;)V", "")]
			set {
				if (id_setYAxes_Lcom_scichart_charting_model_AxisCollection_ == IntPtr.Zero)
					id_setYAxes_Lcom_scichart_charting_model_AxisCollection_ = JNIEnv.GetMethodID (class_ref, "setYAxes", "(Lcom/scichart/charting/model/AxisCollection;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setYAxes_Lcom_scichart_charting_model_AxisCollection_, __args);
			}
		}

		/// <summary>
		/// Holds the delegate that Java calls when it invokes addAxisModifierSurface on an object
		/// whose class overrides it in C#. It starts as null and is filled once by the handler
		/// method.
		/// </summary>
		static Delegate? cb_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the third argument of the Register attribute on
		/// AddAxisModifierSurface. The runtime reaches it by that name, so renaming it breaks the
		/// link.
		/// </summary>
		static Delegate GetAddAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so that managed exceptions
			// are handled at the JNI boundary. Caching the result keeps one delegate for the whole
			// process, which keeps it alive while native code holds it.
			if (cb_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == null)
				cb_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_);
			return cb_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
		}

		/// <summary>
		/// Entry point from Java. It receives the JNI environment, the Java "this" reference and
		/// the argument reference, all as raw handles.
		/// </summary>
		static void n_AddAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axisModifierSurface)
		{
			// DoNotTransfer is used because these references belong to the JNI call frame and must
			// not be released by the wrapper. The ! asserts that a peer exists for this reference.
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument has no !, so a null Java argument reaches AddAxisModifierSurface as
			// null.
			var axisModifierSurface = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface> (native_axisModifierSurface, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually in C#, so a subclass override of AddAxisModifierSurface
			// receives calls that start in Java.
			__this.AddAxisModifierSurface (axisModifierSurface);
		}
#pragma warning restore 0169

		static IntPtr id_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
		/// <summary>
		/// Adds an axis modifier surface to the chart
		/// </summary>
		/// <param name="axisModifierSurface">The X or Y-Axis modifier surface to add</param>
		[Register ("addAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", "GetAddAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_Handler")]
		public virtual unsafe void AddAxisModifierSurface (global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface axisModifierSurface)
		{
			// The virtual-dispatch ID is cached. The nonvirtual branch below instead looks up its
			// ID from ThresholdClass on every call.
			if (id_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == IntPtr.Zero)
				id_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNIEnv.GetMethodID (class_ref, "addAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisModifierSurface);
			// For a subclass MyChart that overrides this method and calls base, GetType() is
			// MyChart, so the else branch runs Java's SciChartSurface implementation. A virtual
			// call there would hit MyChart's Java override, which calls back into MyChart and
			// loops.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V"), __args);
		}

		/// <summary>
		/// The same callback pattern as addAxisModifierSurface, for a method that takes one long
		/// argument (J in the JNI signature).
		/// </summary>
		static Delegate? cb_animateZoomExtents_J;
#pragma warning disable 0169
		static Delegate GetAnimateZoomExtents_JHandler ()
		{
			if (cb_animateZoomExtents_J == null)
				cb_animateZoomExtents_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtents_J);
			return cb_animateZoomExtents_J;
		}

		/// <summary>
		/// Receives the duration as a plain long. No handle conversion is needed for a primitive
		/// value.
		/// </summary>
		static void n_AnimateZoomExtents_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateZoomExtents (duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the ID for virtual dispatch of animateZoomExtents with signature (J)V, meaning it
		/// takes a long and returns nothing.
		/// </summary>
		static IntPtr id_animateZoomExtents_J;
		/// <summary>
		/// Animates zooming of the X and Y axes to the extents of the data over the specified duration
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Animate the ZoomExtents animation" lang="CS">
		///	chartSurface.AnimateZoomExtents(500);
		/// </code>
		/// </example>
		[Register ("animateZoomExtents", "(J)V", "GetAnimateZoomExtents_JHandler")]
		public virtual unsafe void AnimateZoomExtents (long duration)
		{
			if (id_animateZoomExtents_J == IntPtr.Zero)
				id_animateZoomExtents_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtents", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The long goes through unchanged. For example, AnimateZoomExtents(500) passes 500,
			// and its unit and handling are decided by the Java method.
			__args [0] = new JValue (duration);
			// The same threshold check as AddAxisModifierSurface, so base calls from a C# override
			// reach the Java base implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_animateZoomExtents_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtents", "(J)V"), __args);
		}

		/// <summary>
		/// The X-only variant has its own delegate cache, handler, callback and method ID.
		/// </summary>
		static Delegate? cb_animateZoomExtentsX_J;
#pragma warning disable 0169
		static Delegate GetAnimateZoomExtentsX_JHandler ()
		{
			if (cb_animateZoomExtentsX_J == null)
				cb_animateZoomExtentsX_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsX_J);
			return cb_animateZoomExtentsX_J;
		}

		static void n_AnimateZoomExtentsX_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java call back to the C# virtual method, which may be overridden.
			__this.AnimateZoomExtentsX (duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID for the X-only animated zoom. The duration follows the same path as in
		/// AnimateZoomExtents.
		/// </summary>
		static IntPtr id_animateZoomExtentsX_J;
		/// <summary>
		/// Animates zooming of the X axes to the extents of the data over the specified duration
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Animate only the x ZoomExtents animation" lang="CS">
		///	chartSurface.AnimateZoomExtentsX(500);
		/// </code>
		/// </example>
		[Register ("animateZoomExtentsX", "(J)V", "GetAnimateZoomExtentsX_JHandler")]
		public virtual unsafe void AnimateZoomExtentsX (long duration)
		{
			if (id_animateZoomExtentsX_J == IntPtr.Zero)
				id_animateZoomExtentsX_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsX", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_animateZoomExtentsX_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtentsX", "(J)V"), __args);
		}

		/// <summary>
		/// The Y-only variant is a counterpart of the X-only one, with a separate cache.
		/// </summary>
		static Delegate? cb_animateZoomExtentsY_J;
#pragma warning disable 0169
		static Delegate GetAnimateZoomExtentsY_JHandler ()
		{
			if (cb_animateZoomExtentsY_J == null)
				cb_animateZoomExtentsY_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsY_J);
			return cb_animateZoomExtentsY_J;
		}

		static void n_AnimateZoomExtentsY_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AnimateZoomExtentsY (duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID for the Y-only animated zoom.
		/// </summary>
		static IntPtr id_animateZoomExtentsY_J;
		/// <summary>
		/// Animates zooming of the Y axes to the extents of the data over the specified duration
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Animate only the y ZoomExtents animation" lang="CS">
		///	chartSurface.AnimateZoomExtentsY(500);
		/// </code>
		/// </example>
		[Register ("animateZoomExtentsY", "(J)V", "GetAnimateZoomExtentsY_JHandler")]
		public virtual unsafe void AnimateZoomExtentsY (long duration)
		{
			if (id_animateZoomExtentsY_J == IntPtr.Zero)
				id_animateZoomExtentsY_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsY", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_animateZoomExtentsY_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtentsY", "(J)V"), __args);
		}

		/// <summary>
		/// Callback delegate for exportToBitmap. Unlike the void callbacks, it is a Func, because
		/// the Java side needs a returned reference.
		/// </summary>
		static Delegate? cb_exportToBitmap;
#pragma warning disable 0169
		static Delegate GetExportToBitmapHandler ()
		{
			if (cb_exportToBitmap == null)
				cb_exportToBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExportToBitmap);
			return cb_exportToBitmap;
		}

		/// <summary>
		/// Returns an IntPtr, because the result must go back to Java as a JNI reference and not as
		/// a C# object.
		/// </summary>
		static IntPtr n_ExportToBitmap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference for the returned Bitmap, or zero for
			// null. Java receives it as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.ExportToBitmap ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual exportToBitmap call. The method overrides the base class
		/// declaration, so base-typed callers also reach Java.
		/// </summary>
		static IntPtr id_exportToBitmap;
		/// <summary>
		/// Exports the chart to a bitmap and returns it to the caller
		/// </summary>
		/// <returns>
		/// A rendered bitmap
		/// </returns>
		/// <example>
		/// <code title="Example" description="Export the current state of a SciChart to a Bitmap" lang="CS">
		/// var bitmap = chartSurface.ExportToBitmap();
		/// </code>
		/// </example>
		[Register ("exportToBitmap", "()Landroid/graphics/Bitmap;", "GetExportToBitmapHandler")]
		public override unsafe Bitmap? ExportToBitmap ()
		{
			if (id_exportToBitmap == IntPtr.Zero)
				id_exportToBitmap = JNIEnv.GetMethodID (class_ref, "exportToBitmap", "()Landroid/graphics/Bitmap;");
			// Both branches take over the returned local reference. The only difference is virtual
			// versus nonvirtual dispatch, and the Bitmap is nullable if Java returns null.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (Handle, id_exportToBitmap), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exportToBitmap", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for the protected GetDefaultRenderSurface. Java can call it so that a C#
		/// subclass can supply a different default surface.
		/// </summary>
		static Delegate? cb_getDefaultRenderSurface_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetDefaultRenderSurface_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultRenderSurface_Landroid_content_Context_ == null)
				cb_getDefaultRenderSurface_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDefaultRenderSurface_Landroid_content_Context_);
			return cb_getDefaultRenderSurface_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts both the receiver and the Context argument from borrowed references, then
		/// returns the C# result as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetDefaultRenderSurface_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDefaultRenderSurface (context));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDefaultRenderSurface, which takes a Context and returns an
		/// IRenderSurface.
		/// </summary>
		static IntPtr id_getDefaultRenderSurface_Landroid_content_Context_;
		/// <summary>
		/// Gets the default render surface for the given context
		/// </summary>
		/// <param name="context">A valid Android Context</param>
		/// <returns>An IRenderSurface</returns>
		[Register ("getDefaultRenderSurface", "(Landroid/content/Context;)Lcom/scichart/drawing/common/IRenderSurface;", "GetGetDefaultRenderSurface_Landroid_content_Context_Handler")]
		protected virtual unsafe global::SciChart.Drawing.Common.IRenderSurface? GetDefaultRenderSurface (global::Android.Content.Context? context)
		{
			if (id_getDefaultRenderSurface_Landroid_content_Context_ == IntPtr.Zero)
				id_getDefaultRenderSurface_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getDefaultRenderSurface", "(Landroid/content/Context;)Lcom/scichart/drawing/common/IRenderSurface;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// The result is collected in a local variable so both dispatch branches share a single
			// return statement.
			global::SciChart.Drawing.Common.IRenderSurface __ret;
			// Choosing the branch by type lets an overriding subclass call
			// base.GetDefaultRenderSurface without recursing through its own Java override.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderSurface> (JNIEnv.CallObjectMethod (Handle, id_getDefaultRenderSurface_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderSurface> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultRenderSurface", "(Landroid/content/Context;)Lcom/scichart/drawing/common/IRenderSurface;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback cache for invalidateRenderSurface, a method with no arguments and no result, so
		/// it uses an Action taking only the two JNI handles.
		/// </summary>
		static Delegate? cb_invalidateRenderSurface;
#pragma warning disable 0169
		static Delegate GetInvalidateRenderSurfaceHandler ()
		{
			if (cb_invalidateRenderSurface == null)
				cb_invalidateRenderSurface = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InvalidateRenderSurface);
			return cb_invalidateRenderSurface;
		}

		static void n_InvalidateRenderSurface (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateRenderSurface ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base-class declaration. This implementation forwards to Java instead of
		/// calling the base C# method.
		/// </summary>
		static IntPtr id_invalidateRenderSurface;
		/// <summary>
		/// Invalidates the RenderSurface.
		/// </summary>
		[Register ("invalidateRenderSurface", "()V", "GetInvalidateRenderSurfaceHandler")]
		protected override unsafe void InvalidateRenderSurface ()
		{
			if (id_invalidateRenderSurface == IntPtr.Zero)
				id_invalidateRenderSurface = JNIEnv.GetMethodID (class_ref, "invalidateRenderSurface", "()V");
			// No arguments are passed, so the overloads without a JValue array are used on both
			// paths.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_invalidateRenderSurface);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "invalidateRenderSurface", "()V"));
		}

		/// <summary>
		/// Callback cache for notifyRenderSurfaceChangedListeners, with the same shape as
		/// invalidateRenderSurface.
		/// </summary>
		static Delegate? cb_notifyRenderSurfaceChangedListeners;
#pragma warning disable 0169
		static Delegate GetNotifyRenderSurfaceChangedListenersHandler ()
		{
			if (cb_notifyRenderSurfaceChangedListeners == null)
				cb_notifyRenderSurfaceChangedListeners = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyRenderSurfaceChangedListeners);
			return cb_notifyRenderSurfaceChangedListeners;
		}

		static void n_NotifyRenderSurfaceChangedListeners (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyRenderSurfaceChangedListeners ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected and virtual, so a subclass can override it. Java calls reach that override
		/// through the callback above.
		/// </summary>
		static IntPtr id_notifyRenderSurfaceChangedListeners;
		/// <summary>
		/// Notifies listeners that the render surface has changed
		/// </summary>
		[Register ("notifyRenderSurfaceChangedListeners", "()V", "GetNotifyRenderSurfaceChangedListenersHandler")]
		protected virtual unsafe void NotifyRenderSurfaceChangedListeners ()
		{
			if (id_notifyRenderSurfaceChangedListeners == IntPtr.Zero)
				id_notifyRenderSurfaceChangedListeners = JNIEnv.GetMethodID (class_ref, "notifyRenderSurfaceChangedListeners", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyRenderSurfaceChangedListeners);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyRenderSurfaceChangedListeners", "()V"));
		}

		/// <summary>
		/// Callback cache for onSciChartRendered. Its Action carries two object handles and an int
		/// after the JNI environment and receiver.
		/// </summary>
		static Delegate? cb_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
#pragma warning disable 0169
		static Delegate GetOnSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_IHandler ()
		{
			if (cb_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I == null)
				cb_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I);
			return cb_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
		}

		/// <summary>
		/// The int renderLayer arrives as a primitive. The two object arguments arrive as borrowed
		/// references that are wrapped without taking ownership.
		/// </summary>
		static void n_OnSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I (IntPtr jnienv, IntPtr native__this, IntPtr native_renderContext, IntPtr native_assetManager, int renderLayer)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both object arguments are marked with !, so they are assumed to be non-null wrappers
			// when passed on to the override.
			var renderContext = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IRenderContext2D> (native_renderContext, JniHandleOwnership.DoNotTransfer)!;
			var assetManager = global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.IAssetManager2D> (native_assetManager, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSciChartRendered (renderContext, assetManager, renderLayer);
		}
#pragma warning restore 0169

		static IntPtr id_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I;
		/// <summary>
		/// Invoked when the chart has been rendered
		/// </summary>
		/// <param name="renderContext">The render context which was used to draw the chart</param>
		/// <param name="assetManager">The Asset manager, you can use to get Pen and Brush from</param>
		/// <param name="renderLayer">The layer on which rendering happens</param>
		[Register ("onSciChartRendered", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;I)V", "GetOnSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_IHandler")]
		public virtual unsafe void OnSciChartRendered (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager, int renderLayer)
		{
			if (id_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I == IntPtr.Zero)
				id_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I = JNIEnv.GetMethodID (class_ref, "onSciChartRendered", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;I)V");
			// Three JValues hold the two references and the int. All three are passed through
			// exactly as given.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			__args [2] = new JValue (renderLayer);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onSciChartRendered_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSciChartRendered", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;I)V"), __args);
		}

		/// <summary>
		/// Callback cache for removeAxisModifierSurface, the counterpart of the add callback.
		/// </summary>
		static Delegate? cb_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
#pragma warning disable 0169
		static Delegate GetRemoveAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_Handler ()
		{
			if (cb_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == null)
				cb_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_);
			return cb_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
		}

		static void n_RemoveAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axisModifierSurface)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var axisModifierSurface = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface> (native_axisModifierSurface, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAxisModifierSurface (axisModifierSurface);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for removeAxisModifierSurface. Its dispatch is the same as in
		/// AddAxisModifierSurface.
		/// </summary>
		static IntPtr id_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;
		/// <summary>
		/// Removes an axis modifier surface from the chart
		/// </summary>
		/// <param name="axisModifierSurface">The X or Y-Axis modifier surface to remove</param>
		[Register ("removeAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", "GetRemoveAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_Handler")]
		public virtual unsafe void RemoveAxisModifierSurface (global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface axisModifierSurface)
		{
			if (id_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == IntPtr.Zero)
				id_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNIEnv.GetMethodID (class_ref, "removeAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisModifierSurface);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_removeAxisModifierSurface_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAxisModifierSurface", "(Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V"), __args);
		}

		/// <summary>
		/// Callback cache for setRenderedListener. The Rendered event below also calls this same
		/// method.
		/// </summary>
		static Delegate? cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_;
#pragma warning disable 0169
		static Delegate GetSetRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_Handler ()
		{
			if (cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_ == null)
				cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_);
			return cb_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_;
		}

		/// <summary>
		/// Java-side calls to setRenderedListener pass through here into the C# virtual method.
		/// </summary>
		static void n_SetRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is marked with !, although the Rendered event's remove path calls
			// SetRenderedListener(null) from C#.
			var listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRenderedListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setRenderedListener. This is the single Java setter behind both direct
		/// calls and the Rendered event.
		/// </summary>
		static IntPtr id_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_;
		[Register ("setRenderedListener", "(Lcom/scichart/charting/visuals/ISciChartSurfaceRenderedListener;)V", "GetSetRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_Handler")]
		public virtual unsafe void SetRenderedListener (global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener listener)
		{
			if (id_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_ == IntPtr.Zero)
				id_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_ = JNIEnv.GetMethodID (class_ref, "setRenderedListener", "(Lcom/scichart/charting/visuals/ISciChartSurfaceRenderedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setRenderedListener_Lcom_scichart_charting_visuals_ISciChartSurfaceRenderedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRenderedListener", "(Lcom/scichart/charting/visuals/ISciChartSurfaceRenderedListener;)V"), __args);
		}

		/// <summary>
		/// Static, so it has no threshold dispatch and no C# callback. It resolves a static method
		/// ID and calls it on the class reference.
		/// </summary>
		static IntPtr id_setRuntimeLicenseKey_Ljava_lang_String_;
		/// <summary>
		/// Sets the SciChart runtime license key within the application
		/// </summary>
		/// <param name="key">The license key</param>
		/// <example>
		/// <code title="Activity boilerplate" description="Sets the runtime key" lang="CS">
		/// SciChartSurface.SetRuntimeLicenseKey("&lt;key goes here&gt;");
		/// </code>
		/// </example>
		[Register ("setRuntimeLicenseKey", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetRuntimeLicenseKey (string? key)
		{
			// GetStaticMethodID is required for a static Java method. An instance method ID would
			// not match it.
			if (id_setRuntimeLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setRuntimeLicenseKey_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKey", "(Ljava/lang/String;)V");
			// Creates a Java string as a local reference. A null key gives a zero handle, which is
			// passed as a null Java reference.
			IntPtr native_key = JNIEnv.NewString (key);
			// The try/finally makes sure the local string reference is deleted even if the Java
			// call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_key);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setRuntimeLicenseKey_Ljava_lang_String_, __args);
			} finally {
				// Frees the string's local reference right away, so repeated calls do not build up
				// entries in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		static IntPtr id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_I;
		/// <summary>
		/// Sets the SciChart runtime license key from a raw resource
		/// </summary>
		/// <param name="context">A valid Android Context</param>
		/// <param name="rawResource">The id of the raw resource which contains the runtime license key</param>
		[Register ("setRuntimeLicenseKeyFromResource", "(Landroid/content/Context;I)V", "")]
		public static unsafe void SetRuntimeLicenseKeyFromResource (global::Android.Content.Context? context, int rawResource)
		{
			if (id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_I == IntPtr.Zero)
				id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKeyFromResource", "(Landroid/content/Context;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (rawResource);
			// Only a Context and an int are passed, so no temporary Java object is created and no
			// cleanup is needed.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_I, __args);
		}

		/// <summary>
		/// Static overload that takes the raw resource by name, so it needs the same string
		/// handling as SetRuntimeLicenseKey.
		/// </summary>
		static IntPtr id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Sets the SciChart runtime license key from a raw resource
		/// </summary>
		/// <param name="context">A valid Android Context</param>
		/// <param name="rawResourceName">The name of the raw resource where the license is placed</param>
		[Register ("setRuntimeLicenseKeyFromResource", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SetRuntimeLicenseKeyFromResource (global::Android.Content.Context? context, string? rawResourceName)
		{
			if (id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setRuntimeLicenseKeyFromResource", "(Landroid/content/Context;Ljava/lang/String;)V");
			// The resource name becomes a local Java string. The finally block below deletes it
			// whether or not the call succeeds.
			IntPtr native_rawResourceName = JNIEnv.NewString (rawResourceName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_rawResourceName);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setRuntimeLicenseKeyFromResource_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_rawResourceName);
			}
		}

		/// <summary>
		/// Callback cache for zoomExtents, a method with no arguments and no result.
		/// </summary>
		static Delegate? cb_zoomExtents;
#pragma warning disable 0169
		static Delegate GetZoomExtentsHandler ()
		{
			if (cb_zoomExtents == null)
				cb_zoomExtents = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtents);
			return cb_zoomExtents;
		}

		static void n_ZoomExtents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ZoomExtents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the instant zoom. The animated variants above take a duration, and this
		/// one takes none.
		/// </summary>
		static IntPtr id_zoomExtents;
		/// <summary>
		/// Zooms the X and Y axes to the extents of the data
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Zoom both axis extents" lang="CS">
		///	surface.ZoomExtents();
		/// </code>
		/// </example>
		[Register ("zoomExtents", "()V", "GetZoomExtentsHandler")]
		public virtual unsafe void ZoomExtents ()
		{
			if (id_zoomExtents == IntPtr.Zero)
				id_zoomExtents = JNIEnv.GetMethodID (class_ref, "zoomExtents", "()V");
			// The same threshold dispatch as the other overridable methods, so a subclass override
			// can call base.ZoomExtents() safely without recursing into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomExtents);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtents", "()V"));
		}

		/// <summary>
		/// Callback cache for the X-only instant zoom.
		/// </summary>
		static Delegate? cb_zoomExtentsX;
#pragma warning disable 0169
		static Delegate GetZoomExtentsXHandler ()
		{
			if (cb_zoomExtentsX == null)
				cb_zoomExtentsX = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsX);
			return cb_zoomExtentsX;
		}

		static void n_ZoomExtentsX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ZoomExtentsX ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for zoomExtentsX.
		/// </summary>
		static IntPtr id_zoomExtentsX;
		/// <summary>
		/// Zooms the X axes to the extents of the data
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Zoom X axis extents" lang="CS">
		///	surface.ZoomExtentsX();
		/// </code>
		/// </example>
		[Register ("zoomExtentsX", "()V", "GetZoomExtentsXHandler")]
		public virtual unsafe void ZoomExtentsX ()
		{
			if (id_zoomExtentsX == IntPtr.Zero)
				id_zoomExtentsX = JNIEnv.GetMethodID (class_ref, "zoomExtentsX", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomExtentsX);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtentsX", "()V"));
		}

		/// <summary>
		/// Callback cache for the Y-only instant zoom.
		/// </summary>
		static Delegate? cb_zoomExtentsY;
#pragma warning disable 0169
		static Delegate GetZoomExtentsYHandler ()
		{
			if (cb_zoomExtentsY == null)
				cb_zoomExtentsY = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsY);
			return cb_zoomExtentsY;
		}

		static void n_ZoomExtentsY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChartSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ZoomExtentsY ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for zoomExtentsY, the last of the six zoom methods.
		/// </summary>
		static IntPtr id_zoomExtentsY;
		/// <summary>
		/// Zooms the Y axes to the extents of the data
		/// </summary>
		/// <example>
		/// <code title="C# Example" description="Zoom Y axis extents" lang="CS">
		///	surface.ZoomExtentsY();
		/// </code>
		/// </example>
		[Register ("zoomExtentsY", "()V", "GetZoomExtentsYHandler")]
		public virtual unsafe void ZoomExtentsY ()
		{
			if (id_zoomExtentsY == IntPtr.Zero)
				id_zoomExtentsY = JNIEnv.GetMethodID (class_ref, "zoomExtentsY", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_zoomExtentsY);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtentsY", "()V"));
		}

		/// <summary>
		/// Adapts C# event handlers to the Java listener API. All handlers share one implementor
		/// object, and that object is the listener passed to SetRenderedListener.
		/// </summary>
		public event EventHandler<global::SciChart.Charting.Visuals.SciChartSurfaceRenderedEventArgs>? Rendered {
			add {
				// If the weak reference holds no live implementor, one is created through
				// __CreateISciChartSurfaceRenderedListenerImplementor and passed to
				// SetRenderedListener. The new handler is then added to the implementor's Handler
				// event.
				global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener, global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListenerImplementor>(
						ref weak_implementor_SetRenderedListener,
						__CreateISciChartSurfaceRenderedListenerImplementor,
						SetRenderedListener,
						(__h) => __h.Handler += value);
			}
			// Removing the last handler detaches the listener: after the handler is taken off, the
			// __IsEmpty check decides whether SetRenderedListener(null) is called.
			remove {
				// The handler is removed from the implementor found through the weak reference. If
				// that implementor has already been collected, there is nothing to remove it from.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListener, global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListenerImplementor>(
						ref weak_implementor_SetRenderedListener,
						global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListenerImplementor.__IsEmpty,
						(__v) => SetRenderedListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Held weakly so the surface does not keep the implementor alive by itself. Add and remove
		/// read and update this same reference.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetRenderedListener;
		/// <summary>
		/// Factory passed to EventHelper. It builds an implementor bound to this surface, so
		/// rendered callbacks can report which surface fired.
		/// </summary>
		global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListenerImplementor __CreateISciChartSurfaceRenderedListenerImplementor ()
		{
			return new global::SciChart.Charting.Visuals.ISciChartSurfaceRenderedListenerImplementor (this);
		}

		/// <summary>
		/// Exposes a Java instance field, not a getter method, so it uses field IDs and
		/// GetObjectField and SetField instead of method calls.
		/// </summary>
		[Register ("invalidateElementListener")]
		protected SciChart.Core.Framework.SmartProperty.IPropertyChangeListener? InvalidateElementListener {
			get {
				// The field ID is resolved lazily and shared by the getter and the setter through
				// one static field.
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/SmartProperty$IPropertyChangeListener;");
				// The field read yields a local reference, which the wrapper takes over. A null
				// field comes back as null despite the ! on the call.
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty.IPropertyChangeListener> (JNIEnv.GetObjectField (Handle, invalidateElementListener_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			// Setter for the Java field. It converts the value to a temporary local reference,
			// stores it, and then frees the temporary.
			set {
				if (invalidateElementListener_jfieldId == IntPtr.Zero)
					invalidateElementListener_jfieldId = JNIEnv.GetFieldID (class_ref, "invalidateElementListener", "Lcom/scichart/core/framework/SmartProperty$IPropertyChangeListener;");
				// ToLocalJniHandle gives zero for a null value, which stores a null reference in
				// the Java field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, invalidateElementListener_jfieldId, local_value);
				} finally {
					// Deleting the temporary reference is correct because SetField has already
					// stored the object in the Java field. Only the local reference created above
					// is released.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Shared cached field ID for invalidateElementListener, used by both accessors above.
		/// </summary>
		static IntPtr invalidateElementListener_jfieldId;

		/// <summary>
		/// Explicit interface implementation that returns the class's own Height property, so IView
		/// callers see the same value as the view.
		/// </summary>
		int SciChart.Core.Framework.IView.Height {
			get {
				return Height;
			}
		}

		/// <summary>
		/// Explicit interface implementation that returns the class's own Width property.
		/// </summary>
		int SciChart.Core.Framework.IView.Width {
			get {
				return Width;
			}
		}

		/// <summary>
		/// Explicit interface implementation that gives IContextProvider callers the class's own
		/// Context property.
		/// </summary>
		global::Android.Content.Context SciChart.Core.Framework.IContextProvider.Context {
			get {
				return Context;
			}
		}

		/// <summary>
		/// Protected access to the Java field that holds the border SmartProperty. It uses the same
		/// field get/set pattern as InvalidateElementListener.
		/// </summary>
		[Register ("renderableSeriesAreaBorder")]
		protected SciChart.Core.Framework.SmartProperty RenderableSeriesAreaBorder {
			get {
				if (renderableSeriesAreaBorder_jfieldId == IntPtr.Zero)
					renderableSeriesAreaBorder_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeriesAreaBorder", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, renderableSeriesAreaBorder_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (renderableSeriesAreaBorder_jfieldId == IntPtr.Zero)
					renderableSeriesAreaBorder_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeriesAreaBorder", "Lcom/scichart/core/framework/SmartProperty;");
				// A temporary local reference is made for the new value, stored into the field,
				// and deleted in the finally block.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, renderableSeriesAreaBorder_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID for renderableSeriesAreaBorder.
		/// </summary>
		static IntPtr renderableSeriesAreaBorder_jfieldId;

		/// <summary>
		/// Protected access to the Java field that holds the fill SmartProperty. It is the
		/// counterpart of RenderableSeriesAreaBorder.
		/// </summary>
		[Register ("renderableSeriesAreaFill")]
		protected SciChart.Core.Framework.SmartProperty RenderableSeriesAreaFill {
			get {
				if (renderableSeriesAreaFill_jfieldId == IntPtr.Zero)
					renderableSeriesAreaFill_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeriesAreaFill", "Lcom/scichart/core/framework/SmartProperty;");
				return global::Java.Lang.Object.GetObject<SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, renderableSeriesAreaFill_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (renderableSeriesAreaFill_jfieldId == IntPtr.Zero)
					renderableSeriesAreaFill_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeriesAreaFill", "Lcom/scichart/core/framework/SmartProperty;");
				// The same temporary-reference handling as the border setter. Its own finally
				// block deletes the local reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, renderableSeriesAreaFill_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID for renderableSeriesAreaFill. It is filled on first access by either the
		/// getter or the setter.
		/// </summary>
		static IntPtr renderableSeriesAreaFill_jfieldId;
	}
}
