/*
 * Wraps the Java DataSeries class so managed code can read its properties and call its methods
 * through JNI, and so managed subclasses can override its abstract and virtual members. Calls from
 * managed code go out through cached JNI method IDs on the Java object held in Handle. Calls from
 * Java into overridable members come back through static n_ handlers, which the runtime binds by
 * the handler names given in each Register attribute. Those handlers find the managed object for
 * the Java reference and call its override. Method IDs and handler delegates live in static fields
 * shared by every instance and are filled on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Charting.Model.DataSeries;

using SciChart.Data.Model;

namespace SciChart.Charting.Model.DataSeries
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']"
	[global::Android.Runtime.Register ("com/scichart/charting/model/dataSeries/DataSeries", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new [] {"TX extends java.lang.Comparable<TX>", "TY extends java.lang.Comparable<TY>"})]
	public abstract class DataSeries : global::SciChart.Charting.Model.DataSeries.DataSeriesCore, global::SciChart.Charting.Model.DataSeries.IDataSeries, global::SciChart.Data.Model.IDataDistributionProvider {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/field[@name='TAG']"
		[Register ("TAG")]
		protected const string Tag = (string) "DataSeries";

		// Cache for the JNI class reference. The new modifier hides the base class's field of the
		// same name, so this class keeps its own lookup; the field is filled the first time
		// class_ref is read.
		internal static new IntPtr java_class_handle;
		// Resolves the Java class by its JNI name. FindClass takes the field by ref, so the result
		// is stored there and reused on later reads.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/model/dataSeries/DataSeries", ref java_class_handle);
			}
		}

		// Together with ThresholdType, tells the virtual getters below which Java class holds the
		// base implementation when the instance is a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// The XMax, XMin, YMax and YMin getters compare this with GetType(). An exact match means
		// the object is a plain binding of the Java class; anything else is a managed subclass.
		protected override global::System.Type ThresholdType {
			get { return typeof (DataSeries); }
		}

		// Used when wrapping an existing Java object; transfer says whether this wrapper takes
		// over the passed JNI reference or leaves it with the caller.
		protected DataSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached JNI method ID of the Java two-argument constructor, shared by all instances.
		static IntPtr id_ctor_Ljava_lang_Class_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/constructor[@name='DataSeries' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;X&gt;'] and parameter[2][@type='java.lang.Class&lt;Y&gt;']]"
		[Register (".ctor", "(Ljava/lang/Class;Ljava/lang/Class;)V", "")]
		protected unsafe DataSeries (global::Java.Lang.Class xType, global::Java.Lang.Class yType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both Class arguments go into a stack-allocated JNI argument array in the order of
			// the Java signature, X type first and Y type second; stackalloc is why this
			// constructor is marked unsafe.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (xType);
			__args [1] = new JValue (yType);
			// A managed subclass has its own Java class, so the Java object is created from
			// GetType() rather than from the base Java class; this lets Java calls on it reach the
			// managed overrides.
			if (GetType () != typeof (DataSeries)) {
				// Creation is split in two steps. The Java object is first allocated and its local
				// reference handed to this wrapper, so Handle is set before any Java constructor
				// code runs and callbacks made from it can find this managed object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;Ljava/lang/Class;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Second step: runs the Java constructor with the matching signature on the object
				// already allocated.
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;Ljava/lang/Class;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_Ljava_lang_Class_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_Ljava_lang_Class_, __args);
		}

		// Cached method IDs for the Java getter and setter; each is looked up once, on first use,
		// and then shared by all instances.
		static IntPtr id_getAcceptsUnsortedData;
		static IntPtr id_setAcceptsUnsortedData_Z;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='AcceptsUnsortedData']"
		public unsafe bool AcceptsUnsortedData {
			// Not virtual in C#, so the getter calls the Java method through the cached ID and
			// Java does the dispatch itself.
			[Register ("getAcceptsUnsortedData", "()Z", "")]
			get {
				if (id_getAcceptsUnsortedData == IntPtr.Zero)
					id_getAcceptsUnsortedData = JNIEnv.GetMethodID (class_ref, "getAcceptsUnsortedData", "()Z");
				// The Java boolean comes back as a C# bool; no object reference is created, so
				// nothing has to be released.
				return JNIEnv.CallBooleanMethod (Handle, id_getAcceptsUnsortedData);
			}
			[Register ("setAcceptsUnsortedData", "(Z)V", "")]
			set {
				if (id_setAcceptsUnsortedData_Z == IntPtr.Zero)
					id_setAcceptsUnsortedData_Z = JNIEnv.GetMethodID (class_ref, "setAcceptsUnsortedData", "(Z)V");
				// The flag is packed into a one-element JValue array because JNI takes its
				// arguments that way; the array lives on the stack only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The setting is stored on the Java object behind Handle, not in this wrapper.
				JNIEnv.CallVoidMethod  (Handle, id_setAcceptsUnsortedData_Z, __args);
			}
		}

		// Cached ID for the Java lock getter.
		static IntPtr id_getLock;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='Lock']"
		public global::SciChart.Charting.Utility.IReadWriteLock Lock {
			[Register ("getLock", "()Lcom/scichart/charting/utility/IReadWriteLock;", "")]
			get {
				if (id_getLock == IntPtr.Zero)
					id_getLock = JNIEnv.GetMethodID (class_ref, "getLock", "()Lcom/scichart/charting/utility/IReadWriteLock;");
				// The returned local reference is passed to GetObject with TransferLocalRef, so
				// the wrapper takes it over; the caller receives a managed object typed as the
				// lock interface.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IReadWriteLock> (JNIEnv.CallObjectMethod (Handle, id_getLock), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached ID for the Java X math getter; its result is wrapped the same way as Lock.
		static IntPtr id_getXMath;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='XMath']"
		public global::SciChart.Data.Numerics.Math.IMath XMath {
			[Register ("getXMath", "()Lcom/scichart/data/numerics/math/IMath;", "")]
			get {
				if (id_getXMath == IntPtr.Zero)
					id_getXMath = JNIEnv.GetMethodID (class_ref, "getXMath", "()Lcom/scichart/data/numerics/math/IMath;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.Math.IMath> (JNIEnv.CallObjectMethod (Handle, id_getXMath), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached delegate that lets Java calls to getXMax reach a managed override;
		// GetGetXMaxHandler builds it once.
		static Delegate cb_getXMax;
		#pragma warning disable 0169
		// The runtime finds this method by the name given as the third argument of the Register
		// attribute on the XMax getter, not by direct calls. It wraps n_GetXMax with
		// JNINativeWrapper.CreateDelegate for use as a native method.
		static Delegate GetGetXMaxHandler ()
		{
			if (cb_getXMax == null)
				cb_getXMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXMax);
			return cb_getXMax;
		}

		// Entry point from Java. It looks up the managed object for native__this without taking
		// ownership of that reference and reads its XMax, which may be an override. The result
		// goes back to Java as a new local reference.
		static IntPtr n_GetXMax (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).XMax);
		}
		#pragma warning restore 0169

		// Cached ID used only when the instance is a plain binding of the Java class.
		static IntPtr id_getXMax;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='XMax']"
		public virtual unsafe global::Java.Lang.Object XMax {
			// Virtual, so a managed subclass may override XMax; the handler named here is how Java
			// calls reach that override.
			[Register ("getXMax", "()Ljava/lang/Comparable;", "GetGetXMaxHandler")]
			get {
				if (id_getXMax == IntPtr.Zero)
					id_getXMax = JNIEnv.GetMethodID (class_ref, "getXMax", "()Ljava/lang/Comparable;");
				// When the runtime type is exactly ThresholdType, the Java call can dispatch
				// virtually. For a managed subclass, a virtual call would go to the subclass's
				// Java class and back into the managed override, so an override that calls base
				// would loop. The base Java method is therefore called non-virtually on
				// ThresholdClass, and that method ID is looked up on each such call instead of
				// being cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getXMax), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXMax", "()Ljava/lang/Comparable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Same connector pattern as XMax, used for the minimum X value.
		static Delegate cb_getXMin;
		#pragma warning disable 0169
		static Delegate GetGetXMinHandler ()
		{
			if (cb_getXMin == null)
				cb_getXMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXMin);
			return cb_getXMin;
		}

		static IntPtr n_GetXMin (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).XMin);
		}
		#pragma warning restore 0169

		static IntPtr id_getXMin;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='XMin']"
		public virtual unsafe global::Java.Lang.Object XMin {
			[Register ("getXMin", "()Ljava/lang/Comparable;", "GetGetXMinHandler")]
			get {
				if (id_getXMin == IntPtr.Zero)
					id_getXMin = JNIEnv.GetMethodID (class_ref, "getXMin", "()Ljava/lang/Comparable;");
				// Same dispatch choice as in XMax: a managed subclass gets a non-virtual call to
				// the base Java getXMin.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getXMin), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXMin", "()Ljava/lang/Comparable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached ID for the Java X range getter. The property is not virtual in C#, so managed
		// code cannot override it.
		static IntPtr id_getXRange;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='XRange']"
		public global::SciChart.Data.Model.IRange XRange {
			[Register ("getXRange", "()Lcom/scichart/data/model/IRange;", "")]
			get {
				if (id_getXRange == IntPtr.Zero)
					id_getXRange = JNIEnv.GetMethodID (class_ref, "getXRange", "()Lcom/scichart/data/model/IRange;");
				// Returned as an IRange interface wrapper, which takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getXRange), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached ID for the getter of the X value class, returned as a Java Class wrapper.
		static IntPtr id_getXType;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='XType']"
		public global::Java.Lang.Class XType {
			[Register ("getXType", "()Ljava/lang/Class;", "")]
			get {
				if (id_getXType == IntPtr.Zero)
					id_getXType = JNIEnv.GetMethodID (class_ref, "getXType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_getXType), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Y counterpart of XMath.
		static IntPtr id_getYMath;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='YMath']"
		public global::SciChart.Data.Numerics.Math.IMath YMath {
			[Register ("getYMath", "()Lcom/scichart/data/numerics/math/IMath;", "")]
			get {
				if (id_getYMath == IntPtr.Zero)
					id_getYMath = JNIEnv.GetMethodID (class_ref, "getYMath", "()Lcom/scichart/data/numerics/math/IMath;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Numerics.Math.IMath> (JNIEnv.CallObjectMethod (Handle, id_getYMath), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Connector cache for YMax, built the same way as cb_getXMax.
		static Delegate cb_getYMax;
		#pragma warning disable 0169
		static Delegate GetGetYMaxHandler ()
		{
			if (cb_getYMax == null)
				cb_getYMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetYMax);
			return cb_getYMax;
		}

		// Java-to-managed entry for getYMax; like n_GetXMax, it returns a fresh local reference to
		// Java.
		static IntPtr n_GetYMax (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).YMax);
		}
		#pragma warning restore 0169

		static IntPtr id_getYMax;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='YMax']"
		public virtual unsafe global::Java.Lang.Object YMax {
			[Register ("getYMax", "()Ljava/lang/Comparable;", "GetGetYMaxHandler")]
			get {
				if (id_getYMax == IntPtr.Zero)
					id_getYMax = JNIEnv.GetMethodID (class_ref, "getYMax", "()Ljava/lang/Comparable;");
				// For a managed subclass, calls the base Java getYMax non-virtually so that an
				// override calling base does not loop back into itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getYMax), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYMax", "()Ljava/lang/Comparable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Connector cache for YMin, following the YMax pattern.
		static Delegate cb_getYMin;
		#pragma warning disable 0169
		static Delegate GetGetYMinHandler ()
		{
			if (cb_getYMin == null)
				cb_getYMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetYMin);
			return cb_getYMin;
		}

		static IntPtr n_GetYMin (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).YMin);
		}
		#pragma warning restore 0169

		static IntPtr id_getYMin;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='YMin']"
		public virtual unsafe global::Java.Lang.Object YMin {
			[Register ("getYMin", "()Ljava/lang/Comparable;", "GetGetYMinHandler")]
			get {
				if (id_getYMin == IntPtr.Zero)
					id_getYMin = JNIEnv.GetMethodID (class_ref, "getYMin", "()Ljava/lang/Comparable;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getYMin), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getYMin", "()Ljava/lang/Comparable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Y counterpart of XRange.
		static IntPtr id_getYRange;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='YRange']"
		public global::SciChart.Data.Model.IRange YRange {
			[Register ("getYRange", "()Lcom/scichart/data/model/IRange;", "")]
			get {
				if (id_getYRange == IntPtr.Zero)
					id_getYRange = JNIEnv.GetMethodID (class_ref, "getYRange", "()Lcom/scichart/data/model/IRange;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod (Handle, id_getYRange), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Y counterpart of XType.
		static IntPtr id_getYType;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.scichart.charting.model.dataSeries']/class[@name='DataSeries']/property[@name='YType']"
		public global::Java.Lang.Class YType {
			[Register ("getYType", "()Ljava/lang/Class;", "")]
			get {
				if (id_getYType == IntPtr.Zero)
					id_getYType = JNIEnv.GetMethodID (class_ref, "getYType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_getYType), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached delegate for Java calls to the abstract UpdateXRange; each concrete managed
		// subclass receives those calls through n_UpdateXRange_Lcom_scichart_data_model_IRange_.
		static Delegate cb_updateXRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetUpdateXRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_updateXRange_Lcom_scichart_data_model_IRange_ == null)
				cb_updateXRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_UpdateXRange_Lcom_scichart_data_model_IRange_);
			return cb_updateXRange_Lcom_scichart_data_model_IRange_;
		}

		// Java passes this object and the range as raw references it still owns. Both are wrapped
		// with DoNotTransfer, so the wrappers do not release them.
		static void n_UpdateXRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xRange)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange xRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_xRange, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the subclass's override; the Java method returns void, so nothing goes
			// back to Java.
			__this.UpdateXRange (xRange);
		}
		#pragma warning restore 0169

		// Protected and abstract: each subclass defines how the given range is applied. It is
		// reached from Java through the handler named here, or from subclass code.
		[Register ("updateXRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateXRange_Lcom_scichart_data_model_IRange_Handler")]
		protected abstract void UpdateXRange (global::SciChart.Data.Model.IRange xRange);

		// Same connector pattern, used for UpdateYRange.
		static Delegate cb_updateYRange_Lcom_scichart_data_model_IRange_;
		#pragma warning disable 0169
		static Delegate GetUpdateYRange_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_updateYRange_Lcom_scichart_data_model_IRange_ == null)
				cb_updateYRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_UpdateYRange_Lcom_scichart_data_model_IRange_);
			return cb_updateYRange_Lcom_scichart_data_model_IRange_;
		}

		static void n_UpdateYRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yRange)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IRange yRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_yRange, JniHandleOwnership.DoNotTransfer);
			__this.UpdateYRange (yRange);
		}
		#pragma warning restore 0169

		// Y counterpart of UpdateXRange.
		[Register ("updateYRange", "(Lcom/scichart/data/model/IRange;)V", "GetUpdateYRange_Lcom_scichart_data_model_IRange_Handler")]
		protected abstract void UpdateYRange (global::SciChart.Data.Model.IRange yRange);

		// Connector for the abstract GetIndicesXRange, which takes an index range and an X
		// coordinate calculator.
		static Delegate cb_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		#pragma warning disable 0169
		static Delegate GetGetIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			if (cb_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_getIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		// Wraps both argument references without taking ownership, then calls the override; the
		// Java method returns void, so this handler passes nothing back.
		static void n_GetIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xIndicesRange, IntPtr native_xCoordinateCalculator)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IndexRange xIndicesRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (native_xIndicesRange, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordinateCalculator, JniHandleOwnership.DoNotTransfer);
			__this.GetIndicesXRange (xIndicesRange, xCoordinateCalculator);
		}
		#pragma warning restore 0169

		// Public and abstract: managed code can call it directly, and Java calls it through the
		// handler named in this attribute.
		[Register ("getIndicesXRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V", "GetGetIndicesXRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
		public abstract void GetIndicesXRange (global::SciChart.Data.Model.IndexRange xIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordinateCalculator);

		// Y counterpart of the GetIndicesXRange connector.
		static Delegate cb_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		#pragma warning disable 0169
		static Delegate GetGetIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler ()
		{
			if (cb_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ == null)
				cb_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ = JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_);
			return cb_getIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_;
		}

		static void n_GetIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yIndicesRange, IntPtr native_yCoordinateCalculator)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IndexRange yIndicesRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (native_yIndicesRange, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordinateCalculator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_yCoordinateCalculator, JniHandleOwnership.DoNotTransfer);
			__this.GetIndicesYRange (yIndicesRange, yCoordinateCalculator);
		}
		#pragma warning restore 0169

		[Register ("getIndicesYRange", "(Lcom/scichart/data/model/IndexRange;Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;)V", "GetGetIndicesYRange_Lcom_scichart_data_model_IndexRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Handler")]
		public abstract void GetIndicesYRange (global::SciChart.Data.Model.IndexRange yIndicesRange, global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator yCoordinateCalculator);

		// GetWindowedYRange has two Java overloads. Each gets its own connector field and handler,
		// and their names carry the JNI signature that tells them apart.
		static Delegate cb_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
		#pragma warning disable 0169
		static Delegate GetGetWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler ()
		{
			if (cb_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z == null)
				cb_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z);
			return cb_getWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z;
		}

		// getPositiveRange arrives as a C# bool and is passed straight through; the IRange from
		// the override becomes a new local reference for Java.
		static IntPtr n_GetWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_xCoordCalc, bool getPositiveRange)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator> (native_xCoordCalc, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetWindowedYRange (xCoordCalc, getPositiveRange));
		}
		#pragma warning restore 0169

		// Connector for the overload that takes an index range instead of a coordinate calculator.
		static Delegate cb_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z;
		#pragma warning disable 0169
		static Delegate GetGetWindowedYRange_Lcom_scichart_data_model_IndexRange_ZHandler ()
		{
			if (cb_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z == null)
				cb_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetWindowedYRange_Lcom_scichart_data_model_IndexRange_Z);
			return cb_getWindowedYRange_Lcom_scichart_data_model_IndexRange_Z;
		}

		// Same as the calculator overload, except the first argument is wrapped as an IndexRange.
		static IntPtr n_GetWindowedYRange_Lcom_scichart_data_model_IndexRange_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_xIndexRange, bool getPositiveRange)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Data.Model.IndexRange xIndexRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IndexRange> (native_xIndexRange, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetWindowedYRange (xIndexRange, getPositiveRange));
		}
		#pragma warning restore 0169

		// The two Register attributes differ only in the JNI signature and handler name; that
		// signature is what links each C# overload to its Java method.
		[Register ("getWindowedYRange", "(Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;Z)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Lcom_scichart_charting_numerics_coordinateCalculators_ICoordinateCalculator_ZHandler")]
		public abstract global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator xCoordCalc, bool getPositiveRange);

		[Register ("getWindowedYRange", "(Lcom/scichart/data/model/IndexRange;Z)Lcom/scichart/data/model/IRange;", "GetGetWindowedYRange_Lcom_scichart_data_model_IndexRange_ZHandler")]
		public abstract global::SciChart.Data.Model.IRange GetWindowedYRange (global::SciChart.Data.Model.IndexRange xIndexRange, bool getPositiveRange);

		// Connector for the abstract DataSeriesType getter.
		static Delegate cb_getDataSeriesType;
		#pragma warning disable 0169
		static Delegate GetGetDataSeriesTypeHandler ()
		{
			if (cb_getDataSeriesType == null)
				cb_getDataSeriesType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataSeriesType);
			return cb_getDataSeriesType;
		}

		// The override's result becomes a local reference for Java; DataSeriesType is a Java
		// object wrapper here, not a C# enum.
		static IntPtr n_GetDataSeriesType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DataSeriesType);
		}
		#pragma warning restore 0169

		// Abstract and get-only: each subclass supplies its own value.
		public abstract global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType {
			[Register ("getDataSeriesType", "()Lcom/scichart/charting/model/dataSeries/DataSeriesType;", "GetGetDataSeriesTypeHandler")]
			get;
		}

		// Connector for the FIFO capacity getter.
		static Delegate cb_getFifoCapacity;
		#pragma warning disable 0169
		static Delegate GetGetFifoCapacityHandler ()
		{
			if (cb_getFifoCapacity == null)
				cb_getFifoCapacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFifoCapacity);
			return cb_getFifoCapacity;
		}

		// The capacity is a boxed java.lang.Integer, so it goes back to Java as an object
		// reference rather than a primitive int.
		static IntPtr n_GetFifoCapacity (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FifoCapacity);
		}
		#pragma warning restore 0169

		// Connector for the setter; Java calls to setFifoCapacity come in through
		// n_SetFifoCapacity_Ljava_lang_Integer_.
		static Delegate cb_setFifoCapacity_Ljava_lang_Integer_;
		#pragma warning disable 0169
		static Delegate GetSetFifoCapacity_Ljava_lang_Integer_Handler ()
		{
			if (cb_setFifoCapacity_Ljava_lang_Integer_ == null)
				cb_setFifoCapacity_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetFifoCapacity_Ljava_lang_Integer_);
			return cb_setFifoCapacity_Ljava_lang_Integer_;
		}

		static void n_SetFifoCapacity_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fifoCapacity)
		{
			DataSeries __this = global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Integer is wrapped without taking ownership of Java's reference, then handed to
			// the subclass's setter.
			global::Java.Lang.Integer fifoCapacity = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_fifoCapacity, JniHandleOwnership.DoNotTransfer);
			__this.FifoCapacity = fifoCapacity;
		}
		#pragma warning restore 0169

		// An abstract read/write property typed as java.lang.Integer, so it can also hold null;
		// FifoCapacityValue gives a C# int? view of it.
		public abstract global::Java.Lang.Integer FifoCapacity {
			[Register ("getFifoCapacity", "()Ljava/lang/Integer;", "GetGetFifoCapacityHandler")]
			get;
			[Register ("setFifoCapacity", "(Ljava/lang/Integer;)V", "GetSetFifoCapacity_Ljava_lang_Integer_Handler")]
			set;
		}

		// Connector for IsFifo.
		static Delegate cb_isFifo;
		#pragma warning disable 0169
		static Delegate GetIsFifoHandler ()
		{
			if (cb_isFifo == null)
				cb_isFifo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFifo);
			return cb_isFifo;
		}

		// A primitive bool result needs no reference conversion, unlike the handlers that return
		// objects.
		static bool n_IsFifo (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsFifo;
		}
		#pragma warning restore 0169

		// Abstract getter that Java reaches through GetIsFifoHandler.
		public abstract bool IsFifo {
			[Register ("isFifo", "()Z", "GetIsFifoHandler")]
			get;
		}

		// Connector for IsDataEvenlySpaced, same pattern as IsFifo.
		static Delegate cb_isDataEvenlySpaced;
		#pragma warning disable 0169
		static Delegate GetIsDataEvenlySpacedHandler ()
		{
			if (cb_isDataEvenlySpaced == null)
				cb_isDataEvenlySpaced = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDataEvenlySpaced);
			return cb_isDataEvenlySpaced;
		}

		static bool n_IsDataEvenlySpaced (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDataEvenlySpaced;
		}
		#pragma warning restore 0169

		public abstract bool IsDataEvenlySpaced {
			[Register ("isDataEvenlySpaced", "()Z", "GetIsDataEvenlySpacedHandler")]
			get;
		}

		// Connector for IsDataSortedAscending, same pattern as IsFifo.
		static Delegate cb_isDataSortedAscending;
		#pragma warning disable 0169
		static Delegate GetIsDataSortedAscendingHandler ()
		{
			if (cb_isDataSortedAscending == null)
				cb_isDataSortedAscending = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDataSortedAscending);
			return cb_isDataSortedAscending;
		}

		static bool n_IsDataSortedAscending (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DataSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDataSortedAscending;
		}
		#pragma warning restore 0169

		public abstract bool IsDataSortedAscending {
			[Register ("isDataSortedAscending", "()Z", "GetIsDataSortedAscendingHandler")]
			get;
		}

		// Managed convenience property over FifoCapacity that converts between java.lang.Integer
		// and int?. It has no Register attribute, so Java does not see it.
		public int? FifoCapacityValue
		{
			get
			{
				// A null FifoCapacity gives null through the ?. operator; otherwise the boxed
				// value is unboxed, so an Integer holding 1000 gives 1000.
				return FifoCapacity?.IntValue();
			}
			set
			{
				// Setting null stores null in FifoCapacity, while a value such as 500 is first
				// boxed with Integer.ValueOf(500). Both go through the abstract setter, so the
				// subclass decides what each one means.
				FifoCapacity = value.HasValue ? global::Java.Lang.Integer.ValueOf(value.Value) : null;
			}
		}
	}
}
