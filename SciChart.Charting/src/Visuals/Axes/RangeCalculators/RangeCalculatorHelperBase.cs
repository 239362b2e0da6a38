/*
 * Wraps a Java range-calculation helper so managed code can read and write its protected fields
 * (axis, data range, maximum range, math) and call its methods over JNI on the Java object held by
 * Handle. Each accessor or method looks up its JNI field or method ID once, keeps it in a static,
 * and reuses it for every later call on any instance. Overridable methods work in two directions.
 * A managed call goes through the virtual C# method into Java. A Java call on a managed subclass's
 * peer arrives through a static n_ callback, named in the Register attribute, which finds the
 * managed object and runs its override. The ThresholdType comparison in each method chooses
 * virtual or nonvirtual Java dispatch so that the two directions cannot chase each other in a
 * loop.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Axes.RangeCalculators {
	/// <summary>
	/// Abstract base class for range calculation helpers, the objects used by Range calculators to perform the actual range calculation
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculatorHelperBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends java.lang.Comparable<T>", "TAxis extends com.scichart.charting.visuals.axes.IAxisCore"})]
	public abstract class RangeCalculatorHelperBase : global::Java.Lang.Object, IRangeCalculationHelperBase, global::SciChart.Core.Framework.IAttachable {

		// Register ties this constant to the Java field ZERO_RANGE_GROW_BY; as a C# const its
		// value is copied into calling code at compile time, so editing it here changes only
		// managed callers and never what the Java implementation uses.
		[Register ("ZERO_RANGE_GROW_BY")]
		protected const double ZeroRangeGrowBy = 0.01;

		// Cached JNI field ID for the Java field axis, zero until the first get or set of Axis;
		// field IDs belong to the class, not to an instance, so one static serves every object.
		static IntPtr axis_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/field[@name='axis']"
		[Register ("axis")]
		protected IAxisCore Axis {
			get {
				// The lookup runs only on first use; the signature string must match the Java
				// field type exactly, or GetFieldID fails and no value can be read.
				if (axis_jfieldId == IntPtr.Zero)
					axis_jfieldId = JNIEnv.GetFieldID (class_ref, "axis", "Lcom/scichart/charting/visuals/axes/IAxisCore;");
				// GetObjectField yields a new local reference to whatever the Java field holds at
				// this moment, which may be a null reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, axis_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which takes ownership
				// of it, so the getter needs no DeleteLocalRef of its own; a zero reference comes
				// back as null.
				return global::Java.Lang.Object.GetObject<IAxisCore>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (axis_jfieldId == IntPtr.Zero)
					axis_jfieldId = JNIEnv.GetFieldID (class_ref, "axis", "Lcom/scichart/charting/visuals/axes/IAxisCore;");
				// ToLocalJniHandle makes a local reference for the managed value, or zero for
				// null, which stores a Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axis_jfieldId, native_value);
				} finally {
					// The local reference is released even if SetField throws; the Java field
					// keeps its own reference to the object, and unreleased local references would
					// pile up while the current native frame stays open.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Cached field ID for the Java field dataRange, filled on first access in the same way as
		// axis_jfieldId.
		static IntPtr dataRange_jfieldId;

		/// <summary>
		/// Variable holding the <see cref="SciChart.Data.Model.IRange"/> which is the current data-range for all serieses
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/field[@name='dataRange']"
		[Register ("dataRange")]
		protected global::SciChart.Data.Model.IRange DataRange {
			get {
				if (dataRange_jfieldId == IntPtr.Zero)
					dataRange_jfieldId = JNIEnv.GetFieldID (class_ref, "dataRange", "Lcom/scichart/data/model/IRange;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, dataRange_jfieldId);
				// Every read crosses into Java and returns a wrapper for the object the field
				// holds now, so a value read earlier can go stale after updateDataRange has run.
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dataRange_jfieldId == IntPtr.Zero)
					dataRange_jfieldId = JNIEnv.GetFieldID (class_ref, "dataRange", "Lcom/scichart/data/model/IRange;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, dataRange_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Cached field ID for the Java field math, looked up on the first get or set of Math.
		static IntPtr math_jfieldId;

		/// <summary>
		/// Variable which holds a math implementation, to create new ranges from data, when required.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/field[@name='math']"
		[Register ("math")]
		protected global::SciChart.Data.Numerics.Math.IMath Math {
			get {
				if (math_jfieldId == IntPtr.Zero)
					math_jfieldId = JNIEnv.GetFieldID (class_ref, "math", "Lcom/scichart/data/numerics/math/IMath;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, math_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.Math.IMath>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (math_jfieldId == IntPtr.Zero)
					math_jfieldId = JNIEnv.GetFieldID (class_ref, "math", "Lcom/scichart/data/numerics/math/IMath;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, math_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Cached field ID for the Java field maximumRange, looked up on the first get or set of
		// MaximumRange.
		static IntPtr maximumRange_jfieldId;

		/// <summary>
		/// Variable holding a reference to a <see cref="SciChart.Data.Model.IRange"/> representing the maximum/extents range for all serieses.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/field[@name='maximumRange']"
		[Register ("maximumRange")]
		protected global::SciChart.Data.Model.IRange MaximumRange {
			get {
				if (maximumRange_jfieldId == IntPtr.Zero)
					maximumRange_jfieldId = JNIEnv.GetFieldID (class_ref, "maximumRange", "Lcom/scichart/data/model/IRange;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, maximumRange_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (maximumRange_jfieldId == IntPtr.Zero)
					maximumRange_jfieldId = JNIEnv.GetFieldID (class_ref, "maximumRange", "Lcom/scichart/data/model/IRange;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, maximumRange_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Holds the class reference that FindClass fills in; class_ref passes it by ref, so the
		// class is resolved once and later calls reuse the stored handle.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/rangeCalculators/RangeCalculatorHelperBase", ref java_class_handle);
			}
		}

		// The Java class whose own method bodies the nonvirtual branch of each method calls,
		// bypassing any subclass override.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each method compares the runtime type with this value: an equal type gets an ordinary
		// virtual Java call, and any other type gets the nonvirtual call described at AttachTo.
		protected override global::System.Type ThresholdType {
			get { return typeof (RangeCalculatorHelperBase); }
		}

		// Wraps an existing Java object: it adopts the given reference under the given ownership
		// and creates no new Java instance.
		protected RangeCalculatorHelperBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached method ID of the four-argument Java constructor, used only when the runtime type
		// is exactly this class.
		static IntPtr id_ctor_Ljava_lang_Class_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_;
		[Register (".ctor", "(Ljava/lang/Class;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V", "")]
		protected unsafe RangeCalculatorHelperBase (global::Java.Lang.Class axisType, global::SciChart.Data.Model.IRange maximumRange, global::SciChart.Data.Model.IRange dataRange, global::SciChart.Data.Numerics.Math.IMath math) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists for this object, so building a
			// second Java instance here would leave two peers.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments follow the Java constructor signature: axis class, then maximum range,
			// then data range, then math; the two ranges come in the opposite order to the fields
			// declared above, so callers must pass maximumRange before dataRange.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (axisType);
			__args [1] = new JValue (maximumRange);
			__args [2] = new JValue (dataRange);
			__args [3] = new JValue (math);
			// For a managed subclass, StartCreateInstance builds the Java object from the subclass
			// type, so the Java peer is the subclass's own class and its overridden methods route
			// back into managed code through the n_ callbacks.
			if (GetType () != typeof (RangeCalculatorHelperBase)) {
				// SetHandle binds the new reference to this object before FinishCreateInstance
				// runs the Java constructor body, so any overridden method the constructor calls
				// can already find this managed instance.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V", __args);
				return;
			}

			// For the exact registered type, the constructor ID is resolved once against class_ref
			// and the Java class is instantiated directly.
			if (id_ctor_Ljava_lang_Class_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Lcom/scichart/data/numerics/math/IMath;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Lcom_scichart_data_numerics_math_IMath_, __args);
		}

		// Cached method ID for isAttached.
		static IntPtr id_isAttached;
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='isAttached' and count(parameter)=0]"
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				// The property is not virtual and carries no callback, so it always returns what
				// the Java object reports.
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		// Delegate for Java calls to attachTo, created once by the handler below and reused for
		// every later registration.
		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		#pragma warning disable 0169
		// The Register attribute on AttachTo names this method; it supplies the native entry point
		// used when Java calls attachTo on a managed subclass's peer.
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		// DoNotTransfer is used because both references belong to the Java caller; the method
		// resolves the managed object and the services argument, then runs the possibly overridden
		// AttachTo.
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
		#pragma warning restore 0169

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			// Method ID is looked up once against class_ref and reused for the virtual call below.
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			// An exact ThresholdType gets a virtual Java call, so any Java override runs. A
			// managed subclass gets a nonvirtual call to the Java base method, because a virtual
			// call would reach the subclass peer, come back through n_AttachTo into the managed
			// override, and recurse without end whenever that override calls base.AttachTo.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
		}

		// Delegate for Java calls to coerceUndefinedRange, built once on demand.
		static Delegate cb_coerceUndefinedRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetCoerceUndefinedRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_coerceUndefinedRange_Lcom_scichart_data_model_IRange_ == null)
				cb_coerceUndefinedRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoerceUndefinedRange_Lcom_scichart_data_model_IRange_);
			return cb_coerceUndefinedRange_Lcom_scichart_data_model_IRange_;
		}

		// Java-side entry for coerceUndefinedRange; because the method returns nothing, its only
		// effect can be on the passed range object or on this helper's state.
		static void n_CoerceUndefinedRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
			__this.CoerceUndefinedRange (range);
		}
		#pragma warning restore 0169

		static IntPtr id_coerceUndefinedRange_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='coerceUndefinedRange' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[Register ("coerceUndefinedRange", "(Lcom/scichart/data/model/IRange;)V", "GetCoerceUndefinedRange_Lcom_scichart_data_model_IRange_Handler")]
		protected virtual unsafe void CoerceUndefinedRange (global::SciChart.Data.Model.IRange range)
		{
			// Method ID is resolved once and used whenever the virtual branch below is taken.
			if (id_coerceUndefinedRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_coerceUndefinedRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "coerceUndefinedRange", "(Lcom/scichart/data/model/IRange;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (range);
			// Same choice between virtual and nonvirtual dispatch as in AttachTo, and for the same
			// reason.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_coerceUndefinedRange_Lcom_scichart_data_model_IRange_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "coerceUndefinedRange", "(Lcom/scichart/data/model/IRange;)V"), __args);
		}

		// Delegate for Java calls to coerceZeroRange, built once on demand.
		static Delegate cb_coerceZeroRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetCoerceZeroRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_coerceZeroRange_Lcom_scichart_data_model_IRange_ == null)
				cb_coerceZeroRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoerceZeroRange_Lcom_scichart_data_model_IRange_);
			return cb_coerceZeroRange_Lcom_scichart_data_model_IRange_;
		}

		// Java-side entry for coerceZeroRange; like the undefined-range case, it returns nothing,
		// so any result has to show up in the range argument or in this helper's state.
		static void n_CoerceZeroRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
			__this.CoerceZeroRange (range);
		}
		#pragma warning restore 0169

		static IntPtr id_coerceZeroRange_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='coerceZeroRange' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[Register ("coerceZeroRange", "(Lcom/scichart/data/model/IRange;)V", "GetCoerceZeroRange_Lcom_scichart_data_model_IRange_Handler")]
		protected virtual unsafe void CoerceZeroRange (global::SciChart.Data.Model.IRange range)
		{
			if (id_coerceZeroRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_coerceZeroRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "coerceZeroRange", "(Lcom/scichart/data/model/IRange;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (range);
			// Same dispatch rule as AttachTo, so a managed override can call the Java base
			// implementation safely through base.CoerceZeroRange.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_coerceZeroRange_Lcom_scichart_data_model_IRange_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "coerceZeroRange", "(Lcom/scichart/data/model/IRange;)V"), __args);
		}

		// Delegate for Java calls to detach, the counterpart of the attachTo callback above.
		static Delegate cb_detach;
		#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		// Takes no arguments beyond this, so only the managed instance is resolved before the
		// call.
		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}
		#pragma warning restore 0169

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual unsafe void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Same virtual or nonvirtual split as AttachTo, so an override of Detach may call the
			// base method without looping.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

		// Cached method ID for getDataRange.
		static IntPtr id_getDataRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='getDataRange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getDataRange", "(Z)Lcom/scichart/data/model/IRange;", "")]
		public unsafe global::SciChart.Data.Model.IRange GetDataRange (bool forceCacheUpdate)
		{
			// Neither virtual nor given a callback, so a managed subclass cannot replace it, while
			// the plain virtual Java call still reaches any Java override.
			if (id_getDataRange_Z == IntPtr.Zero)
				id_getDataRange_Z = JNIEnv.GetMethodID (class_ref, "getDataRange", "(Z)Lcom/scichart/data/model/IRange;");
			JValue* __args = stackalloc JValue [1];
			// forceCacheUpdate is passed through unchanged; what it forces to be recomputed is
			// decided by the Java method alone.
			__args [0] = new JValue (forceCacheUpdate);
			// The returned local reference is owned by the new wrapper through TransferLocalRef,
			// and a null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getDataRange_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getMaximumRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='getMaximumRange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getMaximumRange", "(Z)Lcom/scichart/data/model/IRange;", "")]
		public unsafe global::SciChart.Data.Model.IRange GetMaximumRange (bool forceCacheUpdate)
		{
			// Same pattern as GetDataRange: resolved once, always a virtual Java call, and no
			// managed override is possible.
			if (id_getMaximumRange_Z == IntPtr.Zero)
				id_getMaximumRange_Z = JNIEnv.GetMethodID (class_ref, "getMaximumRange", "(Z)Lcom/scichart/data/model/IRange;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (forceCacheUpdate);
			// The result wrapper takes ownership of the local reference returned by
			// getMaximumRange.
			return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getMaximumRange_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		// Delegate for Java calls to growBy, which take two range references.
		static Delegate cb_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetGrowBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ == null)
				cb_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GrowBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_);
			return cb_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_;
		}

		// Both range references belong to the Java caller, so neither is taken over; the managed
		// GrowBy receives them in the same order, range first and then growBy.
		static void n_GrowBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range, IntPtr native_growBy)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange growBy = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_growBy, JniHandleOwnership.DoNotTransfer);
			__this.GrowBy (range, growBy);
		}
		#pragma warning restore 0169

		static IntPtr id_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='growBy' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IRange'] and parameter[2][@type='com.scichart.data.model.IRange']]"
		[Register ("growBy", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;)V", "GetGrowBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Handler")]
		protected virtual unsafe void GrowBy (global::SciChart.Data.Model.IRange range, global::SciChart.Data.Model.IRange growBy)
		{
			if (id_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "growBy", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;)V");
			// Two slots, filled in the order of the Java signature: the range to change, then the
			// range holding the amounts.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (range);
			__args [1] = new JValue (growBy);
			// Same dispatch rule as AttachTo.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_growBy_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "growBy", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;)V"), __args);
		}

		// Delegate for Java calls to onDataRangeChanged, a call with no arguments.
		static Delegate cb_onDataRangeChanged;
		#pragma warning disable 0169
		static Delegate GetOnDataRangeChangedHandler ()
		{
			if (cb_onDataRangeChanged == null)
				cb_onDataRangeChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDataRangeChanged);
			return cb_onDataRangeChanged;
		}

		static void n_OnDataRangeChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDataRangeChanged ();
		}
		#pragma warning restore 0169

		static IntPtr id_onDataRangeChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='onDataRangeChanged' and count(parameter)=0]"
		[Register ("onDataRangeChanged", "()V", "GetOnDataRangeChangedHandler")]
		public virtual unsafe void OnDataRangeChanged ()
		{
			if (id_onDataRangeChanged == IntPtr.Zero)
				id_onDataRangeChanged = JNIEnv.GetMethodID (class_ref, "onDataRangeChanged", "()V");
			// Same dispatch rule as AttachTo; a managed override that calls base reaches the Java
			// body through the nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onDataRangeChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDataRangeChanged", "()V"));
		}

		// Delegate for Java calls to the abstract updateDataRange.
		static Delegate cb_updateDataRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetUpdateDataRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_updateDataRange_Lcom_scichart_data_model_IRange_ == null)
				cb_updateDataRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDataRange_Lcom_scichart_data_model_IRange_);
			return cb_updateDataRange_Lcom_scichart_data_model_IRange_;
		}

		// Java calls to updateDataRange on a managed subclass's peer land here and run that
		// subclass's required implementation, since the base class supplies no body.
		static void n_UpdateDataRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataRange)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange dataRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_dataRange, JniHandleOwnership.DoNotTransfer);
			__this.UpdateDataRange (dataRange);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='updateDataRange' and count(parameter)=1 and parameter[1][@type='com.scichart.data.model.IRange']]"
		[Register ("updateDataRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateDataRange_Lcom_scichart_data_model_IRange_Handler")]
		protected abstract void UpdateDataRange (global::SciChart.Data.Model.IRange dataRange);

		// Delegate for Java calls to updateMaximumRange; its Action type ends in bool because the
		// flag arrives as a JNI boolean, not a reference.
		static Delegate cb_updateMaximumRange_Lcom_scichart_data_model_IRange_Z;
		#pragma warning disable 0169
		static Delegate GetUpdateMaximumRange_Lcom_scichart_data_model_IRange_ZHandler ()
		{
			if (cb_updateMaximumRange_Lcom_scichart_data_model_IRange_Z == null)
				cb_updateMaximumRange_Lcom_scichart_data_model_IRange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_UpdateMaximumRange_Lcom_scichart_data_model_IRange_Z);
			return cb_updateMaximumRange_Lcom_scichart_data_model_IRange_Z;
		}

		// Only the range needs GetObject; forceCacheUpdate arrives as a plain value and is passed
		// straight through.
		static void n_UpdateMaximumRange_Lcom_scichart_data_model_IRange_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_maximumRange, bool forceCacheUpdate)
		{
			global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeCalculators.RangeCalculatorHelperBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange maximumRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_maximumRange, JniHandleOwnership.DoNotTransfer);
			__this.UpdateMaximumRange (maximumRange, forceCacheUpdate);
		}
		#pragma warning restore 0169

		static IntPtr id_updateMaximumRange_Lcom_scichart_data_model_IRange_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes.rangeCalculators']/class[@name='RangeCalculatorHelperBase']/method[@name='updateMaximumRange' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IRange'] and parameter[2][@type='boolean']]"
		[Register ("updateMaximumRange", "(Lcom/scichart/data/model/IRange;Z)V", "GetUpdateMaximumRange_Lcom_scichart_data_model_IRange_ZHandler")]
		protected virtual unsafe void UpdateMaximumRange (global::SciChart.Data.Model.IRange maximumRange, bool forceCacheUpdate)
		{
			if (id_updateMaximumRange_Lcom_scichart_data_model_IRange_Z == IntPtr.Zero)
				id_updateMaximumRange_Lcom_scichart_data_model_IRange_Z = JNIEnv.GetMethodID (class_ref, "updateMaximumRange", "(Lcom/scichart/data/model/IRange;Z)V");
			// Two arguments: the maximum-range object, then the cache flag.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (maximumRange);
			__args [1] = new JValue (forceCacheUpdate);
			// Same dispatch rule as AttachTo.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_updateMaximumRange_Lcom_scichart_data_model_IRange_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateMaximumRange", "(Lcom/scichart/data/model/IRange;Z)V"), __args);
		}

	}
}
