/*
 * Binds an abstract Java tick provider so that .NET code can both call it and subclass it. The
 * Java steps shouldUpdateTicks, updateInternal, isFirstMajorTickEven, updateCullingPriorities and
 * updateTicks are registered with n_ callbacks, so when the Java object runs them a managed
 * override can take over. The managed virtual methods in turn call the Java implementations,
 * non-virtually for subclasses, so the Java logic runs instead of looping back. Update is sealed
 * and always goes to Java, and Ticks reads the result as an AxisTicks wrapper. Subclasses must
 * supply UpdateTicks; TickProviderInvoker supplies it by calling Java.
 */
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Core.Model;
using System;

namespace SciChart.Charting.Numerics.TickProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']"
	[global::Android.Runtime.Register("com/scichart/charting/numerics/tickProviders/TickProvider", DoNotGenerateAcw = true)]
	public unsafe abstract class TickProvider : global::SciChart.Charting.Numerics.AxisProviderBase, global::SciChart.Charting.Numerics.TickProviders.ITickProvider, global::SciChart.Charting.Numerics.IAxisProviderBase, global::SciChart.Core.Framework.IAttachable
	{
		/// <summary>
		/// Filled the first time class_ref is read and shared by every instance.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Method id of the Java no-argument constructor, used only when this exact class is
		/// constructed directly.
		/// </summary>
		private static IntPtr id_ctor;

		private static IntPtr id_getTicks;

		/// <summary>
		/// Each cb_ field caches the delegate built by its Get…Handler method, so only one delegate
		/// per callback is ever created and it stays reachable.
		/// </summary>
		private static Delegate? cb_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_;

		/// <summary>
		/// Each id_ field is a lazily resolved Java method id against class_ref; zero means not yet
		/// looked up.
		/// </summary>
		private static IntPtr id_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_;

		private static Delegate? cb_shouldUpdateTicks;

		private static IntPtr id_shouldUpdateTicks;

		/// <summary>
		/// Update has no cb_ field because it registers no connector, so Java cannot call back into
		/// a managed Update.
		/// </summary>
		private static IntPtr id_update;

		private static Delegate? cb_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_;

		private static IntPtr id_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_;

		private static Delegate? cb_updateInternal;

		private static IntPtr id_updateInternal;

		/// <summary>
		/// No matching id is kept here because UpdateTicks has no body in this class;
		/// TickProviderInvoker keeps its own id.
		/// </summary>
		private static Delegate? cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;

		/// <java-name>
		/// updateTicks
		/// </java-name>
		[global::Android.Runtime.Register("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected abstract void UpdateTicks(DoubleValues? minorTicks, DoubleValues? majorTicks);

		internal static new IntPtr class_ref
		{
			get
			{
				// The ref argument lets the lookup store its result in java_class_handle, so later
				// reads skip the search.
				return JNIEnv.FindClass("com/scichart/charting/numerics/tickProviders/TickProvider", ref java_class_handle);
			}
		}

    /// <summary>
    /// Reads the tick results from the Java object; the getter registers no connector, so
    /// subclasses cannot intercept it.
    /// </summary>
    public AxisTicks Ticks {
			[Register("getTicks", "()Lcom/scichart/charting/numerics/tickProviders/AxisTicks;", "")]
			get {
				if (id_getTicks == IntPtr.Zero)
					id_getTicks = JNIEnv.GetMethodID (class_ref, "getTicks", "()Lcom/scichart/charting/numerics/tickProviders/AxisTicks;");
				// The local reference returned by CallObjectMethod is handed to the AxisTicks
				// wrapper through TransferLocalRef.
				return Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.AxisTicks> (JNIEnv.CallObjectMethod (Handle, id_getTicks), JniHandleOwnership.TransferLocalRef);
			}
    }

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			// Compared against GetType() in each virtual method to tell a direct instance from a
			// managed subclass.
			get { return typeof (TickProvider); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer tells the peer whether it owns the
		/// reference.
		/// </summary>
		protected TickProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/constructor[@name='TickProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TickProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer wraps an existing Java object, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java type, so it is created from GetType(). This
				// branch is the normal path here, because this abstract class cannot itself be
				// instantiated from C#.
				if (GetType () != typeof (TickProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Completes creation using the cached constructor id resolved just above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate GetIsFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_);
			return cb_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// Called from Java: it wraps the major tick values without taking ownership and returns
		/// the result of the managed, possibly overridden, IsFirstMajorTickEven.
		/// </summary>
		static bool n_IsFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_majorTicks)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickProviders.TickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var majorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsFirstMajorTickEven (majorTicks);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='isFirstMajorTickEven' and count(parameter)=1 and parameter[1][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("isFirstMajorTickEven", "(Lcom/scichart/core/model/DoubleValues;)Z", "GetIsFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected virtual bool IsFirstMajorTickEven (global::SciChart.Core.Model.DoubleValues? majorTicks)
		{
			if (id_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "isFirstMajorTickEven", "(Lcom/scichart/core/model/DoubleValues;)Z");
			// The majorTicks argument goes into a single stack-allocated JNI slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (majorTicks);
			bool __ret;
			// For the exact type, a virtual call is enough. For a subclass, a non-virtual call on
			// ThresholdClass runs the Java implementation, so a base call from an override does
			// not come back through n_IsFirstMajorTickEven and recurse.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_isFirstMajorTickEven_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFirstMajorTickEven", "(Lcom/scichart/core/model/DoubleValues;)Z"), __args);
			return __ret;
		}

		static Delegate GetShouldUpdateTicksHandler ()
		{
			if (cb_shouldUpdateTicks == null)
				cb_shouldUpdateTicks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldUpdateTicks);
			return cb_shouldUpdateTicks;
		}

		/// <summary>
		/// Lets a managed override decide, from Java's point of view, whether the ticks are
		/// recalculated.
		/// </summary>
		static bool n_ShouldUpdateTicks (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickProviders.TickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ShouldUpdateTicks ();
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='shouldUpdateTicks' and count(parameter)=0]"
		[Register ("shouldUpdateTicks", "()Z", "GetShouldUpdateTicksHandler")]
		protected virtual bool ShouldUpdateTicks ()
		{
			if (id_shouldUpdateTicks == IntPtr.Zero)
				id_shouldUpdateTicks = JNIEnv.GetMethodID (class_ref, "shouldUpdateTicks", "()Z");
			// The same direct-versus-subclass dispatch rule as IsFirstMajorTickEven, applied to
			// the "()Z" shouldUpdateTicks method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_shouldUpdateTicks);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldUpdateTicks", "()Z"));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "")]
		public sealed override void Update ()
		{
			// Sealed with no connector: managed code cannot change update, and the call always
			// dispatches virtually on the Java object.
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			JNIEnv.CallVoidMethod (Handle, id_update);
		}

		static Delegate GetUpdateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_;
		}

		/// <summary>
		/// Called from Java: it wraps the IntegerValues and DoubleValues arguments without taking
		/// ownership and passes both to the managed UpdateCullingPriorities.
		/// </summary>
		static void n_UpdateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cullingPriorities, IntPtr native_majorTicks)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickProviders.TickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var cullingPriorities = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.IntegerValues> (native_cullingPriorities, JniHandleOwnership.DoNotTransfer);
			var majorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			__this.UpdateCullingPriorities (cullingPriorities, majorTicks);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='updateCullingPriorities' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.IntegerValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateCullingPriorities", "(Lcom/scichart/core/model/IntegerValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected virtual void UpdateCullingPriorities (global::SciChart.Core.Model.IntegerValues? cullingPriorities, global::SciChart.Core.Model.DoubleValues? majorTicks)
		{
			if (id_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateCullingPriorities", "(Lcom/scichart/core/model/IntegerValues;Lcom/scichart/core/model/DoubleValues;)V");
			// Two JNI slots, in the same order as the Java signature: the culling priorities
			// first, then the major ticks.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cullingPriorities);
			__args [1] = new JValue (majorTicks);
			// For a subclass, the Java updateCullingPriorities is called non-virtually so an
			// overriding base call cannot recurse through the callback.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_updateCullingPriorities_Lcom_scichart_core_model_IntegerValues_Lcom_scichart_core_model_DoubleValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateCullingPriorities", "(Lcom/scichart/core/model/IntegerValues;Lcom/scichart/core/model/DoubleValues;)V"), __args);
		}

		static Delegate GetUpdateInternalHandler ()
		{
			if (cb_updateInternal == null)
				cb_updateInternal = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateInternal);
			return cb_updateInternal;
		}

		/// <summary>
		/// Routes Java's updateInternal to the managed virtual method, so a managed override can
		/// replace the Java step.
		/// </summary>
		static void n_UpdateInternal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickProviders.TickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateInternal ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='updateInternal' and count(parameter)=0]"
		[Register ("updateInternal", "()V", "GetUpdateInternalHandler")]
		protected virtual void UpdateInternal ()
		{
			if (id_updateInternal == IntPtr.Zero)
				id_updateInternal = JNIEnv.GetMethodID (class_ref, "updateInternal", "()V");
			// The same direct-versus-subclass dispatch as the other virtual methods, here with no
			// arguments.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_updateInternal);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateInternal", "()V"));
		}

		/// <summary>
		/// Named in the Register attribute on the abstract UpdateTicks, so Java calls reach a
		/// managed implementation through this delegate.
		/// </summary>
		static Delegate GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler ()
		{
			if (cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == null)
				cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_);
			return cb_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;
		}

		static void n_UpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minorTicks, IntPtr native_majorTicks)
		{
			// Wraps both arrays without taking ownership; because UpdateTicks is abstract, the
			// call lands in the subclass's override or in TickProviderInvoker.
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickProviders.TickProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var minorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_minorTicks, JniHandleOwnership.DoNotTransfer);
			var majorTicks = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.DoubleValues> (native_majorTicks, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTicks (minorTicks!, majorTicks!);
		}
	}

	/// <summary>
	/// Concrete subclass that lets a Java TickProvider with no managed subclass be wrapped, since
	/// the abstract class cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/tickProviders/TickProvider", DoNotGenerateAcw=true)]
	internal class TickProviderInvoker : global::SciChart.Charting.Numerics.TickProviders.TickProvider {

		/// <summary>
		/// Static, because class_ref is the single fixed Java class inherited from TickProvider.
		/// </summary>
		static IntPtr id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_;

		public TickProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Because this equals GetType() for an invoker, the inherited virtual methods take their
		/// plain virtual-call branch, so the Java object's own overrides run.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TickProviderInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickProviders']/class[@name='TickProvider']/method[@name='updateTicks' and count(parameter)=2 and parameter[1][@type='com.scichart.core.model.DoubleValues'] and parameter[2][@type='com.scichart.core.model.DoubleValues']]"
		[Register ("updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V", "GetUpdateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_Handler")]
		protected override unsafe void UpdateTicks (global::SciChart.Core.Model.DoubleValues? minorTicks, global::SciChart.Core.Model.DoubleValues? majorTicks)
		{
			if (id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ == IntPtr.Zero)
				id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_ = JNIEnv.GetMethodID (class_ref, "updateTicks", "(Lcom/scichart/core/model/DoubleValues;Lcom/scichart/core/model/DoubleValues;)V");
			// Two stack-allocated JNI slots hold the minor and major tick arrays, in signature
			// order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (minorTicks);
			__args [1] = new JValue (majorTicks);
			// A virtual Java call, so the concrete Java class's updateTicks fills the arrays.
			JNIEnv.CallVoidMethod  (Handle, id_updateTicks_Lcom_scichart_core_model_DoubleValues_Lcom_scichart_core_model_DoubleValues_, __args);
		}

	}
}
