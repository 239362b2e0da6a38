/*
 * Wraps a Java rendering object whose int ids select layers that accept queued operations and can
 * be drawn. Managed code can create it, fetch a layer by id, queue work on that layer and draw
 * either object. Every member forwards across JNI: a method ID is looked up on first use, cached
 * in a static field, and then used to call the Java method on Handle. Get wraps the returned Java
 * layer in the nested RenderOperationLayer type, whose Enqueue and OnDraw forward in the same way.
 * Both classes are sealed, so their calls go straight to Java with no test for managed overrides.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Rendering
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/rendering/RenderOperationLayers", DoNotGenerateAcw=true)]
	public sealed class RenderOperationLayers : global::SciChart.Core.Framework.DisposableBase, global::SciChart.Drawing.Common.IDrawable {
		/// <summary>
		/// Holds the Java class reference; class_ref passes this field by ref to FindClass, so the
		/// first lookup is stored here and reused on later accesses.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/rendering/RenderOperationLayers", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and which
		/// managed type this wrapper binds; both point at RenderOperationLayers itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RenderOperationLayers); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/field[@name='AXIS_BANDS']"
		[global::Android.Runtime.Register ("AXIS_BANDS")]
		public const int AxisBands = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/field[@name='AXIS_MAJOR_GRID_LINES']"
		[global::Android.Runtime.Register ("AXIS_MAJOR_GRID_LINES")]
		public const int AxisMajorGridLines = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/field[@name='AXIS_MINOR_GRID_LINES']"
		[global::Android.Runtime.Register ("AXIS_MINOR_GRID_LINES")]
		public const int AxisMinorGridLines = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/field[@name='RENDERABLE_SERIES']"
		[global::Android.Runtime.Register ("RENDERABLE_SERIES")]
		public const int RenderableSeries = (int) 3;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/constructor[@name='RenderOperationLayers' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RenderOperationLayers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists and this managed object is only
			// being attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (RenderOperationLayers)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is resolved once and kept in id_ctor, so later
			// instances skip the lookup.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is set between StartCreateInstance and FinishCreateInstance, so the
			// managed peer is bound to the Java object before the Java constructor body runs;
			// TransferLocalRef gives the new local reference to this wrapper.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor;

		/// <summary>
		/// Wraps an existing Java reference instead of creating one; transfer states whether this
		/// wrapper takes ownership of that reference.
		/// </summary>
		internal RenderOperationLayers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public override void Dispose ()
		{
			// Each call forwards to the Java dispose method on Handle, using the method ID cached
			// on first use.
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_dispose);
		}

		static IntPtr id_get_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/scichart/charting/visuals/rendering/RenderOperationLayers$RenderOperationLayer;", "")]
		public unsafe global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers.RenderOperationLayer Get (int layerId)
		{
			// The JNI signature takes an int and returns the nested Java class, whose name is
			// written with $ as RenderOperationLayers$RenderOperationLayer.
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/scichart/charting/visuals/rendering/RenderOperationLayers$RenderOperationLayer;");
			// Arguments go in a stack-allocated JValue buffer with one slot per Java parameter;
			// layerId is passed as a plain int.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (layerId);
			// The returned local reference is wrapped in a RenderOperationLayer peer, which takes
			// it over through TransferLocalRef; a null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Rendering.RenderOperationLayers.RenderOperationLayer> (JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers']/method[@name='onDraw' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D']]"
		[Register ("onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V", "")]
		public unsafe void OnDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager)
		{
			if (id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == IntPtr.Zero)
				id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V");
			// Both arguments are passed as Java object references in the order of the signature,
			// render context first and asset manager second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (renderContext);
			__args [1] = new JValue (assetManager);
			JNIEnv.CallVoidMethod  (Handle, id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers.RenderOperationLayer']"
		[global::Android.Runtime.Register ("com/scichart/charting/visuals/rendering/RenderOperationLayers$RenderOperationLayer", DoNotGenerateAcw=true)]
		public sealed class RenderOperationLayer : global::SciChart.Core.Framework.DisposableBase, global::SciChart.Drawing.Common.IDrawable {
			/// <summary>
			/// Separate class handle for the nested Java class; its name uses $ to join the outer
			/// and inner names.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/scichart/charting/visuals/rendering/RenderOperationLayers$RenderOperationLayer", ref java_class_handle);
				}
			}

			/// <summary>
			/// Both threshold members point at RenderOperationLayer, so the runtime treats this
			/// wrapper as binding exactly the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RenderOperationLayer); }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers.RenderOperationLayer']/constructor[@name='RenderOperationLayers.RenderOperationLayer' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public RenderOperationLayer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means this wrapper is being attached to an existing Java
				// layer, such as one returned from Get, so construction stops here.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (RenderOperationLayer)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// This id_ctor is a separate static from the outer class's field, because each
				// constructor ID belongs to its own Java class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// As in the outer constructor, the handle is bound before FinishCreateInstance
				// runs the Java constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			static IntPtr id_ctor;

			/// <summary>
			/// Reached when Get wraps a Java layer that already exists; transfer decides ownership
			/// of the reference.
			/// </summary>
			internal RenderOperationLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_dispose;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers.RenderOperationLayer']/method[@name='dispose' and count(parameter)=0]"
			[Register ("dispose", "()V", "")]
			public override void Dispose ()
			{
				// Forwards to the nested Java class's dispose; the method ID is resolved against
				// this class's class_ref, not the outer one.
				if (id_dispose == IntPtr.Zero)
					id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_dispose);
			}

			static IntPtr id_enqueue_Lcom_scichart_core_common_Action2_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers.RenderOperationLayer']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='com.scichart.core.common.Action2']]"
			[Register ("enqueue", "(Lcom/scichart/core/common/Action2;)V", "")]
			public unsafe void Enqueue (global::SciChart.Core.Common.IAction2 operation)
			{
				// The signature takes a Java Action2; the managed IAction2 must therefore stand
				// for a Java object, because it is passed by its Java reference.
				if (id_enqueue_Lcom_scichart_core_common_Action2_ == IntPtr.Zero)
					id_enqueue_Lcom_scichart_core_common_Action2_ = JNIEnv.GetMethodID (class_ref, "enqueue", "(Lcom/scichart/core/common/Action2;)V");
				// The operation is handed to Java as one object reference; what Java does with it,
				// and when, is decided on the Java side.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (operation);
				JNIEnv.CallVoidMethod  (Handle, id_enqueue_Lcom_scichart_core_common_Action2_, __args);
			}

			static IntPtr id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.rendering']/class[@name='RenderOperationLayers.RenderOperationLayer']/method[@name='onDraw' and count(parameter)=2 and parameter[1][@type='com.scichart.drawing.common.IRenderContext2D'] and parameter[2][@type='com.scichart.drawing.common.IAssetManager2D']]"
			[Register ("onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V", "")]
			public unsafe void OnDraw (global::SciChart.Drawing.Common.IRenderContext2D renderContext, global::SciChart.Drawing.Common.IAssetManager2D assetManager)
			{
				// onDraw on the layer has the same JNI signature as on the outer class but its own
				// cached ID, because method IDs are per class.
				if (id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ == IntPtr.Zero)
					id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Lcom/scichart/drawing/common/IRenderContext2D;Lcom/scichart/drawing/common/IAssetManager2D;)V");
				// Context and asset manager fill the two argument slots in signature order before
				// the void call is made.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (renderContext);
				__args [1] = new JValue (assetManager);
				JNIEnv.CallVoidMethod  (Handle, id_onDraw_Lcom_scichart_drawing_common_IRenderContext2D_Lcom_scichart_drawing_common_IAssetManager2D_, __args);
			}
		}

	}
}
