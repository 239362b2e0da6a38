/*
 * Makes a Java tick-coordinates provider class usable from .NET as a managed peer. The Java class
 * handle is looked up once and cached, the parameterless constructor creates and binds the Java
 * object, and Update forwards to the Java update method. When Java calls update on an instance,
 * n_Update routes the call back into the managed Update, so a managed override takes over. For
 * managed subclasses, outgoing calls use a non-virtual JNI call, so the Java implementation runs
 * instead of looping back into the override.
 */
using Android.Runtime;
using SciChart.Charting.Numerics.TickCoordinatesProviders;
using System;

namespace SciChart.Charting.Numerics.TickCoordinatesProviders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/class[@name='DefaultTickCoordinatesProvider']"
	[global::Android.Runtime.Register("com/scichart/charting/numerics/tickCoordinatesProviders/DefaultTickCoordinatesProvider", DoNotGenerateAcw = true)]
	public class DefaultTickCoordinatesProvider : global::SciChart.Charting.Numerics.TickCoordinatesProviders.TickCoordinatesProviderBase, global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider, global::SciChart.Charting.Numerics.IAxisProviderBase, global::SciChart.Core.Framework.IAttachable
	{
		/// <summary>
		/// Filled on the first read of class_ref and reused after that; it stays zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Method id of the Java no-argument constructor, resolved only the first time this exact
		/// class is constructed directly.
		/// </summary>
		private static IntPtr id_ctor;

		/// <summary>
		/// Created once by GetUpdateHandler and kept in a static field, so the same delegate stays
		/// reachable for as long as Java may call it.
		/// </summary>
		private static Delegate? cb_update;

		private static IntPtr id_update;

		internal static new IntPtr class_ref
		{
			get
			{
				// The ref argument lets the lookup store its result in java_class_handle, so later
				// reads reuse the cached handle.
				return JNIEnv.FindClass("com/scichart/charting/numerics/tickCoordinatesProviders/DefaultTickCoordinatesProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof (DefaultTickCoordinatesProvider); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer tells the peer whether it takes
		/// over the given reference.
		/// </summary>
		protected DefaultTickCoordinatesProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/class[@name='DefaultTickCoordinatesProvider']/constructor[@name='DefaultTickCoordinatesProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DefaultTickCoordinatesProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this peer wraps an existing Java object, so no
			// new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java type, so the instance is built from
				// GetType() with a "()V" signature instead of from this class's cached constructor
				// id.
				if (GetType () != typeof (DefaultTickCoordinatesProvider)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Lazily resolved; the id is only valid against class_ref, which is why it is
				// cached beside it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null)
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			return cb_update;
		}

		/// <summary>
		/// Called from Java: it finds the managed peer for native__this without taking ownership of
		/// the reference, then makes a virtual call to Update so any managed override runs.
		/// </summary>
		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Numerics.TickCoordinatesProviders.DefaultTickCoordinatesProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Update ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics.tickCoordinatesProviders']/class[@name='DefaultTickCoordinatesProvider']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "GetUpdateHandler")]
		public override void Update ()
		{
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			// For the exact type, a virtual Java call is used. For a subclass, the Java method is
			// called non-virtually on ThresholdClass. Otherwise a base call from a managed
			// override would re-enter n_Update and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_update);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "()V"));
		}
	}
}
