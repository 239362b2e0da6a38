/*
 * Binds a Java tooltip chart modifier class to a managed type through JNI, so managed code can
 * create it and read or write its settings. Each constructor either keeps an already attached Java
 * object or allocates one, choosing the class from the runtime managed type. Each property looks
 * up the Java method ID on first use and caches it. It then calls the getter or setter: virtually
 * for this exact type, and nonvirtually on ThresholdClass for managed subclasses. The static n_
 * methods run the other way: Java calls them through delegates built by the Get...Handler methods,
 * and they forward into the managed, possibly overridden, properties.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']"
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/TooltipModifier", DoNotGenerateAcw=true)]
	public class TooltipModifier : global::SciChart.Charting.Modifiers.TooltipModifierBase {
		/// <summary>
		/// Cache for the Java class reference. It stays zero until class_ref first runs, and "new"
		/// gives this type its own slot apart from the base type's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives the cache by ref, so only the first read resolves the class name and
		/// later reads return the stored handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/TooltipModifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used as the target of nonvirtual calls when the runtime type is a managed
		/// subclass, so the Java code at this level runs instead of dispatching back into a managed
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every overridable accessor. Equality means no managed
		/// subclass sits in between, so plain virtual JNI calls are enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TooltipModifier); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the passed
		/// reference or leaves it with the caller.
		/// </summary>
		protected TooltipModifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on the first direct
		/// construction and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/constructor[@name='TooltipModifier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TooltipModifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this instance, so no
			// second one is created and the existing binding is kept.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created by managed type and signature so its
			// own Java-side class is used rather than this one. Allocation and the Java
			// constructor call are separate steps, so SetHandle attaches the peer before the Java
			// constructor runs.
			if (GetType () != typeof (TooltipModifier)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Lazy lookup: the ID is fetched once and reused by every later construction of this
			// exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference returned by the allocation to this
			// wrapper, which then owns it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/constructor[@name='TooltipModifier' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.behaviors.CrossDrawableBehavior']]"
		[Register (".ctor", "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", "")]
		public unsafe TooltipModifier (global::SciChart.Charting.Modifiers.Behaviors.CrossDrawableBehavior crossDrawableBehavior) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One JNI argument slot on the stack, valid only for this call; the JValue carries the
			// Java handle of the behavior object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (crossDrawableBehavior);
			if (GetType () != typeof (TooltipModifier)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", __args);
				return;
			}

			// Each constructor signature gets its own cached ID, since GetMethodID resolves by
			// name plus signature and "<init>" alone does not pick an overload.
			if (id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_, __args);
		}

		/// <summary>
		/// Cache for the two-argument constructor whose second Java parameter is a primitive int,
		/// matching the "I" in its signature.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/constructor[@name='TooltipModifier' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.modifiers.behaviors.CrossDrawableBehavior'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;I)V", "")]
		public unsafe TooltipModifier (global::SciChart.Charting.Modifiers.Behaviors.CrossDrawableBehavior crossDrawableBehavior, int tooltipContainerLayoutResId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two slots in Java parameter order: the behavior object first, then the int layout
			// resource ID, copied by value.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (crossDrawableBehavior);
			__args [1] = new JValue (tooltipContainerLayoutResId);
			if (GetType () != typeof (TooltipModifier)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;I)V", __args);
				return;
			}

			if (id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_I == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_I, __args);
		}

		/// <summary>
		/// Cache for the protected constructor that supplies both behaviors; only subclasses can
		/// reach it.
		/// </summary>
		static IntPtr id_ctor_Lcom_scichart_charting_modifiers_behaviors_TooltipBehavior_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/constructor[@name='TooltipModifier' and count(parameter)=2 and parameter[1][@type='com.scichart.charting.modifiers.behaviors.TooltipBehavior'] and parameter[2][@type='com.scichart.charting.modifiers.behaviors.CrossDrawableBehavior']]"
		[Register (".ctor", "(Lcom/scichart/charting/modifiers/behaviors/TooltipBehavior;Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", "")]
		protected unsafe TooltipModifier (global::SciChart.Charting.Modifiers.Behaviors.TooltipBehavior tooltipBehavior, global::SciChart.Charting.Modifiers.Behaviors.CrossDrawableBehavior crossDrawableBehavior) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The tooltip behavior goes in slot 0 and the cross-drawable behavior in slot 1,
			// matching the declared Java parameter order of the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (tooltipBehavior);
			__args [1] = new JValue (crossDrawableBehavior);
			if (GetType () != typeof (TooltipModifier)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/charting/modifiers/behaviors/TooltipBehavior;Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/charting/modifiers/behaviors/TooltipBehavior;Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V", __args);
				return;
			}

			if (id_ctor_Lcom_scichart_charting_modifiers_behaviors_TooltipBehavior_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_charting_modifiers_behaviors_TooltipBehavior_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/charting/modifiers/behaviors/TooltipBehavior;Lcom/scichart/charting/modifiers/behaviors/CrossDrawableBehavior;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_TooltipBehavior_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_charting_modifiers_behaviors_TooltipBehavior_Lcom_scichart_charting_modifiers_behaviors_CrossDrawableBehavior_, __args);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getCustomPointOffset; it stays null until its
		/// handler is first requested.
		/// </summary>
		static Delegate cb_getCustomPointOffset;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the getter's Register attribute and supplies the callback when
		/// a subclass's native method is registered. The static field both caches the delegate and
		/// keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate GetGetCustomPointOffsetHandler ()
		{
			if (cb_getCustomPointOffset == null)
				cb_getCustomPointOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomPointOffset);
			return cb_getCustomPointOffset;
		}

		/// <summary>
		/// Java passes its own "this", resolved with DoNotTransfer because the caller still owns
		/// that reference. The managed property, which an override may replace, is read, and its
		/// result becomes a new local reference that Java receives.
		/// </summary>
		static IntPtr n_GetCustomPointOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CustomPointOffset);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter counterpart of the callback above, created lazily in the same way.
		/// </summary>
		static Delegate cb_setCustomPointOffset_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetSetCustomPointOffset_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setCustomPointOffset_Landroid_graphics_PointF_ == null)
				cb_setCustomPointOffset_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomPointOffset_Landroid_graphics_PointF_);
			return cb_setCustomPointOffset_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Both incoming references stay owned by the Java caller, so each is only looked up, not
		/// taken over, before the value is assigned through the managed property setter.
		/// </summary>
		static void n_SetCustomPointOffset_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customPointOffset)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF customPointOffset = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_customPointOffset, JniHandleOwnership.DoNotTransfer);
			__this.CustomPointOffset = customPointOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are cached separately because they are distinct Java methods with
		/// different signatures.
		/// </summary>
		static IntPtr id_getCustomPointOffset;
		static IntPtr id_setCustomPointOffset_Landroid_graphics_PointF_;
		public virtual unsafe global::Android.Graphics.PointF CustomPointOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='getCustomPointOffset' and count(parameter)=0]"
			[Register ("getCustomPointOffset", "()Landroid/graphics/PointF;", "GetGetCustomPointOffsetHandler")]
			get {
				if (id_getCustomPointOffset == IntPtr.Zero)
					id_getCustomPointOffset = JNIEnv.GetMethodID (class_ref, "getCustomPointOffset", "()Landroid/graphics/PointF;");
				// For this exact type, a virtual call goes through the cached ID. For a subclass,
				// the call is nonvirtual on ThresholdClass: a virtual one would reach the Java
				// override, which calls back into the managed override and would loop when that
				// override calls base. The ID in that branch is looked up on each call rather than
				// cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod (Handle, id_getCustomPointOffset), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCustomPointOffset", "()Landroid/graphics/PointF;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='setCustomPointOffset' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
			[Register ("setCustomPointOffset", "(Landroid/graphics/PointF;)V", "GetSetCustomPointOffset_Landroid_graphics_PointF_Handler")]
			set {
				if (id_setCustomPointOffset_Landroid_graphics_PointF_ == IntPtr.Zero)
					id_setCustomPointOffset_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "setCustomPointOffset", "(Landroid/graphics/PointF;)V");
				// The value's Java handle goes in the single argument slot, which lives only for
				// this setter call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter, for the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCustomPointOffset_Landroid_graphics_PointF_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomPointOffset", "(Landroid/graphics/PointF;)V"), __args);
			}
		}

		/// <summary>
		/// Callback delegate for Java reads of the marker placement, built on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_getMarkerPlacement;
#pragma warning disable 0169
		static Delegate GetGetMarkerPlacementHandler ()
		{
			if (cb_getMarkerPlacement == null)
				cb_getMarkerPlacement = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkerPlacement);
			return cb_getMarkerPlacement;
		}

		static IntPtr n_GetMarkerPlacement (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and returns the placement as a fresh local reference that
			// Java takes over.
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MarkerPlacement);
		}
#pragma warning restore 0169

		static Delegate cb_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_;
#pragma warning disable 0169
		static Delegate GetSetMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_Handler ()
		{
			if (cb_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_ == null)
				cb_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_);
			return cb_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_;
		}

		static void n_SetMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markerPlacement)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The placement argument is borrowed from Java, so it is wrapped without taking
			// ownership.
			global::SciChart.Charting.Modifiers.Placement markerPlacement = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Placement> (native_markerPlacement, JniHandleOwnership.DoNotTransfer);
			__this.MarkerPlacement = markerPlacement;
		}
#pragma warning restore 0169

		static IntPtr id_getMarkerPlacement;
		static IntPtr id_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_;
		public virtual unsafe global::SciChart.Charting.Modifiers.Placement MarkerPlacement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='getMarkerPlacement' and count(parameter)=0]"
			[Register ("getMarkerPlacement", "()Lcom/scichart/charting/modifiers/Placement;", "GetGetMarkerPlacementHandler")]
			get {
				if (id_getMarkerPlacement == IntPtr.Zero)
					id_getMarkerPlacement = JNIEnv.GetMethodID (class_ref, "getMarkerPlacement", "()Lcom/scichart/charting/modifiers/Placement;");
				// Wrapped with TransferLocalRef, so the reference returned by the Java call
				// belongs to this wrapper afterwards.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Placement> (JNIEnv.CallObjectMethod (Handle, id_getMarkerPlacement), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.Placement> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerPlacement", "()Lcom/scichart/charting/modifiers/Placement;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='setMarkerPlacement' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.Placement']]"
			[Register ("setMarkerPlacement", "(Lcom/scichart/charting/modifiers/Placement;)V", "GetSetMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_Handler")]
			set {
				if (id_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_ == IntPtr.Zero)
					id_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_ = JNIEnv.GetMethodID (class_ref, "setMarkerPlacement", "(Lcom/scichart/charting/modifiers/Placement;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Managed subclasses go through the nonvirtual path, so a setter reached from a
				// base call does not bounce back into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMarkerPlacement_Lcom_scichart_charting_modifiers_Placement_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMarkerPlacement", "(Lcom/scichart/charting/modifiers/Placement;)V"), __args);
			}
		}

		/// <summary>
		/// Offset is a primitive float, so its callbacks and accessors pass the value directly with
		/// no handle conversion.
		/// </summary>
		static Delegate cb_getOffset;
#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOffset);
			return cb_getOffset;
		}

		/// <summary>
		/// Returns the float straight to Java; unlike the object callbacks, there is no local
		/// reference to create.
		/// </summary>
		static float n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		static Delegate cb_setOffset_F;
#pragma warning disable 0169
		static Delegate GetSetOffset_FHandler ()
		{
			if (cb_setOffset_F == null)
				cb_setOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetOffset_F);
			return cb_setOffset_F;
		}

		/// <summary>
		/// The float arrives by value, so only the managed peer needs resolving before assignment.
		/// </summary>
		static void n_SetOffset_F (IntPtr jnienv, IntPtr native__this, float offset)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Offset = offset;
		}
#pragma warning restore 0169

		static IntPtr id_getOffset;
		static IntPtr id_setOffset_F;
		public virtual unsafe float Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='getOffset' and count(parameter)=0]"
			[Register ("getOffset", "()F", "GetGetOffsetHandler")]
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()F");
				// Float-returning JNI calls are used, so the result needs no unwrapping into a
				// managed object.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getOffset);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffset", "()F"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='setOffset' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setOffset", "(F)V", "GetSetOffset_FHandler")]
			set {
				if (id_setOffset_F == IntPtr.Zero)
					id_setOffset_F = JNIEnv.GetMethodID (class_ref, "setOffset", "(F)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue holds the float itself in the argument slot.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOffset_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOffset", "(F)V"), __args);
			}
		}

		/// <summary>
		/// Cache for the paint getter's method ID; this property has no setter and no Java
		/// callback.
		/// </summary>
		static IntPtr id_getTooltipPointMarkerPaint;
		/// <summary>
		/// Not virtual and registered with an empty handler name, so Java has no path into a
		/// managed override. The getter makes a plain virtual JNI call with no ThresholdType check.
		/// </summary>
		public unsafe global::Android.Graphics.Paint TooltipPointMarkerPaint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='getTooltipPointMarkerPaint' and count(parameter)=0]"
			[Register ("getTooltipPointMarkerPaint", "()Landroid/graphics/Paint;", "")]
			get {
				if (id_getTooltipPointMarkerPaint == IntPtr.Zero)
					id_getTooltipPointMarkerPaint = JNIEnv.GetMethodID (class_ref, "getTooltipPointMarkerPaint", "()Landroid/graphics/Paint;");
				// The returned local reference is handed to the wrapper object, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallObjectMethod (Handle, id_getTooltipPointMarkerPaint), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for Java reads of the tooltip position, created once and kept in this
		/// field.
		/// </summary>
		static Delegate cb_getTooltipPosition;
#pragma warning disable 0169
		static Delegate GetGetTooltipPositionHandler ()
		{
			if (cb_getTooltipPosition == null)
				cb_getTooltipPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTooltipPosition);
			return cb_getTooltipPosition;
		}

		static IntPtr n_GetTooltipPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed property's value into a local reference that becomes Java's
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.TooltipPosition);
		}
#pragma warning restore 0169

		static Delegate cb_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_;
#pragma warning disable 0169
		static Delegate GetSetTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_Handler ()
		{
			if (cb_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ == null)
				cb_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_);
			return cb_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_;
		}

		static void n_SetTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tooltipPosition)
		{
			global::SciChart.Charting.Modifiers.TooltipModifier __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipModifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is borrowed, so it is wrapped without ownership transfer
			// before it reaches the managed setter.
			global::SciChart.Charting.Modifiers.TooltipPosition tooltipPosition = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipPosition> (native_tooltipPosition, JniHandleOwnership.DoNotTransfer);
			__this.TooltipPosition = tooltipPosition;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled IDs for the position getter and setter.
		/// </summary>
		static IntPtr id_getTooltipPosition;
		static IntPtr id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_;
		public virtual unsafe global::SciChart.Charting.Modifiers.TooltipPosition TooltipPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='getTooltipPosition' and count(parameter)=0]"
			[Register ("getTooltipPosition", "()Lcom/scichart/charting/modifiers/TooltipPosition;", "GetGetTooltipPositionHandler")]
			get {
				if (id_getTooltipPosition == IntPtr.Zero)
					id_getTooltipPosition = JNIEnv.GetMethodID (class_ref, "getTooltipPosition", "()Lcom/scichart/charting/modifiers/TooltipPosition;");
				// Same split as the other overridable getters: a cached virtual call for this
				// exact type, and a nonvirtual lookup through ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipPosition> (JNIEnv.CallObjectMethod (Handle, id_getTooltipPosition), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.TooltipPosition> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipPosition", "()Lcom/scichart/charting/modifiers/TooltipPosition;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='TooltipModifier']/method[@name='setTooltipPosition' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.TooltipPosition']]"
			[Register ("setTooltipPosition", "(Lcom/scichart/charting/modifiers/TooltipPosition;)V", "GetSetTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_Handler")]
			set {
				if (id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ == IntPtr.Zero)
					id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_ = JNIEnv.GetMethodID (class_ref, "setTooltipPosition", "(Lcom/scichart/charting/modifiers/TooltipPosition;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Subclass instances take the nonvirtual path, so the Java setter at this level
				// runs directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipPosition_Lcom_scichart_charting_modifiers_TooltipPosition_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipPosition", "(Lcom/scichart/charting/modifiers/TooltipPosition;)V"), __args);
			}
		}

	}
}
