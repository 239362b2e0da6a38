/*
 * Binds the Java translate transformation for stacked series render pass data. It derives from
 * TranslateXyTransformation, not the base used by the high-low and OHLC types. It adds only a
 * constructor taking a Class and a float offset. Every other member comes from its base.
 */
using System;
using Android.Runtime;


namespace SciChart.Charting.Visuals.Animations
{
	/// <java-name>
	/// com/scichart/charting/visuals/animations/TranslateStackedXyTransformation
	/// </java-name>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TranslateStackedXyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.StackedSeriesRenderPassData"})]
	public class TranslateStackedXyTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation {

		// A separate class cache, so ThresholdClass names this Java class rather than the
		// parent's.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TranslateStackedXyTransformation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Lets the runtime tell this exact type apart from a managed subclass.
		protected override global::System.Type ThresholdType {
			get { return typeof (TranslateStackedXyTransformation); }
		}

		protected TranslateStackedXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_F;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateStackedXyTransformation']/constructor[@name='TranslateStackedXyTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateStackedXyTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the runtime has already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (rpdType);
				__args [1] = new JValue (offset);
				// A subclass gets the Java type registered for it, built with the same two
				// arguments.
				if (GetType () != typeof (TranslateStackedXyTransformation)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
					id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
				// Ownership of the new local reference passes to this wrapper before the Java
				// constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
			} finally {
			}
		}

	}
}
