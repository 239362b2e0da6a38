/*
 * Wraps a Java hit-test series info object so C# code can read and write its public fields, build
 * it around a renderable series, and call its formatting and update methods. Each field property
 * looks up a JNI field ID on first use, caches it in a static, and then reads or writes the Java
 * object through Handle, so no field value is held on the C# side. Methods are called the same way
 * through cached method IDs. The static n_Update callbacks let Java reach C# overrides of Update.
 * Each Update picks virtual or nonvirtual Java dispatch by comparing the runtime type with
 * ThresholdType.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries.HitTest
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']"
	[Register ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.IRenderableSeries"})]
	public class SeriesInfo : global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfoCore, global::SciChart.Charting.Visuals.RenderableSeries.HitTest.IHitTestInfoUpdatable {
		
		// Zero means the ID is not yet resolved; after the first lookup it is kept for the life of
		// the process, and the other jfieldId and id_ statics follow the same rule.
		static IntPtr dataSeriesIndex_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/field[@name='dataSeriesIndex']"
		[Register ("dataSeriesIndex")]
		public int DataSeriesIndex {
			// Resolves the field ID against class_ref on first use, then reads the int straight
			// from the Java object, so each read crosses JNI and reflects whatever the Java side
			// last stored.
			get {
				if (dataSeriesIndex_jfieldId == IntPtr.Zero)
					dataSeriesIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesIndex", "I");
				return JNIEnv.GetIntField (Handle, dataSeriesIndex_jfieldId);
			}
			// Writes go straight into the Java field with nothing cached in C#, so a later
			// Java-side change replaces the value seen here.
			set {
				if (dataSeriesIndex_jfieldId == IntPtr.Zero)
					dataSeriesIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesIndex", "I");
				JNIEnv.SetField (Handle, dataSeriesIndex_jfieldId, value);
			}
		}

		static IntPtr dataSeriesType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/field[@name='dataSeriesType']"
		[Register ("dataSeriesType")]
		public global::SciChart.Charting.Model.DataSeries.DataSeriesType DataSeriesType {
			get {
				if (dataSeriesType_jfieldId == IntPtr.Zero)
					dataSeriesType_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesType", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands it to
				// the returned wrapper, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.DataSeries.DataSeriesType> (JNIEnv.GetObjectField (Handle, dataSeriesType_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dataSeriesType_jfieldId == IntPtr.Zero)
					dataSeriesType_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSeriesType", "Lcom/scichart/charting/model/dataSeries/DataSeriesType;");
				// The local reference exists only for the SetField call, and the finally block
				// deletes it even if SetField throws; the Java field keeps its own reference to
				// the object, so the stored value survives the delete.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, dataSeriesType_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr isWithinDataBounds_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/field[@name='isWithinDataBounds']"
		[Register ("isWithinDataBounds")]
		public bool IsWithinDataBounds {
			get {
				if (isWithinDataBounds_jfieldId == IntPtr.Zero)
					isWithinDataBounds_jfieldId = JNIEnv.GetFieldID (class_ref, "isWithinDataBounds", "Z");
				return JNIEnv.GetBooleanField (Handle, isWithinDataBounds_jfieldId);
			}
			set {
				if (isWithinDataBounds_jfieldId == IntPtr.Zero)
					isWithinDataBounds_jfieldId = JNIEnv.GetFieldID (class_ref, "isWithinDataBounds", "Z");
				JNIEnv.SetField (Handle, isWithinDataBounds_jfieldId, value);
			}
		}

		static IntPtr xyCoordinate_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/field[@name='xyCoordinate']"
		[Register ("xyCoordinate")]
		public global::Android.Graphics.PointF XyCoordinate {
			get {
				if (xyCoordinate_jfieldId == IntPtr.Zero)
					xyCoordinate_jfieldId = JNIEnv.GetFieldID (class_ref, "xyCoordinate", "Landroid/graphics/PointF;");
				// The result wraps the same Java PointF that the field holds, so changing its X or
				// Y from C# changes the point inside the Java object.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.GetObjectField (Handle, xyCoordinate_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xyCoordinate_jfieldId == IntPtr.Zero)
					xyCoordinate_jfieldId = JNIEnv.GetFieldID (class_ref, "xyCoordinate", "Landroid/graphics/PointF;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, xyCoordinate_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// FindClass fills this through its ref argument on the first call, and class_ref then
		// returns the cached reference without a new lookup.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/hitTest/SeriesInfo", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType name the Java and C# types this wrapper belongs to;
		// both Update methods compare against them to choose their dispatch path.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesInfo); }
		}

		// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		// takes over the given reference.
		protected SeriesInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_;
		[Register (".ctor", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V", "")]
		public unsafe SeriesInfo (global::Java.Lang.Object renderableSeries) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a subclass constructor or the runtime has created the
			// Java object, and in that case no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			// The series becomes a local reference for the constructor call and is released in the
			// finally block, whichever branch runs.
			IntPtr native_renderableSeries = JNIEnv.ToLocalJniHandle (renderableSeries);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_renderableSeries);
				// For a C# subclass, the Java object must be an instance of that subclass's own
				// Java peer type so that Java calls to overridden methods reach the subclass; it
				// is therefore created from the managed type and signature instead of the cached
				// SeriesInfo constructor ID.
				if (GetType () != typeof (SeriesInfo)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V", __args);
					return;
				}

				// For exact SeriesInfo, the constructor ID is resolved once. StartCreateInstance
				// returns a local reference that SetHandle takes over, and FinishCreateInstance
				// then runs the Java constructor with the same arguments.
				if (id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ == IntPtr.Zero)
					id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_renderableSeries);
			}
		}

		static IntPtr id_getRenderableSeries;
		// Hides the base RenderableSeries field property. It calls the Java getter instead of
		// reading the base field typed as IRenderableSeriesCore, and so returns the series as
		// IRenderableSeries.
		public new unsafe global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries RenderableSeries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/method[@name='getRenderableSeries' and count(parameter)=0]"
			[Register ("getRenderableSeries", "()Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;", "")]
			get {
				if (id_getRenderableSeries == IntPtr.Zero)
					id_getRenderableSeries = JNIEnv.GetMethodID (class_ref, "getRenderableSeries", "()Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeries), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_formatXCursorValue_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/method[@name='formatXCursorValue' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[Register ("formatXCursorValue", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "")]
		protected unsafe global::Java.Lang.ICharSequence FormatXCursorValueFormatted (global::Java.Lang.IComparable xValue)
		{
			if (id_formatXCursorValue_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_formatXCursorValue_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatXCursorValue", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (xValue);
			// The returned local reference is handed to the ICharSequence wrapper built here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatXCursorValue_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
		}

		protected string FormatXCursorValue (global::Java.Lang.IComparable xValue)
		{
			// When the Java formatter returns null, the ?. operator skips ToString and null is
			// returned; otherwise the char sequence is converted to a C# string.
			return FormatXCursorValueFormatted (xValue)?.ToString ();
		}

		static IntPtr id_formatYCursorValue_Ljava_lang_Comparable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/method[@name='formatYCursorValue' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[Register ("formatYCursorValue", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "")]
		protected unsafe global::Java.Lang.ICharSequence FormatYCursorValueFormatted (global::Java.Lang.IComparable yValue)
		{
			if (id_formatYCursorValue_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_formatYCursorValue_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatYCursorValue", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yValue);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatYCursorValue_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
		}

		protected string FormatYCursorValue (global::Java.Lang.IComparable yValue)
		{
			// Same null pass-through as FormatXCursorValue, applied to the Y value.
			return FormatYCursorValueFormatted (yValue)?.ToString ();
		}

		static Delegate cb_update;
#pragma warning disable 0169
		// This connector is named in the Register attribute on Update. The runtime uses it when a
		// C# subclass overrides Update, and the delegate is built once and cached in cb_update.
		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null)
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			return cb_update;
		}

		// Java enters here when the peer of a C# subclass runs update. The Java this is looked up
		// with DoNotTransfer because the reference belongs to the JNI call, and the virtual Update
		// then runs the subclass override.
		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update ();
		}
#pragma warning restore 0169

		static IntPtr id_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "GetUpdateHandler")]
		public virtual unsafe void Update ()
		{
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			// When the object is exactly SeriesInfo, a normal virtual Java call lets Java
			// subclasses override update. For a C# subclass, the Java peer's update calls back
			// into C#, so a base.Update inside the override must call SeriesInfo's update
			// nonvirtually or it would reenter the override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_update);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "()V"));
		}

		static Delegate cb_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ZHandler ()
		{
			if (cb_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z == null)
				cb_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_Update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z);
			return cb_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z;
		}

		// Both Java references are wrapped with DoNotTransfer, which leaves them owned by the JNI
		// call frame; interpolate arrives as a plain bool.
		static void n_Update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_hitTestInfo, bool interpolate)
		{
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.SeriesInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo> (native_hitTestInfo, JniHandleOwnership.DoNotTransfer);
			__this.Update (hitTestInfo, interpolate);
		}
#pragma warning restore 0169

		static IntPtr id_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries.hitTest']/class[@name='SeriesInfo']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.visuals.renderableSeries.hitTest.HitTestInfo'] and parameter[2][@type='boolean']]"
		[Register ("update", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;Z)V", "GetUpdate_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_ZHandler")]
		public unsafe virtual void Update (global::SciChart.Charting.Visuals.RenderableSeries.HitTest.HitTestInfo hitTestInfo, bool interpolate)
		{
			if (id_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z == IntPtr.Zero)
				id_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;Z)V");
			// The arguments are packed in Java parameter order, HitTestInfo and then boolean, to
			// match the signature used for the method ID.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (hitTestInfo);
			__args [1] = new JValue (interpolate);
			// Same dispatch rule as the parameterless Update; the nonvirtual path looks up its
			// method ID on every call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_charting_visuals_renderableSeries_hitTest_HitTestInfo_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/renderableSeries/hitTest/HitTestInfo;Z)V"), __args);
		}
		
	}
}
