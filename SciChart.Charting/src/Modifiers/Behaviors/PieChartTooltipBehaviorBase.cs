/*
 * Wraps the abstract Java base for pie-chart tooltip behaviors and exposes these over JNI: its
 * series collection, its source mode, the tooltip factory func, and the hit-point and series
 * checks. Each managed method resolves a cached Java method ID and calls through JNIEnv. Static n_
 * callbacks let Java invoke managed overrides; handler getters build their delegates once.
 * PieChartTooltipBehaviorBaseInvoker gives bodies to the two abstract members by calling straight
 * into Java, so a Java object of this type can be wrapped without a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Modifiers;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.RenderableSeries.Tooltips;
using SciChart.Core.Common;
using SciChart.Core.Observable;
using Java.Lang;
using ObservableCollection = SciChart.Core.Observable.ObservableCollection;

namespace SciChart.Charting.Modifiers.Behaviors
{
	[Register("com/scichart/charting/modifiers/behaviors/PieChartTooltipBehaviorBase", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new[] { "T extends com.scichart.charting.modifiers.IPieChartModifier" })]
	public abstract class PieChartTooltipBehaviorBase : ModifierBehavior, IJavaObject, IDisposable, IFunc1
	{
		// Registered against the Java constant CURSOR_XY_OFFSET. Because it is a C# const, the
		// value 6.0 is copied into callers at compile time, and it will not follow a change made
		// only on the Java side.
		[Register("CURSOR_XY_OFFSET")]
		protected const float CursorXyOffset = (float)6.0;

		// Hidden with new, so this class keeps its own class reference apart from
		// ModifierBehavior's. class_ref fills it on first read, and the invoker inherits it.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/PieChartTooltipBehaviorBase", ref java_class_handle);
			}
		}

		// The dispatch pair for this class. An instance whose runtime type differs from
		// ThresholdType gets non-virtual calls against this Java class.
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		protected override Type ThresholdType { get { return typeof(PieChartTooltipBehaviorBase); } }

		// Wraps an existing Java object, for example when the invoker is created for an object
		// made on the Java side.
		protected PieChartTooltipBehaviorBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_;
		// The class is abstract, so GetType() here is a subclass. StartCreateInstance then builds
		// the Java type registered for that subclass, using the (Class) constructor signature with
		// the modifier type as its only argument.
		[Register(".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe PieChartTooltipBehaviorBase(Java.Lang.Class modifierType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue[1];
			__args [0] = new JValue(modifierType);
			if (GetType() != typeof(PieChartTooltipBehaviorBase)) {
				SetHandle(
						JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle(
					JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		// Accessor method IDs, each looked up on first access and then shared by all instances.
		static IntPtr id_getObservableSeries;
		static IntPtr id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_;
		public unsafe ObservableCollection ObservableSeries
		{
			// Each read makes a new Java call. TransferLocalRef lets the wrapper take the returned
			// local reference and release it.
			[Register("getObservableSeries", "()Lcom/scichart/core/observable/ObservableCollection;", "")]
			get {
				if (id_getObservableSeries == IntPtr.Zero)
					id_getObservableSeries = JNIEnv.GetMethodID (class_ref, "getObservableSeries", "()Lcom/scichart/core/observable/ObservableCollection;");
				return Java.Lang.Object.GetObject<ObservableCollection>(JNIEnv.CallObjectMethod (Handle, id_getObservableSeries), JniHandleOwnership.TransferLocalRef);
			}
			// Nothing is kept on the managed side; the value lives only in the Java object, so a
			// later get reflects whatever Java holds.
			[Register("setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V", "")]
			set {
				if (id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
					id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID (class_ref, "setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V");
				JValue* __args = stackalloc JValue[1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_, __args);
			}
		}

		static IntPtr id_getSourceMode;
		static IntPtr id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_;
		// Same pattern as ObservableSeries. The getter wraps the object that getSourceMode returns
		// and takes over its local reference; the setter forwards the value to setSourceMode.
		public unsafe SourceMode SourceMode {
			[Register("getSourceMode", "()Lcom/scichart/charting/modifiers/SourceMode;", "")]
			get {
				if (id_getSourceMode == IntPtr.Zero)
					id_getSourceMode = JNIEnv.GetMethodID (class_ref, "getSourceMode", "()Lcom/scichart/charting/modifiers/SourceMode;");
				return Java.Lang.Object.GetObject<SourceMode>(JNIEnv.CallObjectMethod (Handle, id_getSourceMode), JniHandleOwnership.TransferLocalRef);
			}
			[Register("setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V", "")]
			set {
				if (id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ == IntPtr.Zero)
					id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ = JNIEnv.GetMethodID (class_ref, "setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V");
				JValue* __args = stackalloc JValue[1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_, __args);
			}
		}

		static Delegate cb_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
#pragma warning disable 0169
		// Named in the Register attribute of the typed Func, so Java binds its func callback
		// through this getter. The delegate is created once and reused.
		static Delegate GetFunc_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler()
		{
			if (cb_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == null)
				cb_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_);
			return cb_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
		}

		// Java calls this for the pie-series overload of func. It wraps the series without taking
		// over its reference, runs the managed Func, and returns the result as a new local
		// reference from ToLocalJniHandle.
		static IntPtr n_Func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_(IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
		{
			var __this = Java.Lang.Object.GetObject<PieChartTooltipBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var renderableSeries = Java.Lang.Object.GetObject<IPieRenderableSeries>(native_renderableSeries, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.Func(renderableSeries));
		}
#pragma warning restore 0169

		static IntPtr id_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
		// Typed pie-series overload of func, returning a tooltip. It sits beside the untyped
		// func(Object) from IFunc1. Both share the Java name and differ only by signature, which
		// is why every lookup uses the full descriptor.
		[Register("func", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/IPieSeriesTooltip;", "GetFunc_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler")]
		public virtual unsafe global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.IPieSeriesTooltip Func(global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries renderableSeries)
		{
			if (id_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == IntPtr.Zero)
				id_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNIEnv.GetMethodID(class_ref, "func", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/IPieSeriesTooltip;");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(renderableSeries);
			global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.IPieSeriesTooltip __ret;
			// For a managed subclass, the call goes non-virtually to this class's Java func. An
			// override that calls base.Func therefore does not come back through the n_ callback
			// into itself.
			if (GetType() == ThresholdType)
				__ret = Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.IPieSeriesTooltip>(JNIEnv.CallObjectMethod(Handle, id_func_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.Tooltips.IPieSeriesTooltip>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "func", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/IPieSeriesTooltip;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
#pragma warning disable 0169
		static Delegate GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_Handler()
		{
			if (cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ == null)
				cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_);
			return cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
		}

		// Java calls this for isHitPointValid on a managed subclass. It wraps the hit-test info
		// and returns the managed override's answer directly as a JNI boolean.
		static bool n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			var __this = Java.Lang.Object.GetObject<PieChartTooltipBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var hitTestInfo = Java.Lang.Object.GetObject<PieHitTestInfo>(native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			return __this.IsHitPointValid(hitTestInfo);
		}
#pragma warning restore 0169

		static IntPtr id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_;
		[Register("isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z", "GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_Handler")]
		protected virtual unsafe bool IsHitPointValid(global::SciChart.Charting.Visuals.RenderableSeries.HitTest.PieHitTestInfo hitTestInfo)
		{
			if (id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ == IntPtr.Zero)
				id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_ = JNIEnv.GetMethodID(class_ref, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(hitTestInfo);
			bool __ret;
			// A boolean crosses JNI as a plain value, so unlike Func there is no wrapper and no
			// reference to release.
			if (GetType() == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod(Handle, id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_PieHitTestInfo_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/PieHitTestInfo;)Z"), __args);
			return __ret;
		}

		static Delegate cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
#pragma warning disable 0169
		static Delegate GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler()
		{
			if (cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == null)
				cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_);
			return cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
		}

		// Callback for isSeriesValid. The series is wrapped as the IPieRenderableSeries interface,
		// so an override sees the same type the managed IsSeriesValid takes.
		static bool n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_(IntPtr jnienv, IntPtr native__this, IntPtr native_series)
		{
			var __this = Java.Lang.Object.GetObject<PieChartTooltipBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var series = Java.Lang.Object.GetObject<IPieRenderableSeries>(native_series, JniHandleOwnership.DoNotTransfer);
			return __this.IsSeriesValid(series);
		}
#pragma warning restore 0169

		static IntPtr id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_;
		[Register("isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z", "GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_Handler")]
		protected virtual unsafe bool IsSeriesValid(global::SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries series)
		{
			if (id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ == IntPtr.Zero)
				id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_ = JNIEnv.GetMethodID(class_ref, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(series);
			bool __ret;
			// Same split as IsHitPointValid: a virtual call for this exact type, and a non-virtual
			// call to this class's Java body for managed subclasses.
			if (GetType() == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod(Handle, id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IPieRenderableSeries_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;)Z"), __args);
			return __ret;
		}

		static Delegate cb_onObservableSeriesDrasticallyChanged;
#pragma warning disable 0169
		static Delegate GetOnObservableSeriesDrasticallyChangedHandler()
		{
			if (cb_onObservableSeriesDrasticallyChanged == null)
				cb_onObservableSeriesDrasticallyChanged = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnObservableSeriesDrasticallyChanged);
			return cb_onObservableSeriesDrasticallyChanged;
		}

		// Has no managed body. A subclass or the invoker supplies it, and Java reaches that
		// implementation through n_OnObservableSeriesDrasticallyChanged, which passes only the
		// receiver.
		[Register("onObservableSeriesDrasticallyChanged", "()V", "GetOnObservableSeriesDrasticallyChangedHandler")]
		protected abstract void OnObservableSeriesDrasticallyChanged();

		static void n_OnObservableSeriesDrasticallyChanged(IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<PieChartTooltipBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObservableSeriesDrasticallyChanged();
		}
#pragma warning restore 0169

		static Delegate cb_func_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetFunc_Ljava_lang_Object_Handler()
		{
			if (cb_func_Ljava_lang_Object_ == null)
				cb_func_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Func_Ljava_lang_Object_);
			return cb_func_Ljava_lang_Object_;
		}

		// The untyped func required by IFunc1. Its callback wraps the argument as a plain
		// Java.Lang.Object, so an override receives it without any pie-series conversion.
		[Register("func", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFunc_Ljava_lang_Object_Handler")]
		public abstract Java.Lang.Object Func(Java.Lang.Object arg);

		// Turns the managed result into a new local reference for Java. The wrapper keeps its own
		// handle.
		static IntPtr n_Func_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_arg)
		{
			var __this = Java.Lang.Object.GetObject<PieChartTooltipBehaviorBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var arg = Java.Lang.Object.GetObject<Java.Lang.Object>(native_arg, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.Func(arg));
		}
#pragma warning restore 0169
	}

	/// <summary>
	/// Registered under the same Java class as the abstract base, so an object of that Java class
	/// can get a concrete managed wrapper. It adds bodies only for the two abstract members.
	/// </summary>
	[Register("com/scichart/charting/modifiers/behaviors/PieChartTooltipBehaviorBase", DoNotGenerateAcw = true)]
	internal class PieChartTooltipBehaviorBaseInvoker : PieChartTooltipBehaviorBase
	{
		public PieChartTooltipBehaviorBaseInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		/// <summary>
		/// Makes GetType() equal ThresholdType for invoker instances. Inherited methods such as
		/// IsSeriesValid then take the virtual branch and reach the Java object's own overrides,
		/// not this class's base body.
		/// </summary>
		protected override Type ThresholdType { get { return typeof(PieChartTooltipBehaviorBaseInvoker); } }

		/// <summary>
		/// A cache separate from the base class's IDs. It is looked up on the inherited class_ref,
		/// and the virtual call still resolves to the Java object's actual class.
		/// </summary>
		static IntPtr id_onObservableSeriesDrasticallyChanged;
		[Register("onObservableSeriesDrasticallyChanged", "()V", "GetOnObservableSeriesDrasticallyChangedHandler")]
		protected override void OnObservableSeriesDrasticallyChanged()
		{
			if (id_onObservableSeriesDrasticallyChanged == IntPtr.Zero)
				id_onObservableSeriesDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onObservableSeriesDrasticallyChanged", "()V");
			// No threshold check here, so the call always goes through Java virtual dispatch.
			JNIEnv.CallVoidMethod(Handle, id_onObservableSeriesDrasticallyChanged);
		}

		static IntPtr id_func_Ljava_lang_Object_;
		[Register("func", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFunc_Ljava_lang_Object_Handler")]
		public override unsafe global::Java.Lang.Object Func(global::Java.Lang.Object arg)
		{
			// Looked up with the untyped (Object)Object descriptor, so this binds the IFunc1 func
			// and not the pie-series overload of the same name.
			if (id_func_Ljava_lang_Object_ == IntPtr.Zero)
				id_func_Ljava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "func", "(Ljava/lang/Object;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue[1];
			__args[0] = new JValue(arg);
			// The wrapper takes over the returned local reference through TransferLocalRef.
			return Java.Lang.Object.GetObject<global::Java.Lang.Object>(JNIEnv.CallObjectMethod(Handle, id_func_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
