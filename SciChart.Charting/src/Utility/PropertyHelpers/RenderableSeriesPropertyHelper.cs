/*
 * Binds the Java RenderableSeriesPropertyHelper, a subclass of AttachableCollectionPropertyHelper
 * whose type parameter is bounded by IRenderableSeriesCore. It adds only its own class lookup and
 * a four-argument constructor taking the holder, an event id, an ObservableCollection and a second
 * event id; the other members come from the base binding. Construction follows the same two-step
 * path as PropertyHelper: a Java object is created for the exact runtime type, then its
 * constructor runs with the same arguments.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Utility.PropertyHelpers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='RenderableSeriesPropertyHelper']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/propertyHelpers/RenderableSeriesPropertyHelper", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"E extends com.scichart.charting.visuals.renderableSeries.IRenderableSeriesCore"})]
	public class RenderableSeriesPropertyHelper : global::SciChart.Charting.Utility.PropertyHelpers.AttachableCollectionPropertyHelper {

		// Filled on the first read of class_ref and reused afterwards.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/propertyHelpers/RenderableSeriesPropertyHelper", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType both name this class, so inherited members that
		// dispatch on them resolve against RenderableSeriesPropertyHelper's Java class.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RenderableSeriesPropertyHelper); }
		}

		// Wraps an existing Java object when one is handed to C#; no Java constructor runs.
		protected RenderableSeriesPropertyHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_ILcom_scichart_core_observable_ObservableCollection_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility.propertyHelpers']/class[@name='RenderableSeriesPropertyHelper']/constructor[@name='RenderableSeriesPropertyHelper' and count(parameter)=4 and parameter[1][@type='com.scichart.charting.utility.propertyHelpers.IPropertyHolder'] and parameter[2][@type='int'] and parameter[3][@type='com.scichart.core.observable.ObservableCollection'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;ILcom/scichart/core/observable/ObservableCollection;I)V", "")]
		public unsafe RenderableSeriesPropertyHelper (global::SciChart.Charting.Utility.PropertyHelpers.IPropertyHolder propertyHolder, int eventId, global::SciChart.Core.Observable.ObservableCollection selectedRenderableSeriesCollection, int selectedRenderableSeriesEventId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The order must match the JNI signature: holder, int event id, collection, then int
			// event id for the collection.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (propertyHolder);
			__args [1] = new JValue (eventId);
			__args [2] = new JValue (selectedRenderableSeriesCollection);
			__args [3] = new JValue (selectedRenderableSeriesEventId);
			// A C# subclass gets a Java object of the type registered for it, so Java overrides
			// dispatch into the managed subclass.
			if (GetType () != typeof (RenderableSeriesPropertyHelper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;ILcom/scichart/core/observable/ObservableCollection;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The constructor runs only after SetHandle has bound the new object, so callbacks
				// made during Java construction can find this instance.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;ILcom/scichart/core/observable/ObservableCollection;I)V", __args);
				return;
			}

			// The exact-type path uses a cached constructor ID looked up on this class by its full
			// signature.
			if (id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_ILcom_scichart_core_observable_ObservableCollection_I == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_ILcom_scichart_core_observable_ObservableCollection_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/utility/propertyHelpers/IPropertyHolder;ILcom/scichart/core/observable/ObservableCollection;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_ILcom_scichart_core_observable_ObservableCollection_I, __args),
					JniHandleOwnership.TransferLocalRef);
			// Two-step creation as above: allocate and bind, then run the Java constructor with
			// the four arguments.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_utility_propertyHelpers_IPropertyHolder_ILcom_scichart_core_observable_ObservableCollection_I, __args);
		}
	}

}
