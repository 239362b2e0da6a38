/*
 * Wraps a Java tooltip behaviour class so that C# code can drive it, and so that Java can call
 * back into C# overrides. Each C# member forwards to its Java method through a method ID that is
 * looked up once and cached in a static field. Each overridable member also has a static handler,
 * named in its Register attribute, that turns the raw JNI handles back into managed objects and
 * calls the C# member. The overridable members use ThresholdType and ThresholdClass to decide
 * between a normal virtual call and a non-virtual call that goes straight to the Java
 * implementation.
 */
using System;

using Android.Runtime;

using Java.Lang;

namespace SciChart.Charting.Modifiers.Behaviors
{
	[Register ("com/scichart/charting/modifiers/behaviors/TooltipBehaviorBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.modifiers.IChartModifier"})]
	public abstract class TooltipBehaviorBase : ModifierBehavior, Core.Common.IFunc1
	{
		// A C# const is copied into calling code when it compiles, so readers of this field always
		// get 6, whatever the Java field holds at run time.
		[Register ("CURSOR_XY_OFFSET")]
		public const float CursorXyOffset = 6f;

		// Starts at IntPtr.Zero. The first read of class_ref passes it by ref to FindClass, which
		// fills it, and later reads reuse the stored handle.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/behaviors/TooltipBehaviorBase", ref java_class_handle);
			}
		}

		// Used by the overridable members below: a call made through a type other than
		// ThresholdType comes from a C# subclass and needs the non-virtual path on this class.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (TooltipBehaviorBase); }
		}

		// Wraps a Java object that already exists; transfer states whether this wrapper takes over
		// the given JNI reference.
		protected TooltipBehaviorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_;

		// Builds a new Java object from the modifier's Class, passing the plain IntPtr.Zero base
		// constructor so that no handle is set before this body runs.
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe TooltipBehaviorBase (Java.Lang.Class modifierType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java peer is already bound to this instance, so
			// creating a second Java object would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (modifierType);
			// A C# subclass has its own Java peer type, so the instance is created from GetType()
			// with the constructor found by signature. Otherwise the cached constructor ID on this
			// class is used.
			if (GetType () != typeof (TooltipBehaviorBase)) {
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, which manages it from then on.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			// The constructor ID is resolved only on first use and then shared by all later
			// constructions.
			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		static IntPtr id_getObservableSeries;
		// Two cached method IDs back the one property, one for the getter and one for the setter,
		// each filled on first use.
		static IntPtr id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_;
		public unsafe SciChart.Core.Observable.ObservableCollection ObservableSeries {
			[Register ("getObservableSeries", "()Lcom/scichart/core/observable/ObservableCollection;", "")]
			get {
				if (id_getObservableSeries == IntPtr.Zero)
					id_getObservableSeries = JNIEnv.GetMethodID (class_ref, "getObservableSeries", "()Lcom/scichart/core/observable/ObservableCollection;");
				// TransferLocalRef lets GetObject take over the local reference returned by the
				// call, so it is not left open in the JNI frame.
				return GetObject<SciChart.Core.Observable.ObservableCollection> (JNIEnv.CallObjectMethod (Handle, id_getObservableSeries), JniHandleOwnership.TransferLocalRef);
			}
			
			[Register ("setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V", "")]
			set {
				if (id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ == IntPtr.Zero)
					id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_ = JNIEnv.GetMethodID (class_ref, "setObservableSeries", "(Lcom/scichart/core/observable/ObservableCollection;)V");
				// A one-slot JValue array on the stack holds the single argument, and it only
				// needs to live for the duration of CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setObservableSeries_Lcom_scichart_core_observable_ObservableCollection_, __args);
			}
		}
		
		static IntPtr id_getSourceMode;
		static IntPtr id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_;
		public unsafe SourceMode SourceMode {
			[Register ("getSourceMode", "()Lcom/scichart/charting/modifiers/SourceMode;", "")]
			get {
				if (id_getSourceMode == IntPtr.Zero)
					id_getSourceMode = JNIEnv.GetMethodID (class_ref, "getSourceMode", "()Lcom/scichart/charting/modifiers/SourceMode;");
				// SourceMode is read back as a Java object, not a primitive, so it is wrapped
				// through GetObject like ObservableSeries.
				return GetObject<SourceMode> (JNIEnv.CallObjectMethod (Handle, id_getSourceMode), JniHandleOwnership.TransferLocalRef);
			}
			
			[Register ("setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V", "")]
			set {
				if (id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ == IntPtr.Zero)
					id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_ = JNIEnv.GetMethodID (class_ref, "setSourceMode", "(Lcom/scichart/charting/modifiers/SourceMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSourceMode_Lcom_scichart_charting_modifiers_SourceMode_, __args);
			}
		}
		
		static IntPtr id_getUseInterpolation;
		static IntPtr id_setUseInterpolation_Z;
		// A primitive boolean crosses JNI directly: CallBooleanMethod returns a bool, and the
		// setter packs value into a JValue with no object wrapping.
		public unsafe bool UseInterpolation {
			[Register ("getUseInterpolation", "()Z", "")]
			get {
				if (id_getUseInterpolation == IntPtr.Zero)
					id_getUseInterpolation = JNIEnv.GetMethodID (class_ref, "getUseInterpolation", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getUseInterpolation);
			}
			
			[Register ("setUseInterpolation", "(Z)V", "")]
			set {
				if (id_setUseInterpolation_Z == IntPtr.Zero)
					id_setUseInterpolation_Z = JNIEnv.GetMethodID (class_ref, "setUseInterpolation", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setUseInterpolation_Z, __args);
			}
		}

		// Cached delegate for the Java-to-C# callback of Func(IRenderableSeries). The handler
		// method named in the Register attribute below creates it once and then returns the same
		// instance.
		static Delegate cb_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
#pragma warning disable 0169
		static Delegate GetFunc_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler ()
		{
			if (cb_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == null)
				cb_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_);
			return cb_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		}

		// Entry point when Java calls func on an object backed by C#. DoNotTransfer leaves
		// ownership of both incoming references with Java. Calling the virtual Func runs any C#
		// override, and its result becomes a new local handle for Java to receive.
		static IntPtr n_Func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_renderableSeries)
		{
			var __this = GetObject<TooltipBehaviorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var renderableSeries = GetObject<SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (native_renderableSeries, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Func (renderableSeries));
		}
#pragma warning restore 0169

		static IntPtr id_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		[Register ("func", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;"
		, "GetFunc_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler")]
		public virtual unsafe SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip Func (SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries renderableSeries)
		{
			// The ID used for the virtual call is cached; the one for the non-virtual branch is
			// looked up again on each call.
			if (id_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
				id_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "func", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderableSeries);
			SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip __retval;
			// When the instance is exactly ThresholdType, a virtual JNI call reaches the Java
			// implementation. For a C# subclass, a virtual call would dispatch back to the
			// subclass override through the handler above, so a base.Func call would recurse. The
			// non-virtual call on ThresholdClass runs the Java method of this class directly.
			if (GetType () == ThresholdType)
				__retval = GetObject<SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallObjectMethod  (Handle, id_func_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__retval = GetObject<SciChart.Charting.Visuals.RenderableSeries.Tooltips.ISeriesTooltip> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "func", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Lcom/scichart/charting/visuals/renderableSeries/tooltips/ISeriesTooltip;"), __args), JniHandleOwnership.TransferLocalRef);
			return __retval;
		}

		// Cached callback delegate for IsHitPointValid, handed to the runtime through the handler
		// getter named in its Register attribute.
		static Delegate cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
#pragma warning disable 0169
		static Delegate GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler ()
		{
			if (cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == null)
				cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_);
			return cb_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		}

		// Java reaches a C# IsHitPointValid override through this handler; the bool result returns
		// to Java as is.
		static bool n_IsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo)
		{
			var __this = GetObject<TooltipBehaviorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var hitTestInfo = GetObject<SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			return __this.IsHitPointValid (hitTestInfo);
		}
