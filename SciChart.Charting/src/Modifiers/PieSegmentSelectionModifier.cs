/*
 * Wraps the Java class com.scichart.charting.modifiers.PieSegmentSelectionModifier through JNI, on
 * top of PieChartGestureModifierBase. It exposes a selected-segment style property and overridable
 * methods for deselecting, hit-point checks, selection at a point and styling a segment. Managed
 * calls resolve a cached Java method ID and invoke it on Handle. Java calls to overridden methods
 * arrive through static n_ callbacks that find the managed wrapper and dispatch virtually. All
 * class handles, method IDs and delegates are static, filled on first use and shared by all
 * instances. A Handle must exist before any member is used.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']"
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/PieSegmentSelectionModifier", DoNotGenerateAcw=true)]
	public class PieSegmentSelectionModifier : global::SciChart.Charting.Modifiers.PieChartGestureModifierBase {
		/// <summary>
		/// This class's own cached Java class reference, declared new so it does not share the slot
		/// of PieChartGestureModifierBase.
		/// </summary>
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				// Looked up only while java_class_handle is zero; after that the stored handle is
				// returned.
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/PieSegmentSelectionModifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// Points the nonvirtual branches of the wrapper methods at this Java class when the
		/// managed object is a subclass.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// When GetType() equals this type, the wrapper methods use plain virtual Java calls; any
		/// other type takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieSegmentSelectionModifier); }
		}

		/// <summary>
		/// Wraps an existing Java object. The ownership flag decides whether the passed reference
		/// is taken over.
		/// </summary>
		protected PieSegmentSelectionModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// No-argument constructor ID, resolved on the first construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/constructor[@name='PieSegmentSelectionModifier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PieSegmentSelectionModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The object is already bound to a Java instance, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type so that Java-side
				// dispatch reaches its overrides. It is therefore created from GetType() with the
				// ()V signature.
				if (GetType () != typeof (PieSegmentSelectionModifier)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor; returning here skips the exact-type creation path
					// below.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The new local reference is handed to this wrapper, which keeps its own reference
				// and releases the local one.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Getter method ID, resolved on first read of SelectedSegmentStyle.
		/// </summary>
		static IntPtr id_getSelectedSegmentStyle;
		/// <summary>
		/// Setter method ID, resolved on first write of SelectedSegmentStyle.
		/// </summary>
		static IntPtr id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_;
		/// <summary>
		/// The property is not virtual and its Register attributes name no connector, so managed
		/// code cannot override it. Both accessors therefore use plain virtual Java calls with no
		/// threshold test, and a Java-side override still takes effect.
		/// </summary>
		public unsafe global::SciChart.Charting.Visuals.RenderableSeries.IStyle SelectedSegmentStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='getSelectedSegmentStyle' and count(parameter)=0]"
			[Register ("getSelectedSegmentStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;", "")]
			get {
				// The getter's method ID is resolved on first read and reused afterwards.
				if (id_getSelectedSegmentStyle == IntPtr.Zero)
					id_getSelectedSegmentStyle = JNIEnv.GetMethodID (class_ref, "getSelectedSegmentStyle", "()Lcom/scichart/charting/visuals/renderableSeries/IStyle;");
				// CallObjectMethod returns a fresh local reference owned by this code, so
				// TransferLocalRef lets GetObject take it over and release it. The n_ callbacks,
				// by contrast, borrow their references.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IStyle> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedSegmentStyle), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='setSelectedSegmentStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IStyle']]"
			[Register ("setSelectedSegmentStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V", "")]
			set {
				// The setter's method ID is resolved on first write and reused afterwards.
				if (id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ == IntPtr.Zero)
					id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_ = JNIEnv.GetMethodID (class_ref, "setSelectedSegmentStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IStyle;)V");

				// A single stack slot carries the handle of the new style into the Java setter for
				// this call only.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSelectedSegmentStyle_Lcom_scichart_charting_visuals_renderableSeries_IStyle_, __args);
			}
		}

		/// <summary>
		/// Delegate for deselectAll, created once and kept reachable by the static field.
		/// </summary>
		static Delegate cb_deselectAll;
		/// <summary>
		/// Cached deselectAll method ID.
		/// </summary>
		static IntPtr id_deselectAll;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on DeselectAll. It uses Action&lt;IntPtr,
		/// IntPtr&gt; because the Java method takes no arguments and returns void.
		/// </summary>
		static Delegate GetDeselectAllHandler ()
		{
			if (cb_deselectAll == null)
				cb_deselectAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeselectAll);
			return cb_deselectAll;
		}

		/// <summary>
		/// Entry point from Java for deselectAll. It wraps the receiver without owning it and calls
		/// the virtual managed method.
		/// </summary>
		static void n_DeselectAll (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeselectAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='deselectAll' and count(parameter)=0]"
		[Register ("deselectAll", "()V", "GetDeselectAllHandler")]
		protected virtual void DeselectAll ()
		{
			// Resolved once against class_ref with the ()V signature.
			if (id_deselectAll == IntPtr.Zero)
				id_deselectAll = JNIEnv.GetMethodID (class_ref, "deselectAll", "()V");
			// Exact type: a virtual call. Managed subclass: a nonvirtual call on ThresholdClass,
			// so base.DeselectAll runs the Java implementation instead of looping back through the
			// override. No argument array is needed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_deselectAll);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deselectAll", "()V"));
		}

		/// <summary>
		/// Delegate for isHitPointValid, built on first request and kept alive here.
		/// </summary>
		static Delegate cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
		/// <summary>
		/// Cached isHitPointValid method ID.
		/// </summary>
		static IntPtr id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for isHitPointValid, returning one shared delegate.
		/// </summary>
		static Delegate GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_Handler ()
		{
			if (cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ == null)
				cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_);
			return cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
		}

		/// <summary>
		/// Entry point from Java. It borrows the receiver and the PieHitTestInfo references and
		/// returns the managed method's boolean to Java.
		/// </summary>
		static bool n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo hitTestInfo = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsHitPointValid (hitTestInfo);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='isHitPointValid' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.PieHitTestInfo']]"
		[Register ("isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z", "GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_Handler")]
		protected virtual unsafe bool IsHitPointValid (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo hitTestInfo)
		{
			// Resolved once against class_ref with the PieHitTestInfo signature.
			if (id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ == IntPtr.Zero)
				id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ = JNIEnv.GetMethodID (class_ref, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z");
			// One JNI argument slot holds the hit-test info handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (hitTestInfo);
			bool __ret;
			// A subclass goes through the nonvirtual call, so a managed override that calls
			// base.IsHitPointValid reaches the Java logic rather than itself. The Java boolean is
			// returned unchanged.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate for tryPerformSelection, created lazily and kept reachable.
		/// </summary>
		static Delegate cb_tryPerformSelection_Landroid_graphics_PointF_;
		/// <summary>
		/// Cached tryPerformSelection method ID.
		/// </summary>
		static IntPtr id_tryPerformSelection_Landroid_graphics_PointF_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for tryPerformSelection. It uses an Action because the Java method returns
		/// void and takes one object.
		/// </summary>
		static Delegate GetTryPerformSelection_Landroid_graphics_PointF_Handler ()
		{
			if (cb_tryPerformSelection_Landroid_graphics_PointF_ == null)
				cb_tryPerformSelection_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TryPerformSelection_Landroid_graphics_PointF_);
			return cb_tryPerformSelection_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Entry point from Java for tryPerformSelection.
		/// </summary>
		static void n_TryPerformSelection_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PointF is wrapped without taking over its JNI reference, which stays with the
			// Java caller.
			global::Android.Graphics.PointF point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, JniHandleOwnership.DoNotTransfer);
			__this.TryPerformSelection (point);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='tryPerformSelection' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
		[Register ("tryPerformSelection", "(Landroid/graphics/PointF;)V", "GetTryPerformSelection_Landroid_graphics_PointF_Handler")]
		protected virtual unsafe void TryPerformSelection (global::Android.Graphics.PointF point)
		{
			// Resolved once against class_ref with the PointF signature.
			if (id_tryPerformSelection_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_tryPerformSelection_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "tryPerformSelection", "(Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (point);
			// The same threshold choice as the other overridable methods: a virtual call for the
			// exact type and a nonvirtual call on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_tryPerformSelection_Landroid_graphics_PointF_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryPerformSelection", "(Landroid/graphics/PointF;)V"), __args);
		}

		/// <summary>
		/// Delegate for trySetStyle, created once and kept alive by the static field.
		/// </summary>
		static Delegate cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		/// <summary>
		/// Cached trySetStyle method ID.
		/// </summary>
		static IntPtr id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for trySetStyle, returning the shared delegate.
		/// </summary>
		static Delegate GetTrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler ()
		{
			if (cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == null)
				cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_);
			return cb_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		}

		/// <summary>
		/// Entry point from Java for trySetStyle. It borrows the segment reference and calls the
		/// virtual managed method.
		/// </summary>
		static void n_TrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segment)
		{
			global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieSegmentSelectionModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment segment = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment> (native_segment, JniHandleOwnership.DoNotTransfer);
			__this.TrySetStyle (segment);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieSegmentSelectionModifier']/method[@name='trySetStyle' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.IPieSegment']]"
		[Register ("trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)V", "GetTrySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler")]
		protected virtual unsafe void TrySetStyle (global::SciChart.Charting.Visuals.RenderableSeries.IPieSegment segment)
		{
			// Resolved once against class_ref with the IPieSegment signature.
			if (id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == IntPtr.Zero)
				id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNIEnv.GetMethodID (class_ref, "trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (segment);
			// A managed subclass gets the nonvirtual call, so base.TrySetStyle inside an override
			// runs the Java implementation without recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trySetStyle_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trySetStyle", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)V"), __args);
		}
	}
}
