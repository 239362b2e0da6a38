/*
 * Wraps a Java pie chart modifier list so C# code can use it as an IList<IPieChartModifier>, and
 * passes pie chart notifications to the Java object through JNI. List members convert between
 * IPieChartModifier and Java.Lang.Object and call the base collection's Size, Get, Set, Add,
 * Remove and IndexOf. Method IDs for the Java calls are looked up lazily and cached in static
 * fields. The two constructors create a Java peer only when no handle is set yet.
 * OnCollectionChanged and OnPropertyChanged can also be called from Java through static n_
 * callbacks that reach a managed override.
 */
using Android.Runtime;
using SciChart.Charting.Modifiers;
using SciChart.Core.Observable;
using SciChart.Charting.Visuals;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SciChart.Charting.Model
{
    /// <summary>
    /// Binds this type to the named Java class, and DoNotGenerateAcw stops the Android build from
    /// emitting a Java callable wrapper for it.
    /// </summary>
    [Register("com/scichart/charting/model/PieChartModifierCollection", DoNotGenerateAcw = true)]
    public class PieChartModifierCollection : ChartModifierCollectionBase, System.Collections.Generic.IList<IPieChartModifier>
    {
        /// <summary>
        /// Java class reference cached by class_ref after the first FindClass lookup.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each id_ field starts at IntPtr.Zero and is filled the first time its method or
        /// constructor needs it.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_ctor_Ljava_util_Collection_;
        /// <summary>
        /// Runtime-facing delegate for Java calls to onCollectionChanged, created once by its
        /// handler getter.
        /// </summary>
        static Delegate cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onPieRenderSurfaceRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_;
        static Delegate cb_onPropertyChanged_I;
        static IntPtr id_onPropertyChanged_I;
        static IntPtr id_onSegmentCollectionDrasticallyChanged;
        static IntPtr id_onSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
        static IntPtr id_onSelectedSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;

        public new IEnumerator<IPieChartModifier> GetEnumerator()
        {
            // The cast in this lambda is a hard cast, so enumerating an element that is not an
            // IPieChartModifier throws InvalidCastException, whereas the indexer getter returns
            // null.
            return new Enumerator<IPieChartModifier>(this, o => (IPieChartModifier)o);
        }

        /// <summary>
        /// Non-generic enumeration goes through the typed enumerator above.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// An item that is not a Java.Lang.Object becomes null through the `as` cast before it
        /// reaches the base Add; Contains, Remove and IndexOf convert the same way.
        /// </summary>
        public void Add(IPieChartModifier item)
        {
            Add(item as Java.Lang.Object);
        }

        public bool Contains(IPieChartModifier item)
        {
            return Contains(item as Java.Lang.Object);
        }

        /// <summary>
        /// Writes every element in order from arrayIndex, calling Size() on each pass; the array
        /// must hold arrayIndex + Count slots, or it throws after the earlier slots are filled.
        /// Example: 2 items with arrayIndex 0 fill array[0] and array[1].
        /// </summary>
        public void CopyTo(IPieChartModifier[] array, int arrayIndex)
        {
            for (var i = 0; i < this.Size(); i++)
            {
                array[arrayIndex++] = this[i];
            }
        }

        public bool Remove(IPieChartModifier item)
        {
            return Remove(item as Java.Lang.Object);
        }

        /// <summary>
        /// Asks the Java object for its size on every read.
        /// </summary>
        public int Count => Size();

        /// <summary>
        /// The list is writable; Add, Insert, Remove and the indexer setter all change the Java
        /// list.
        /// </summary>
        public bool IsReadOnly => false;

        public int IndexOf(IPieChartModifier item)
        {
            return IndexOf(item as Java.Lang.Object);
        }

        /// <summary>
        /// Insertion uses the base positional Add(index, item).
        /// </summary>
        public void Insert(int index, IPieChartModifier item)
        {
            Add(index, item as Java.Lang.Object);
        }

        /// <summary>
        /// The int argument picks the base Remove overload for an int, not
        /// Remove(IPieChartModifier).
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(index);
        }

        public IPieChartModifier this[int index]
        {
            get
            {
                // `as` turns an element of another type into null instead of throwing.
                return Get(index) as IPieChartModifier;
            }
            set
            {
                Set(index, value as Java.Lang.Object);
            }
        }

        internal static IntPtr class_ref
        {
            // Resolved once into java_class_handle; every method ID lookup in this class uses it.
            get { return JNIEnv.FindClass("com/scichart/charting/model/PieChartModifierCollection", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this wrapper level; the overridable methods
        /// compare GetType() with ThresholdType to choose a virtual or nonvirtual Java call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(PieChartModifierCollection); }
        }

        /// <summary>
        /// Wraps an existing Java object, and transfer controls ownership of the passed reference.
        /// </summary>
        protected PieChartModifierCollection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public PieChartModifierCollection() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already present, the Java peer exists and nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass is created from its own type, so Java gets the subclass and can
            // reach its overrides.
            if (GetType() != typeof(PieChartModifierCollection))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // The handle is set before FinishCreateInstance runs the Java constructor, so
            // callbacks during construction can find this wrapper.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        [Register(".ctor", "(Ljava/util/Collection;)V", "")]
        public unsafe PieChartModifierCollection(ICollection<IPieChartModifier> collection) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The managed collection becomes a local Java collection reference passed as the only
            // constructor argument.
            IntPtr nativeCollection = JavaCollection<IPieChartModifier>.ToLocalJniHandle(collection);
            try
            {
                JValue* parameters = stackalloc JValue[1];
                parameters[0] = new JValue(nativeCollection);
                // Same subclass-or-exact-type split as the no-arg constructor, now with the
                // collection argument.
                if (GetType() != typeof(PieChartModifierCollection))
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
                // Releases the converted collection's local reference on every path out of the
                // constructor, including the early subclass return and exceptions.
                JNIEnv.DeleteLocalRef(nativeCollection);
            }
        }

        /// <summary>
        /// Builds, once, the delegate the runtime registers as the native side of
        /// onCollectionChanged; CreateDelegate wraps it so managed exceptions are handled at the
        /// JNI boundary.
        /// </summary>
        static Delegate GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler()
        {
            if (cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
                cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_));
            return cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
        }

        /// <summary>
        /// Java entry point: wraps this and args without taking ownership and calls the virtual
        /// OnCollectionChanged, so a managed override runs.
        /// </summary>
        static void n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_(IntPtr jnienv, IntPtr native__this, int propertyId, IntPtr native_args)
        {
            var self = Java.Lang.Object.GetObject<PieChartModifierCollection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var args = Java.Lang.Object.GetObject<CollectionChangedEventArgs>(native_args, JniHandleOwnership.DoNotTransfer);
            self.OnCollectionChanged(propertyId, args);
        }

        /// <summary>
        /// Naming the handler getter in Register is what allows Java to call a managed override of
        /// this method.
        /// </summary>
        [Register("onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
        public override unsafe void OnCollectionChanged(int propertyId, CollectionChangedEventArgs args)
        {
            if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");

            JValue* parameters = stackalloc JValue[2];
            parameters[0] = new JValue(propertyId);
            parameters[1] = new JValue(args);

            // For the exact type, a virtual Java call. For a subclass, a nonvirtual call to the
            // Java class's own method, so a base call from a managed override does not loop back
            // into that override; this branch looks up the method ID on every call.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, parameters);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V"), parameters);
        }

        /// <summary>
        /// Sends the pie render message to Java with a virtual call, caching the method ID after
        /// the first call.
        /// </summary>
        [Register("onPieRenderSurfaceRendered", "(Lcom/scichart/charting/visuals/PieChartRenderedMessage;)V", "")]
        public unsafe void OnPieRenderSurfaceRendered(PieChartRenderedMessage renderedMessage)
        {
            if (id_onPieRenderSurfaceRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ == IntPtr.Zero)
                id_onPieRenderSurfaceRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_ = JNIEnv.GetMethodID(class_ref, "onPieRenderSurfaceRendered", "(Lcom/scichart/charting/visuals/PieChartRenderedMessage;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(renderedMessage);
            JNIEnv.CallVoidMethod(Handle, id_onPieRenderSurfaceRendered_Lcom_scichart_charting_visuals_PieChartRenderedMessage_, parameters);
        }

        /// <summary>
        /// Builds the onPropertyChanged(int) callback delegate once and reuses it, as the
        /// collection-changed handler does.
        /// </summary>
        static Delegate GetOnPropertyChanged_IHandler()
        {
            if (cb_onPropertyChanged_I == null)
                cb_onPropertyChanged_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnPropertyChanged_I));
            return cb_onPropertyChanged_I;
        }

        /// <summary>
        /// Receives Java-side onPropertyChanged calls and forwards them to the virtual managed
        /// method.
        /// </summary>
        static void n_OnPropertyChanged_I(IntPtr jnienv, IntPtr native__this, int propertyId)
        {
            var self = Java.Lang.Object.GetObject<PieChartModifierCollection>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnPropertyChanged(propertyId);
        }

        [Register("onPropertyChanged", "(I)V", "GetOnPropertyChanged_IHandler")]
        public override unsafe void OnPropertyChanged(int propertyId)
        {
            if (id_onPropertyChanged_I == IntPtr.Zero)
                id_onPropertyChanged_I = JNIEnv.GetMethodID(class_ref, "onPropertyChanged", "(I)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(propertyId);

            // Same split as OnCollectionChanged: virtual for the exact type, nonvirtual with a
            // fresh method ID lookup for a subclass.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onPropertyChanged_I, parameters);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onPropertyChanged", "(I)V"), parameters);
        }

        /// <summary>
        /// Calls the Java method with no arguments through the lazily cached ID.
        /// </summary>
        [Register("onSegmentCollectionDrasticallyChanged", "()V", "")]
        public void OnSegmentCollectionDrasticallyChanged()
        {
            if (id_onSegmentCollectionDrasticallyChanged == IntPtr.Zero)
                id_onSegmentCollectionDrasticallyChanged = JNIEnv.GetMethodID(class_ref, "onSegmentCollectionDrasticallyChanged", "()V");

            JNIEnv.CallVoidMethod(Handle, id_onSegmentCollectionDrasticallyChanged);
        }

        /// <summary>
        /// Passes args to the Java method by a virtual call, resolving the ID on first use.
        /// </summary>
        [Register("onSegmentsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
        public unsafe void OnSegmentsCollectionChanged(CollectionChangedEventArgs args)
        {
            if (id_onSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onSegmentsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(args);
            JNIEnv.CallVoidMethod(Handle, id_onSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, parameters);
        }

        /// <summary>
        /// Passes args for the selected segments change to Java the same way, with its own cached
        /// method ID.
        /// </summary>
        [Register("onSelectedSegmentsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
        public unsafe void OnSelectedSegmentsCollectionChanged(CollectionChangedEventArgs args)
        {
            if (id_onSelectedSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
                id_onSelectedSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID(class_ref, "onSelectedSegmentsCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");

            JValue* parameters = stackalloc JValue[1];
            parameters[0] = new JValue(args);
            JNIEnv.CallVoidMethod(Handle, id_onSelectedSegmentsCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, parameters);
        }
    };
}
