/*
 * Wraps the Java pie drawing manager so .NET code can create one and call drawPieSegments, and so
 * a .NET subclass can override that method. Outbound calls turn the segment list into a local JNI
 * list handle, invoke Java, and delete that handle afterwards. Inbound calls from Java reach the
 * handler named in the Register attribute; it returns a cached delegate to n_DrawPieSegments,
 * which resolves the managed object and list and calls the virtual method. The class handle,
 * constructor ID, method ID and delegate sit in static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using SciChart.Charting.Visuals.RenderableSeries.Data;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	[Register("com/scichart/charting/visuals/renderableSeries/PieDrawingManager", DoNotGenerateAcw = true)]
	public class PieDrawingManager : PieDonutDrawingManagerBase, IPieDrawingManager, IPieDonutDrawingManagerBase, IJavaObject, IDisposable
	{
		/// <summary>
		/// Filled in lazily by FindClass through class_ref and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;

		private static IntPtr id_ctor;

		private static Delegate cb_drawPieSegments_Ljava_util_List_F;

		private static IntPtr id_drawPieSegments_Ljava_util_List_F;

		internal static IntPtr class_ref => JNIEnv.FindClass("com/scichart/charting/visuals/renderableSeries/PieDrawingManager", ref java_class_handle);

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof(PieDrawingManager);

		/// <summary>
		/// Used when wrapping a Java object that already exists, rather than creating a new one.
		/// </summary>
		protected PieDrawingManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public PieDrawingManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance is already bound to a Java object, so creating
			// another one is skipped.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// For a .NET subclass, the instance is created from the managed type, so that the
			// subclass's Java peer is built and its overrides can be reached from Java.
			if (GetType() != typeof(PieDrawingManager))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
				return;
			}
			if (id_ctor == IntPtr.Zero)
			{
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			}
			// TransferLocalRef hands the local reference returned by StartCreateInstance to the
			// wrapper, which then manages it.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
		}

		/// <summary>
		/// The delegate is created on first request only, and keeping it in a static field also
		/// keeps it alive while native code may call it.
		/// </summary>
		private static Delegate GetDrawPieSegments_Ljava_util_List_FHandler()
		{
			if (cb_drawPieSegments_Ljava_util_List_F == null)
			{
				cb_drawPieSegments_Ljava_util_List_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, float>(n_DrawPieSegments_Ljava_util_List_F));
			}
			return cb_drawPieSegments_Ljava_util_List_F;
		}

		private static void n_DrawPieSegments_Ljava_util_List_F(IntPtr jnienv, IntPtr native__this, IntPtr native_segments, float selectedSegmentOffset)
		{
			// DoNotTransfer is used because these references belong to the incoming JNI call, so
			// the wrappers must not release them.
			PieDrawingManager manager = Java.Lang.Object.GetObject<PieDrawingManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IList<PieSegmentRenderPassData> segments = JavaList<PieSegmentRenderPassData>.FromJniHandle(native_segments, JniHandleOwnership.DoNotTransfer);
			manager.DrawPieSegments(segments, selectedSegmentOffset);
		}

		[Register("drawPieSegments", "(Ljava/util/List;F)V", "GetDrawPieSegments_Ljava_util_List_FHandler")]
		public virtual unsafe void DrawPieSegments(IList<PieSegmentRenderPassData> segments, float selectedSegmentOffset)
		{
			if (id_drawPieSegments_Ljava_util_List_F == IntPtr.Zero)
			{
				id_drawPieSegments_Ljava_util_List_F = JNIEnv.GetMethodID(class_ref, "drawPieSegments", "(Ljava/util/List;F)V");
			}
			// The local list handle is deleted in the finally block, even if the Java call throws.
			IntPtr nativeSegments = JavaList<PieSegmentRenderPassData>.ToLocalJniHandle(segments);
			try
			{
				JValue* args = stackalloc JValue[2];
				args[0] = new JValue(nativeSegments);
				args[1] = new JValue(selectedSegmentOffset);
				// Only the exact type uses a virtual call. A subclass calling its base would
				// otherwise be routed back through its Java peer to its own managed override and
				// recurse, so it calls the Java implementation non-virtually. That method ID is
				// looked up on each such call and not cached.
				if (GetType() == ThresholdType)
				{
					JNIEnv.CallVoidMethod(Handle, id_drawPieSegments_Ljava_util_List_F, args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "drawPieSegments", "(Ljava/util/List;F)V"), args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeSegments);
			}
		}
	}
}
