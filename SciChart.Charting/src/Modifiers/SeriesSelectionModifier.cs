/*
 * Wraps the Java class com/scichart/charting/modifiers/SeriesSelectionModifier so managed code can
 * drive it through JNI. Each member resolves a JNI class, method or field handle once, caches it
 * in a static field, and forwards the call to the Java object behind Handle. The five protected
 * virtual methods work in both directions. Managed callers reach Java through them, and Java calls
 * back through the static n_ methods, which find the managed peer and call the virtual, so a
 * managed override runs when Java dispatches. Handle must be bound by one of the constructors
 * before any other member is used.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;

namespace SciChart.Charting.Modifiers
{
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/SeriesSelectionModifier", DoNotGenerateAcw=true)]
	public class SeriesSelectionModifier : global::SciChart.Charting.Modifiers.GestureModifierBase {
		/// <summary>
		/// JNI class reference that FindClass fills in on the first read of class_ref and reuses
		/// afterwards; zero means it is not resolved yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/SeriesSelectionModifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this wrapper's own Java implementation
		/// lives; each virtual method compares the runtime type with ThresholdType to choose
		/// between virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesSelectionModifier); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes ownership of the reference or leaves it with the caller.
		/// </summary>
		protected SeriesSelectionModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe SeriesSelectionModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a subclass constructor or the runtime has already bound a
			// Java object, and creating another here would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the subclass's own type,
				// so its Java peer routes calls to the managed overrides; creating this class's
				// Java type instead would bypass them.
				if (GetType () != typeof (SeriesSelectionModifier)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused for every later instance of this
				// exact type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getSelectedSeriesStyle;
		static IntPtr id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_;
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.IStyle SelectedSeriesStyle {
			[Register ("getSelectedSeriesStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;", "")]
			get {
				if (id_getSelectedSeriesStyle == IntPtr.Zero)
					id_getSelectedSeriesStyle = JNIEnv.GetMethodID (class_ref, "getSelectedSeriesStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;");
				// TransferLocalRef hands the returned local reference to the managed wrapper, so
				// repeated reads do not leave local references for the caller to free.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IStyle> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedSeriesStyle), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectedSeriesStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V", "")]
			set {
				if (id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ == IntPtr.Zero)
					id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ = JNIEnv.GetMethodID (class_ref, "setSelectedSeriesStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V");
				// The single argument goes into a stack-allocated JValue array that lives only
				// until this setter returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSelectedSeriesStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java-to-managed calls of deselectAll. GetDeselectAllHandler, named
		/// in the Register attribute below, creates it on first request so that the runtime can
		/// bind the Java method to n_DeselectAll.
		/// </summary>
		static Delegate cb_deselectAll;
#pragma warning restore 0169
		static Delegate GetDeselectAllHandler ()
		{
			if (cb_deselectAll == null)
				cb_deselectAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeselectAll);
			return cb_deselectAll;
		}

		static void n_DeselectAll (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this-pointer is borrowed from the calling Java frame, so the peer is looked
			// up with DoNotTransfer and takes no ownership. The call then goes through the
			// virtual, so a managed override of DeselectAll runs.
			SeriesSelectionModifier __this = global::Java.Lang.Object.GetObject<SeriesSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeselectAll ();
		}

		static IntPtr id_deselectAll;
		/// <summary>
		/// Calls deselectAll on this object's Java side and returns nothing; the method ID for the
		/// virtual path is cached in id_deselectAll.
		/// </summary>
		[Register ("deselectAll", "()V", "GetDeselectAllHandler")]
		protected virtual unsafe void DeselectAll ()
		{
			if (id_deselectAll == IntPtr.Zero)
				id_deselectAll = JNIEnv.GetMethodID (class_ref, "deselectAll", "()V");
			try {

				// Example: a managed subclass overrides DeselectAll and calls base.DeselectAll.
				// GetType differs from ThresholdType, so the call goes nonvirtually to this
				// class's Java deselectAll. A virtual call would land on the subclass's Java
				// override, come back through n_DeselectAll into the managed override, and
				// recurse. The nonvirtual method ID is looked up on every such call and is not
				// cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deselectAll);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deselectAll", "()V"));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
#pragma warning restore 0169
		static Delegate GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler ()
		{
			if (cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == null)
				cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_);
			return cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		}

		static bool n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			SeriesSelectionModifier __this = global::Java.Lang.Object.GetObject<SeriesSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The HitTestInfo reference is also borrowed from the Java caller and wrapped with
			// DoNotTransfer.
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			// The bool from IsHitPointValid, which may be a managed override, becomes the return
			// value of the Java call.
			bool __ret = __this.IsHitPointValid (hitTestInfo);
			return __ret;
		}

		static IntPtr id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		/// <summary>
		/// Passes hitTestInfo to Java isHitPointValid and returns its boolean result unchanged.
		/// </summary>
		[Register ("isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z", "GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler")]
		protected virtual unsafe bool IsHitPointValid (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo)
		{
			if (id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == IntPtr.Zero)
				id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNIEnv.GetMethodID (class_ref, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (hitTestInfo);

				// The split is the same as in DeselectAll: only a direct instance of this class
				// uses the cached virtual ID, and a subclass is pinned to this class's Java
				// implementation.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
#pragma warning restore 0169
		static Delegate GetPerformSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler ()
		{
			if (cb_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == null)
				cb_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PerformSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_);
			return cb_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		}

		static void n_PerformSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
		{
			SeriesSelectionModifier __this = global::Java.Lang.Object.GetObject<SeriesSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The series argument is wrapped through the IRenderableSeries interface without
			// taking ownership and handed to the PerformSelection virtual.
			global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries renderableSeries = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (native_renderableSeries, JniHandleOwnership.DoNotTransfer);
			__this.PerformSelection (renderableSeries);
		}

		static IntPtr id_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		/// <summary>
		/// Forwards renderableSeries as the single JValue argument to Java performSelection;
		/// nothing is returned.
		/// </summary>
		[Register ("performSelection", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V", "GetPerformSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler")]
		protected virtual unsafe void PerformSelection (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries renderableSeries)
		{
			if (id_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
				id_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "performSelection", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (renderableSeries);

				// A subclass calling base.PerformSelection takes the nonvirtual branch, for the
				// same recursion reason as in DeselectAll.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_performSelection_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performSelection", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_tryPerformSelection_Landroid_graphics_PointF_;
#pragma warning restore 0169
		static Delegate GetTryPerformSelection_Landroid_graphics_PointF_Handler ()
		{
			if (cb_tryPerformSelection_Landroid_graphics_PointF_ == null)
				cb_tryPerformSelection_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TryPerformSelection_Landroid_graphics_PointF_);
			return cb_tryPerformSelection_Landroid_graphics_PointF_;
		}

		static void n_TryPerformSelection_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			SeriesSelectionModifier __this = global::Java.Lang.Object.GetObject<SeriesSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed PointF reference is wrapped and passed on, so a managed override of
			// TryPerformSelection sees the point object that Java supplied.
			global::Android.Graphics.PointF point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, JniHandleOwnership.DoNotTransfer);
			__this.TryPerformSelection (point);
		}

		static IntPtr id_tryPerformSelection_Landroid_graphics_PointF_;
		/// <summary>
		/// Forwards point to Java tryPerformSelection through a one-element argument array; there
		/// is no result, so the caller learns nothing from the return value.
		/// </summary>
		[Register ("tryPerformSelection", "(Landroid/graphics/PointF;)V", "GetTryPerformSelection_Landroid_graphics_PointF_Handler")]
		protected virtual unsafe void TryPerformSelection (global::Android.Graphics.PointF point)
		{
			if (id_tryPerformSelection_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_tryPerformSelection_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "tryPerformSelection", "(Landroid/graphics/PointF;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (point);

				// The same dispatch rule applies: the cached ID serves direct instances, and
				// subclasses reach this class's Java implementation nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_tryPerformSelection_Landroid_graphics_PointF_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryPerformSelection", "(Landroid/graphics/PointF;)V"), __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
#pragma warning restore 0169
		static Delegate GetTrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler ()
		{
			if (cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == null)
				cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_);
			return cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		}

		static void n_TrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
		{
			SeriesSelectionModifier __this = global::Java.Lang.Object.GetObject<SeriesSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The series reference is wrapped without taking ownership before the TrySetStyle
			// virtual runs.
			global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries renderableSeries = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (native_renderableSeries, JniHandleOwnership.DoNotTransfer);
			__this.TrySetStyle (renderableSeries);
		}

		static IntPtr id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		/// <summary>
		/// Forwards renderableSeries to Java trySetStyle. Like the other four virtuals, it can be
		/// overridden in managed code and is reached from Java through its registered handler.
		/// </summary>
		[Register ("trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V", "GetTrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler")]
		protected virtual unsafe void TrySetStyle (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries renderableSeries)
		{
			if (id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
				id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (renderableSeries);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V"), __args);
			} finally {
			}
		}
	}
}