#pragma warning restore 0169

		static IntPtr id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_;
		[Register ("isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z", "GetIsHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Handler")]
		protected virtual unsafe bool IsHitPointValid (SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo)
		{
			if (id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ == IntPtr.Zero)
				id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ = JNIEnv.GetMethodID (class_ref, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (hitTestInfo);
			bool __retval;
			if (GetType () == ThresholdType)
				__retval = JNIEnv.CallBooleanMethod  (Handle, id_isHitPointValid_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_, __args);
			else
				__retval = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHitPointValid", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;)Z"), __args);
			return __retval;
		}

		static Delegate cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
#pragma warning disable 0169
		static Delegate GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler ()
		{
			if (cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == null)
				cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_);
			return cb_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		}

		// Java reaches a C# IsSeriesValid override through this handler, with the series reference
		// still owned by Java.
		static bool n_IsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ (IntPtr jnienv, IntPtr native__this, IntPtr native_series)
		{
			var __this = GetObject<TooltipBehaviorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var series = GetObject<SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (native_series, JniHandleOwnership.DoNotTransfer);
			return __this.IsSeriesValid (series);
		}
#pragma warning restore 0169

		static IntPtr id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		[Register ("isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z", "GetIsSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Handler")]
		protected virtual unsafe bool IsSeriesValid (SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries series)
		{
			if (id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
				id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (series);
			bool __retval;
			if (GetType () == ThresholdType)
				__retval = JNIEnv.CallBooleanMethod  (Handle, id_isSeriesValid_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args);
			else
				__retval = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSeriesValid", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)Z"), __args);
			return __retval;
		}

		// Cached delegate that lets Java call a C# implementation of the abstract
		// OnObservableSeriesDrasticallyChanged.
		static Delegate cb_onObservableSeriesDrasticallyChanged;
#pragma warning disable 0169
		static Delegate GetOnObservableSeriesDrasticallyChangedHandler ()
		{
			if (cb_onObservableSeriesDrasticallyChanged == null)
				cb_onObservableSeriesDrasticallyChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnObservableSeriesDrasticallyChanged);
			return cb_onObservableSeriesDrasticallyChanged;
		}

		static void n_OnObservableSeriesDrasticallyChanged (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<TooltipBehaviorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObservableSeriesDrasticallyChanged ();
		}
#pragma warning restore 0169
		
		[Register ("onObservableSeriesDrasticallyChanged", "()V", "GetOnObservableSeriesDrasticallyChangedHandler")]
		protected abstract void OnObservableSeriesDrasticallyChanged ();

		static Delegate cb_func_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetFunc_Ljava_lang_Object_Handler ()
		{
			if (cb_func_Ljava_lang_Object_ == null)
				cb_func_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Func_Ljava_lang_Object_);
			return cb_func_Ljava_lang_Object_;
		}

		// Callback for the untyped func(Object) from IFunc1: the argument arrives as a plain
		// Java.Lang.Object and is passed to the abstract overload.
		static IntPtr n_Func_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg)
		{
			var __this = GetObject<TooltipBehaviorBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var arg = GetObject<Java.Lang.Object> (native_arg, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Func (arg));
		}
#pragma warning restore 0169
		
		[Register ("func", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFunc_Ljava_lang_Object_Handler")]
		public abstract Java.Lang.Object Func (Java.Lang.Object arg);
	}
}
