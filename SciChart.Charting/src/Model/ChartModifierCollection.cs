/*
 * Wraps a Java chart modifier list so C# code can use it as an IList<IChartModifier>, and passes
 * chart notifications to the Java object through JNI. The IList members convert between
 * IChartModifier and Java.Lang.Object and hand the work to the base collection's Size, Get, Set,
 * Add, Remove and IndexOf methods. Each JNI method ID is looked up on its first use, kept in a
 * static field and reused after that. Constructors create the Java peer only when no handle exists
 * yet. Java can call OnCollectionChanged and OnPropertyChanged back through static n_ entry
 * points, which find the managed instance and call its virtual method.
 */
using Android.Runtime;
using SciChart.Charting.Modifiers;
using SciChart.Core.Observable;
using SciChart.Charting.Utility;
using SciChart.Charting.Visuals.Rendering;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SciChart.Charting.Model
{
    /// <summary>
    /// Maps this type to the named Java class; DoNotGenerateAcw keeps the Android build from
    /// emitting a Java callable wrapper for this type itself.
    /// </summary>
    [Register("com/scichart/charting/model/ChartModifierCollection", DoNotGenerateAcw = true)]
    public class ChartModifierCollection : ChartModifierCollectionBase, System.Collections.Generic.IList<IChartModifier>
    {
        /// <summary>
        /// Holds the Java class reference that class_ref fills through JNIEnv.FindClass on first
        /// access and reuses afterward.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// This and each id_ field below stays IntPtr.Zero until its method is first called; zero
        /// means the ID has not been looked up yet.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_ctor_Ljava_util_Collection_;
        static IntPtr id_onAnnotationsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onAnnotationsDrasticallyChanged;
        /// <summary>
        /// Delegate given to the JNI runtime for Java-to-managed calls of onCollectionChanged,
        /// built once by its Get...Handler method.
        /// </summary>
        static Delegate cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_;
        static Delegate cb_onPropertyChanged_I;
        static IntPtr id_onPropertyChanged_I;
        static IntPtr id_onRenderSurfaceRendered_Lcom_scichart_charting_visuals_rendering_RenderedMessage_;

        /// <summary>
        /// Hides the base enumerator with a typed one; the lambda uses a hard cast, so an element
        /// that is not an IChartModifier throws InvalidCastException, unlike the indexer getter.
        /// </summary>
        public new IEnumerator<IChartModifier> GetEnumerator()
        {
            return new Enumerator<IChartModifier>(this, o => (IChartModifier)o);
        }

        /// <summary>
        /// The non-generic form goes through the typed enumerator, so both kinds of foreach see the
        /// same elements.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The `as` cast gives null for an item that is not a Java.Lang.Object, and that null is
        /// what the base Add receives; Contains, Remove and IndexOf below convert the same way.
        /// </summary>
        public void Add(IChartModifier item)
        {
            Add(item as Java.Lang.Object);
        }

        public bool Contains(IChartModifier item)
        {
            return Contains(item as Java.Lang.Object);
        }

        /// <summary>
        /// Copies in list order from arrayIndex, reading Size() again on each pass and fetching
        /// through the typed indexer. The array needs at least arrayIndex + Count slots; otherwise
        /// it throws part way, after the earlier slots are written. Example: 3 items and arrayIndex
        /// 2 fill array[2], array[3] and array[4].
        /// </summary>
        public void CopyTo(IChartModifier[] array, int arrayIndex)
        {
            for (var i = 0; i < this.Size(); i++)
            {
                array[arrayIndex++] = this[i];
            }
        }

        public bool Remove(IChartModifier item)
        {
            return Remove(item as Java.Lang.Object);
        }

        /// <summary>
        /// Each read asks the Java object for its size; nothing is cached on the managed side.
        /// </summary>
        public int Count => Size();

        /// <summary>
        /// Reports a writable list, matching Add, Insert, Remove and the indexer setter, all of
        /// which write to the Java list.
        /// </summary>
        public bool IsReadOnly => false;

        public int IndexOf(IChartModifier item)
        {
            return IndexOf(item as Java.Lang.Object);
        }

        /// <summary>
        /// IList.Insert maps onto the base positional Add(index, item) overload.
        /// </summary>
        public void Insert(int index, IChartModifier item)
        {
            Add(index, item as Java.Lang.Object);
        }

        /// <summary>
        /// Passes the position to the base Remove overload chosen for an int argument, not to
        /// Remove(IChartModifier).
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(index);
        }

        public IChartModifier this[int index]
        {
            get
            {
                // `as` makes an element that is not an IChartModifier read as null instead of
                // throwing.
                return Get(index) as IChartModifier;
            }
            set
            {
                Set(index, value as Java.Lang.Object);
            }
        }

        internal static IntPtr class_ref
        {
            // Every method ID lookup in this class needs this class reference, which is resolved
            // once and then served from java_class_handle.
            get { return JNIEnv.FindClass("com/scichart/charting/model/ChartModifierCollection", ref java_class_handle); }
        }

        /// <summary>
        /// With ThresholdType, marks the Java class and managed type of this wrapper level;
        /// OnCollectionChanged and OnPropertyChanged compare GetType() against ThresholdType to
        /// choose how to call Java.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(ChartModifierCollection); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        protected ChartModifierCollection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public ChartModifierCollection() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer exists, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the object is created from the subclass's own type so Java
            // sees the subclass and can reach its overrides.
            if (GetType() != typeof(ChartModifierCollection))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // The handle is set between allocation and the constructor call, so callbacks made
            // while the Java constructor runs can find this wrapper.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        [Register(".ctor", "(Ljava/util/Collection;)V", "")]
        public unsafe ChartModifierCollection(ICollection<IChartModifier> collection) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Converts the managed collection into a local Java collection reference that becomes
            // the single constructor argument; the subclass-or-exact-type split then follows the
            // no-arg constructor.
            IntPtr nativeCollection = JavaCollection<IChartModifier>.ToLocalJniHandle(collection);
            try
            {
                // The one-slot JNI argument array lives on the stack and only for this constructor
                // call.
                JValue* parameters = stackalloc JValue[1];
                parameters[0] = new JValue(nativeCollection);
                if (GetType() != typeof(ChartModifierCollection))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/util/Collection;)V", parameters), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Ljava/util/Collection;)V", parameters);
                    return;
                }

                if (id_ctor_Ljava_util_Collection_ == IntPtr.Zero)
                    id_ctor_Ljava_util_Collection_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/util/Collection;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_util_Collection_, parameters), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_util_Collection_, parameters);
            }
            finally
            {
                // The local reference to the converted collection is released whether construction
                // finishes, returns early for a subclass or throws.
                JNIEnv.DeleteLocalRef(nativeCollection);
            }
        }

        /// <summary>
        /// Always a virtual Java call with args as the only argument; the method ID is resolved on
        /// first call.
        /// </summary>
        [Register("onAnnotationsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
        public unsafe void OnAnnotationsCollectionChanged(CollectionChangedEventArgs args)
        {
            if (id_onAnnotationsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onAnnotationsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onAnnotationsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(args);
            JNIEnv.CallVoidMethod(Handle, id_onAnnotationsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, parameters);
        }

        /// <summary>
        /// Calls the Java method with no arguments, using the lazily cached method ID.
        /// </summary>
        [Register("onAnnotationsDrasticallyChanged", "()V", "")]
        public void OnAnnotationsDrasticallyChanged()
        {
            if (id_onAnnotationsDrasticallyChanged == IntPtr.Zero)
                id_onAnnotationsDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onAnnotationsDrasticallyChanged", "()V");

            JNIEnv.CallVoidMethod(Handle, id_onAnnotationsDrasticallyChanged);
        }

        /// <summary>
        /// Creates, once, the delegate the runtime binds as the native side of onCollectionChanged;
        /// JNINativeWrapper.CreateDelegate wraps it so managed exceptions are handled at the JNI
        /// boundary.
        /// </summary>
        static Delegate GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler()
        {
            if (cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
                cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_));
            return cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        }

        /// <summary>
        /// Java calls land here: the raw this and args references are wrapped without taking
        /// ownership, then the virtual OnCollectionChanged runs, so a managed override is reached.
        /// </summary>
        static void n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_(IntPtr jnienv, IntPtr native__this, int propertyId, IntPtr native_args)
        {
            var self = Java.Lang.Object.GetObject<ChartModifierCollection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var args = Java.Lang.Object.GetObject<CollectionChangedEventArgs>(native_args, JniHandleOwnership.DoNotTransfer);
            self.OnCollectionChanged(propertyId, args);
        }

        /// <summary>
        /// The third Register argument names the handler getter, which is what lets Java reach a
        /// managed override of this method.
        /// </summary>
        [Register("onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
        public override unsafe void OnCollectionChanged(int propertyId, CollectionChangedEventArgs args)
        {
            if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");

            JValue* parameters = stackalloc JValue[2];
            parameters[0] = new JValue(propertyId);
            parameters[1] = new JValue(args);

            // For exactly this type a normal virtual call is made. For a subclass the Java class's
            // own method is called nonvirtually, so base.OnCollectionChanged from an override does
            // not loop back into the override. In that branch the method ID is looked up on every
            // call.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, parameters);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V"), parameters);
        }

        /// <summary>
        /// Forwards the resize message to the Java method with a virtual call and a cached method
        /// ID.
        /// </summary>
        [Register("onParentSurfaceResized", "(Lcom/scichart/charting/utility/ResizedMessage;)V", "")]
        public unsafe void OnParentSurfaceResized(ResizedMessage message)
        {
            if (id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ == IntPtr.Zero)
                id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_ = JNIEnv.GetMethodID(class_ref, "onParentSurfaceResized", "(Lcom/scichart/charting/utility/ResizedMessage;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(message);
            JNIEnv.CallVoidMethod(Handle, id_onParentSurfaceResized_Lcom_scichart_charting_utility_ResizedMessage_, parameters);
        }

        /// <summary>
        /// Same build-once caching as the collection-changed handler, for onPropertyChanged(int).
        /// </summary>
        static Delegate GetOnPropertyChanged_IHandler()
        {
            if (cb_onPropertyChanged_I == null)
                cb_onPropertyChanged_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnPropertyChanged_I));
            return cb_onPropertyChanged_I;
        }

        /// <summary>
        /// Java-side onPropertyChanged calls arrive here and go to the virtual managed method, so a
        /// subclass override runs.
        /// </summary>
        static void n_OnPropertyChanged_I(IntPtr jnienv, IntPtr native__this, int propertyId)
        {
            var self = Java.Lang.Object.GetObject<ChartModifierCollection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnPropertyChanged(propertyId);
        }

        [Register("onPropertyChanged", "(I)V", "GetOnPropertyChanged_IHandler")]
        public override unsafe void OnPropertyChanged(int propertyId)
        {
            if (id_onPropertyChanged_I == IntPtr.Zero)
                id_onPropertyChanged_I = JNIEnv.GetMethodID(class_ref, "onPropertyChanged", "(I)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(propertyId);

            // Same dispatch split as OnCollectionChanged: a virtual call for the exact type, and a
            // nonvirtual call to the Java class method, with the ID looked up each time, for a
            // subclass.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onPropertyChanged_I, parameters);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onPropertyChanged", "(I)V"), parameters);
        }

        /// <summary>
        /// Forwards the rendered message to the Java method with a virtual call and a cached method
        /// ID.
        /// </summary>
        [Register("onRenderSurfaceRendered", "(Lcom/scichart/charting/visuals/rendering/RenderedMessage;)V", "")]
        public unsafe void OnRenderSurfaceRendered(RenderedMessage message)
        {
            if (id_onRenderSurfaceRendered_Lcom_scichart_charting_visuals_rendering_RenderedMessage_ == IntPtr.Zero)
                id_onRenderSurfaceRendered_Lcom_scichart_charting_visuals_rendering_RenderedMessage_ = JNIEnv.GetMethodID(class_ref, "onRenderSurfaceRendered", "(Lcom/scichart/charting/visuals/rendering/RenderedMessage;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(message);
            JNIEnv.CallVoidMethod(Handle, id_onRenderSurfaceRendered_Lcom_scichart_charting_visuals_rendering_RenderedMessage_, parameters);
        }
    };
}
