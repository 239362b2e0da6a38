/*
 * Exposes the Java AxisCore axis base class to managed code through JNI. Each property or method
 * looks up a Java field or method ID once, caches it in a static, and forwards the call on the
 * wrapped Java object's Handle; any returned local reference is wrapped in a managed peer that
 * takes ownership of it. Calls also run the other way: for overridable and abstract members, Java
 * invokes a static n_ handler, found by the connector name in the member's Register attribute,
 * which finds the managed peer and calls its override. Virtual wrappers compare the runtime type
 * with ThresholdType to choose normal or nonvirtual Java dispatch, so a managed override that
 * calls base reaches the Java code rather than itself. Two C# events adapt the single-listener
 * Java setters, and two nested sealed classes wrap Java property-change callbacks.
 */
using Android.Runtime;
using SciChart.Core.Framework;
using SciChart.Charting.Utility;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Numerics.LabelProviders;
using SciChart.Charting.Numerics.CoordinateCalculators;
using SciChart.Charting.Numerics.TickCoordinatesProviders;
using SciChart.Charting.Numerics.TickProviders;
using SciChart.Charting.Themes;
using SciChart.Charting.Visuals.Axes.RangeAnimators;
using SciChart.Data.Model;
using SciChart.Drawing.Common;
using Java.Util.Concurrent.Atomic;
using SciChart.Core;
using System;

namespace SciChart.Charting.Visuals.Axes {
    /// <summary>
    /// Binds this managed type to the Java class at the given path, which every ID lookup and peer
    /// activation in this class uses. DoNotGenerateAcw stops a Java wrapper class from being
    /// emitted for AxisCore itself, because the Java class it names is supplied by the library.
    /// </summary>
    [global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/AxisCore", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.Comparable<T>"})]
    public abstract unsafe class AxisCore : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Axes.IAxisCore, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IAttachable, global::SciChart.Core.Framework.IInvalidatableElement, global::SciChart.Core.Framework.ISuspendable {
        // Mirrors the Java constant DEFAULT_AXIS_ID. As a C# const, the string is copied into
        // every calling assembly at build time. Callers built against an older value keep that
        // value until they are rebuilt.
        [Register ("DEFAULT_AXIS_ID")]
        public const string DefaultAxisId = "DefaultAxisId";

        // Cached JNI field ID for autoRangeProperty; zero means it is not yet resolved, and both
        // accessors fill it on first use. A field ID belongs to the declaring Java class and stays
        // valid for every instance of it or of a subclass, which is why a single static is enough.
        static IntPtr autoRangeProperty_jfieldId;

        // Direct access to the protected Java field, not a getter call. Reading returns the smart
        // property holder object itself. Writing replaces that holder through a raw JNI store, so
        // no Java setter or listener code runs on assignment. Being protected, it is reachable
        // only from subclasses.
        [Register ("autoRangeProperty")]
        protected global::SciChart.Core.Framework.SmartProperty AutoRangeProperty {
            get {
                // Unsynchronised lazy lookup: if two threads race here, both store the same ID, so
                // the race only repeats the lookup. The descriptor must name the field's declared
                // type exactly, with slashes between package parts and a trailing semicolon;
                // otherwise GetFieldID fails with a Java NoSuchFieldError.
                if (autoRangeProperty_jfieldId == IntPtr.Zero)
                    autoRangeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoRangeProperty", "Lcom/scichart/core/framework/SmartProperty;");
                // GetObjectField yields a new local reference. TransferLocalRef hands it to the
                // managed wrapper, which deletes it. GetObject may return the wrapper already
                // registered for that Java object instead of a new one. A null field produces
                // null, not an exception.
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, autoRangeProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (autoRangeProperty_jfieldId == IntPtr.Zero)
                    autoRangeProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoRangeProperty", "Lcom/scichart/core/framework/SmartProperty;");

                // ToLocalJniHandle makes a fresh local reference to the value's Java object, or
                // zero when value is null, which stores a Java null in the field.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, autoRangeProperty_jfieldId, native_value);
                } finally {
                    // Deleting in finally frees the local reference even if SetField throws. A
                    // thread that never returns to Java would otherwise let such references pile
                    // up in its limited local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID for autoTicksProperty. Its descriptor names SmartPropertyBoolean. JNI field
        // lookup matches name and signature exactly, so the plain SmartProperty descriptor used
        // above would not find this field.
        static IntPtr autoTicksProperty_jfieldId;

        // Boolean smart property holder. The public AutoTicks property further down goes through
        // Java getAutoTicks and setAutoTicks and deals in the bool value; this one reads or swaps
        // the holder object itself.
        [Register ("autoTicksProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean AutoTicksProperty {
            get {
                if (autoTicksProperty_jfieldId == IntPtr.Zero)
                    autoTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                // The wrapper class is chosen by the generic argument of GetObject; the descriptor
                // already ties the field to SmartPropertyBoolean, so the returned Java object fits
                // that wrapper.
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, autoTicksProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (autoTicksProperty_jfieldId == IntPtr.Zero)
                    autoTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "autoTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, autoTicksProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for axisBandsStyleProperty, resolved on first access from either accessor
        // and then shared by every instance.
        static IntPtr axisBandsStyleProperty_jfieldId;

        // Generic SmartProperty holder. The descriptor fixes only the holder class, not the type
        // of value it holds, so a subclass reading it needs to know what value type the Java side
        // keeps there; AxisBandsStyle below is the typed public route.
        [Register ("axisBandsStyleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty AxisBandsStyleProperty {
            get {
                if (axisBandsStyleProperty_jfieldId == IntPtr.Zero)
                    axisBandsStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisBandsStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, axisBandsStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (axisBandsStyleProperty_jfieldId == IntPtr.Zero)
                    axisBandsStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisBandsStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, axisBandsStyleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for axisParams, whose declared Java type is AxisParams in the same
        // package rather than a smart property class.
        static IntPtr axisParams_jfieldId;

        // Reads or replaces the Java axisParams object. AxisParamsLock below hands out a Java
        // read-write lock, but this accessor acquires none, so any locking around reads or writes
        // of this field is left to the caller.
        [Register ("axisParams")]
        protected AxisParams AxisParams {
            get {
                if (axisParams_jfieldId == IntPtr.Zero)
                    axisParams_jfieldId = JNIEnv.GetFieldID (class_ref, "axisParams", "Lcom/scichart/charting/visuals/axes/AxisParams;");
                return global::Java.Lang.Object.GetObject<AxisParams> (JNIEnv.GetObjectField (Handle, axisParams_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (axisParams_jfieldId == IntPtr.Zero)
                    axisParams_jfieldId = JNIEnv.GetFieldID (class_ref, "axisParams", "Lcom/scichart/charting/visuals/axes/AxisParams;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, axisParams_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr axisTitleProperty_jfieldId;

        // Holder for the title. AxisTitleFormatted and AxisTitle below call Java getAxisTitle and
        // setAxisTitle instead; writing this field replaces the holder without running either
        // method.
        [Register ("axisTitleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty AxisTitleProperty {
            get {
                if (axisTitleProperty_jfieldId == IntPtr.Zero)
                    axisTitleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, axisTitleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (axisTitleProperty_jfieldId == IntPtr.Zero)
                    axisTitleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "axisTitleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, axisTitleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr cursorTextFormattingProperty_jfieldId;

        // Holder for the cursor text format. The public CursorTextFormatting property converts
        // strings through Java methods, while this accessor works on the holder object, so the two
        // are not interchangeable for a subclass.
        [Register ("cursorTextFormattingProperty")]
        protected global::SciChart.Core.Framework.SmartProperty CursorTextFormattingProperty {
            get {
                if (cursorTextFormattingProperty_jfieldId == IntPtr.Zero)
                    cursorTextFormattingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "cursorTextFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, cursorTextFormattingProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (cursorTextFormattingProperty_jfieldId == IntPtr.Zero)
                    cursorTextFormattingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "cursorTextFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, cursorTextFormattingProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Static and shared: a field ID resolved through class_ref is valid for any object whose
        // class is AxisCore or derives from it.
        static IntPtr drawLabelsProperty_jfieldId;

        // SmartPropertyBoolean holder for the label flag. Successive reads of the same Java holder
        // may return the same managed wrapper, since GetObject reuses a registered peer rather
        // than always allocating.
        [Register ("drawLabelsProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawLabelsProperty {
            get {
                if (drawLabelsProperty_jfieldId == IntPtr.Zero)
                    drawLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawLabelsProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawLabelsProperty_jfieldId == IntPtr.Zero)
                    drawLabelsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawLabelsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawLabelsProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr drawMajorBandsProperty_jfieldId;

        // Holder behind the DrawMajorBands flag; this exposes the holder object to subclasses,
        // while DrawMajorBands below reads and writes the flag through Java methods.
        [Register ("drawMajorBandsProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawMajorBandsProperty {
            get {
                if (drawMajorBandsProperty_jfieldId == IntPtr.Zero)
                    drawMajorBandsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorBandsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawMajorBandsProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawMajorBandsProperty_jfieldId == IntPtr.Zero)
                    drawMajorBandsProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorBandsProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawMajorBandsProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr drawMajorGridLinesProperty_jfieldId;

        // On the setter path, ToLocalJniHandle and DeleteLocalRef bracket the store: the Java
        // field ends up referring to the object, and the temporary local reference is gone once
        // the setter returns.
        [Register ("drawMajorGridLinesProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawMajorGridLinesProperty {
            get {
                if (drawMajorGridLinesProperty_jfieldId == IntPtr.Zero)
                    drawMajorGridLinesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorGridLinesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawMajorGridLinesProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawMajorGridLinesProperty_jfieldId == IntPtr.Zero)
                    drawMajorGridLinesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorGridLinesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawMajorGridLinesProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr drawMajorTicksProperty_jfieldId;

        // Boolean holder for the major tick flag; like the other holders, reading returns null
        // when the Java field is null.
        [Register ("drawMajorTicksProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawMajorTicksProperty {
            get {
                if (drawMajorTicksProperty_jfieldId == IntPtr.Zero)
                    drawMajorTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawMajorTicksProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawMajorTicksProperty_jfieldId == IntPtr.Zero)
                    drawMajorTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMajorTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawMajorTicksProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr drawMinorGridLinesProperty_jfieldId;

        // Boolean holder for the minor grid line flag; the value it holds is reached through
        // DrawMinorGridLines below.
        [Register ("drawMinorGridLinesProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawMinorGridLinesProperty {
            get {
                if (drawMinorGridLinesProperty_jfieldId == IntPtr.Zero)
                    drawMinorGridLinesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMinorGridLinesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawMinorGridLinesProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawMinorGridLinesProperty_jfieldId == IntPtr.Zero)
                    drawMinorGridLinesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMinorGridLinesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawMinorGridLinesProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr drawMinorTicksProperty_jfieldId;

        // Boolean holder for the minor tick flag; replacing it here does not copy the old holder's
        // value into the new one, since the setter only stores the new reference.
        [Register ("drawMinorTicksProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean DrawMinorTicksProperty {
            get {
                if (drawMinorTicksProperty_jfieldId == IntPtr.Zero)
                    drawMinorTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMinorTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, drawMinorTicksProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (drawMinorTicksProperty_jfieldId == IntPtr.Zero)
                    drawMinorTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "drawMinorTicksProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, drawMinorTicksProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr flipCoordinatesProperty_jfieldId;

        // Boolean holder for the coordinate flip flag; the public FlipCoordinates property below
        // uses Java methods rather than this field.
        [Register ("flipCoordinatesProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyBoolean FlipCoordinatesProperty {
            get {
                if (flipCoordinatesProperty_jfieldId == IntPtr.Zero)
                    flipCoordinatesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "flipCoordinatesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyBoolean> (JNIEnv.GetObjectField (Handle, flipCoordinatesProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (flipCoordinatesProperty_jfieldId == IntPtr.Zero)
                    flipCoordinatesProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "flipCoordinatesProperty", "Lcom/scichart/core/framework/SmartPropertyBoolean;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, flipCoordinatesProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for majorDeltaProperty; like every ID in this class it is resolved
        // against class_ref, the AxisCore class, not the runtime class of the object.
        static IntPtr majorDeltaProperty_jfieldId;

        // Generic holder whose value the public MajorDelta property exposes as IComparable through
        // Java methods.
        [Register ("majorDeltaProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MajorDeltaProperty {
            get {
                if (majorDeltaProperty_jfieldId == IntPtr.Zero)
                    majorDeltaProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorDeltaProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, majorDeltaProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (majorDeltaProperty_jfieldId == IntPtr.Zero)
                    majorDeltaProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorDeltaProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, majorDeltaProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr majorGridLineStyleProperty_jfieldId;

        // Generic holder for the major grid line pen style; MajorGridLineStyle below returns the
        // PenStyle itself through a Java getter.
        [Register ("majorGridLineStyleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MajorGridLineStyleProperty {
            get {
                if (majorGridLineStyleProperty_jfieldId == IntPtr.Zero)
                    majorGridLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorGridLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, majorGridLineStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (majorGridLineStyleProperty_jfieldId == IntPtr.Zero)
                    majorGridLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorGridLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, majorGridLineStyleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for majorTickLineLengthProperty, which is declared as SmartPropertyFloat.
        static IntPtr majorTickLineLengthProperty_jfieldId;

        // Float-valued holder, hence the SmartPropertyFloat descriptor; MajorTickLineLength below
        // returns the float itself through getMajorTickLineLength.
        [Register ("majorTickLineLengthProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyFloat MajorTickLineLengthProperty {
            get {
                if (majorTickLineLengthProperty_jfieldId == IntPtr.Zero)
                    majorTickLineLengthProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorTickLineLengthProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, majorTickLineLengthProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (majorTickLineLengthProperty_jfieldId == IntPtr.Zero)
                    majorTickLineLengthProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorTickLineLengthProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, majorTickLineLengthProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr majorTickLineStyleProperty_jfieldId;

        // Generic holder for the major tick pen style; the typed public route is
        // MajorTickLineStyle below.
        [Register ("majorTickLineStyleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MajorTickLineStyleProperty {
            get {
                if (majorTickLineStyleProperty_jfieldId == IntPtr.Zero)
                    majorTickLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorTickLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, majorTickLineStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (majorTickLineStyleProperty_jfieldId == IntPtr.Zero)
                    majorTickLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "majorTickLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, majorTickLineStyleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for maxAutoTicksProperty, declared as SmartPropertyInteger.
        static IntPtr maxAutoTicksProperty_jfieldId;

        // Integer-valued holder; MaxAutoTicks below exchanges the int through getMaxAutoTicks and
        // setMaxAutoTicks, while this accessor swaps the holder.
        [Register ("maxAutoTicksProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyInteger MaxAutoTicksProperty {
            get {
                if (maxAutoTicksProperty_jfieldId == IntPtr.Zero)
                    maxAutoTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "maxAutoTicksProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyInteger> (JNIEnv.GetObjectField (Handle, maxAutoTicksProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (maxAutoTicksProperty_jfieldId == IntPtr.Zero)
                    maxAutoTicksProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "maxAutoTicksProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, maxAutoTicksProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr minorDeltaProperty_jfieldId;

        // Generic holder for the minor delta; MinorDelta below exposes the Comparable value.
        [Register ("minorDeltaProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MinorDeltaProperty {
            get {
                if (minorDeltaProperty_jfieldId == IntPtr.Zero)
                    minorDeltaProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorDeltaProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, minorDeltaProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minorDeltaProperty_jfieldId == IntPtr.Zero)
                    minorDeltaProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorDeltaProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minorDeltaProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr minorGridLineStyleProperty_jfieldId;

        // Generic holder for the minor grid line pen style; the setter stores a Java null when
        // passed null.
        [Register ("minorGridLineStyleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MinorGridLineStyleProperty {
            get {
                if (minorGridLineStyleProperty_jfieldId == IntPtr.Zero)
                    minorGridLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorGridLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, minorGridLineStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minorGridLineStyleProperty_jfieldId == IntPtr.Zero)
                    minorGridLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorGridLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minorGridLineStyleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr minorTickLineLengthProperty_jfieldId;

        // Float-valued holder for the minor tick length, with the SmartPropertyFloat descriptor
        // matching its declared type.
        [Register ("minorTickLineLengthProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyFloat MinorTickLineLengthProperty {
            get {
                if (minorTickLineLengthProperty_jfieldId == IntPtr.Zero)
                    minorTickLineLengthProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorTickLineLengthProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyFloat> (JNIEnv.GetObjectField (Handle, minorTickLineLengthProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minorTickLineLengthProperty_jfieldId == IntPtr.Zero)
                    minorTickLineLengthProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorTickLineLengthProperty", "Lcom/scichart/core/framework/SmartPropertyFloat;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minorTickLineLengthProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr minorTickLineStyleProperty_jfieldId;

        // Generic holder for the minor tick pen style.
        [Register ("minorTickLineStyleProperty")]
        protected global::SciChart.Core.Framework.SmartProperty MinorTickLineStyleProperty {
            get {
                if (minorTickLineStyleProperty_jfieldId == IntPtr.Zero)
                    minorTickLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorTickLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, minorTickLineStyleProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minorTickLineStyleProperty_jfieldId == IntPtr.Zero)
                    minorTickLineStyleProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorTickLineStyleProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minorTickLineStyleProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr minorsPerMajorProperty_jfieldId;

        // Integer-valued holder for the minor count per major step; MinorsPerMajor below is the
        // int-valued public route.
        [Register ("minorsPerMajorProperty")]
        protected global::SciChart.Core.Framework.SmartPropertyInteger MinorsPerMajorProperty {
            get {
                if (minorsPerMajorProperty_jfieldId == IntPtr.Zero)
                    minorsPerMajorProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorsPerMajorProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartPropertyInteger> (JNIEnv.GetObjectField (Handle, minorsPerMajorProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (minorsPerMajorProperty_jfieldId == IntPtr.Zero)
                    minorsPerMajorProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "minorsPerMajorProperty", "Lcom/scichart/core/framework/SmartPropertyInteger;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, minorsPerMajorProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Field ID cache for redrawElement, whose declared type is the nested Java class wrapped
        // by RedrawElementCallback below.
        static IntPtr redrawElement_jfieldId;

        // JNI names a nested class with $ between the outer and inner names, which is why the
        // descriptor reads AxisCore$RedrawElementCallback while the managed type uses a dotted
        // name. Since the nested wrapper's only constructor takes an existing Java reference,
        // values here normally come from the Java side.
        [Register ("redrawElement")]
        protected global::SciChart.Charting.Visuals.Axes.AxisCore.RedrawElementCallback RedrawElement {
            get {
                if (redrawElement_jfieldId == IntPtr.Zero)
                    redrawElement_jfieldId = JNIEnv.GetFieldID (class_ref, "redrawElement", "Lcom/scichart/charting/visuals/axes/AxisCore$RedrawElementCallback;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore.RedrawElementCallback> (JNIEnv.GetObjectField (Handle, redrawElement_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (redrawElement_jfieldId == IntPtr.Zero)
                    redrawElement_jfieldId = JNIEnv.GetFieldID (class_ref, "redrawElement", "Lcom/scichart/charting/visuals/axes/AxisCore$RedrawElementCallback;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, redrawElement_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr textFormattingProperty_jfieldId;

        // Generic holder for the label text format; TextFormatting below works with the string
        // value through Java methods.
        [Register ("textFormattingProperty")]
        protected global::SciChart.Core.Framework.SmartProperty TextFormattingProperty {
            get {
                if (textFormattingProperty_jfieldId == IntPtr.Zero)
                    textFormattingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "textFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, textFormattingProperty_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (textFormattingProperty_jfieldId == IntPtr.Zero)
                    textFormattingProperty_jfieldId = JNIEnv.GetFieldID (class_ref, "textFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, textFormattingProperty_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Holds the Java class reference once FindClass has resolved it; class_ref passes it by
        // ref so the lookup happens once and later reads return the cached handle.
        internal static IntPtr java_class_handle;
        // Every field and method ID lookup here goes through this class, so IDs always refer to
        // members declared on AxisCore, even when the object is a subclass instance.
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisCore", ref java_class_handle);
            }
        }

        // The Java class used for nonvirtual calls in the virtual wrappers below; calling against
        // it runs AxisCore's own Java implementation, skipping any override in a subclass.
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        // Each virtual wrapper compares GetType() with this. Equal means no managed subclass is
        // involved and ordinary virtual Java dispatch is used; any other type takes the nonvirtual
        // path.
        protected override global::System.Type ThresholdType {
            get { return typeof (AxisCore); }
        }

        // Wraps an existing Java object instead of creating one. The runtime uses it when a Java
        // AxisCore reaches managed code without a peer, and transfer says whether the wrapper now
        // owns the passed reference.
        protected AxisCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Cached constructor ID for the (IRange)V constructor, used only when the object's type is
        // exactly AxisCore.
        static IntPtr id_ctor_Lcom_scichart_data_model_IRange_;
        // Creates the Java object with a range argument. Passing IntPtr.Zero to the base creates
        // no Java object there, so this body must build it.
        [Register (".ctor", "(Lcom/scichart/data/model/IRange;)V", "")]
        protected AxisCore (global::SciChart.Data.Model.IRange defaultNonZeroRange) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java side already created the object and is activating
            // this managed peer; creating another Java instance here would leave two objects for
            // one peer.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The argument array lives on the stack only for the duration of the JNI calls,
                // which is all JNI needs. JValue stores the range's Java handle, or a Java null
                // when the range is null.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (defaultNonZeroRange);
                // For a managed subclass, the Java object must be an instance of the subclass's
                // own Java wrapper class so that Java calls reach its overrides; creating by
                // managed type selects that class and its constructor with the same signature.
                if (GetType () != typeof (AxisCore)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Lcom/scichart/data/model/IRange;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    // Creation is split in two: StartCreateInstance allocates, SetHandle registers
                    // this peer, and only then FinishCreateInstance runs the Java constructor, so
                    // calls made back into managed code during that constructor can already find
                    // this object.
                    JNIEnv.FinishCreateInstance (Handle, "(Lcom/scichart/data/model/IRange;)V", __args);
                    return;
                }

                // Exact AxisCore: use the Java class's own constructor, whose ID is cached after
                // the first call.
                if (id_ctor_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                    id_ctor_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/data/model/IRange;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_data_model_IRange_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_data_model_IRange_, __args);
            } finally {
            }
        }

        // Cached delegate for Java's calls to getType on a managed subclass; built once and shared
        // by every instance.
        static Delegate cb_getType;
#pragma warning disable 0169
        // Named in the Register attribute on Type; the runtime calls it by that name when it
        // registers native methods for a managed subclass. CreateDelegate wraps n_GetType so that
        // a managed exception is reported to Java rather than escaping across the native boundary.
        static Delegate GetGetTypeHandler ()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
            return cb_getType;
        }

        // Java entry point. native__this is owned by the JVM for the call, hence DoNotTransfer.
        // The Class returned is a new local reference, which the JVM frees when this native method
        // returns.
        static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Type);
        }
#pragma warning restore 0169

        // Each subclass must return a Java Class object; Java asks for it through getType, and the
        // call arrives via n_GetType.
        protected abstract global::Java.Lang.Class Type {
            [Register ("getType", "()Ljava/lang/Class;", "GetGetTypeHandler")]
            get;
        }

        // Method IDs, like field IDs, are cached per class in statics and filled lazily on first
        // use.
        static IntPtr id_getUpdateSuspenderCount;
        // Non-virtual getter with an empty connector, so Java has no route to a managed override.
        // Each read calls Java getUpdateSuspenderCount and wraps the AtomicInteger it returns; the
        // counter itself is a Java object.
        public global::Java.Util.Concurrent.Atomic.AtomicInteger UpdateSuspenderCount {
            [Register ("getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;", "")]
            get {
                if (id_getUpdateSuspenderCount == IntPtr.Zero)
                    id_getUpdateSuspenderCount = JNIEnv.GetMethodID (class_ref, "getUpdateSuspenderCount", "()Ljava/util/concurrent/atomic/AtomicInteger;");
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicInteger> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateSuspenderCount), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getAutoRange;
        static IntPtr id_setAutoRange_Lcom_scichart_charting_visuals_axes_AutoRange_;
        // Non-virtual pair. Both accessors call the Java methods with virtual dispatch, so a Java
        // subclass's override runs, but a managed subclass cannot override this property. A null
        // value is passed to setAutoRange as a Java null.
        public AutoRange AutoRange {
            [Register ("getAutoRange", "()Lcom/scichart/charting/visuals/axes/AutoRange;", "")]
            get {
                if (id_getAutoRange == IntPtr.Zero)
                    id_getAutoRange = JNIEnv.GetMethodID (class_ref, "getAutoRange", "()Lcom/scichart/charting/visuals/axes/AutoRange;");
                return global::Java.Lang.Object.GetObject<AutoRange> (JNIEnv.CallObjectMethod  (Handle, id_getAutoRange), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setAutoRange", "(Lcom/scichart/charting/visuals/axes/AutoRange;)V", "")]
            set {
                if (id_setAutoRange_Lcom_scichart_charting_visuals_axes_AutoRange_ == IntPtr.Zero)
                    id_setAutoRange_Lcom_scichart_charting_visuals_axes_AutoRange_ = JNIEnv.GetMethodID (class_ref, "setAutoRange", "(Lcom/scichart/charting/visuals/axes/AutoRange;)V");
                // One-slot argument array on the stack; JNI reads it only during the call, so it
                // does not need to outlive this setter.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setAutoRange_Lcom_scichart_charting_visuals_axes_AutoRange_, __args);
            }
        }

        static IntPtr id_getAutoTicks;
        static IntPtr id_setAutoTicks_Z;
        // The ()Z and (Z)V descriptors mean no argument returning a Java boolean, and one boolean
        // argument returning nothing. Booleans carry no JNI reference, so there is nothing to
        // release in either accessor.
        public bool AutoTicks {
            [Register ("getAutoTicks", "()Z", "")]
            get {
                if (id_getAutoTicks == IntPtr.Zero)
                    id_getAutoTicks = JNIEnv.GetMethodID (class_ref, "getAutoTicks", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getAutoTicks);
            }

            [Register ("setAutoTicks", "(Z)V", "")]
            set {
                if (id_setAutoTicks_Z == IntPtr.Zero)
                    id_setAutoTicks_Z = JNIEnv.GetMethodID (class_ref, "setAutoTicks", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setAutoTicks_Z, __args);
            }
        }

        static IntPtr id_getAxisBandsStyle;
        static IntPtr id_setAxisBandsStyle_Lcom_scichart_drawing_common_BrushStyle_;
        // BrushStyle crosses as an object reference. The getter's wrapper owns the returned local
        // reference; the setter passes the value's existing handle without creating a new
        // reference, so it has nothing to clean up.
        public global::SciChart.Drawing.Common.BrushStyle AxisBandsStyle {
            [Register ("getAxisBandsStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
            get {
                if (id_getAxisBandsStyle == IntPtr.Zero)
                    id_getAxisBandsStyle = JNIEnv.GetMethodID (class_ref, "getAxisBandsStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod  (Handle, id_getAxisBandsStyle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setAxisBandsStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V", "")]
            set {
                if (id_setAxisBandsStyle_Lcom_scichart_drawing_common_BrushStyle_ == IntPtr.Zero)
                    id_setAxisBandsStyle_Lcom_scichart_drawing_common_BrushStyle_ = JNIEnv.GetMethodID (class_ref, "setAxisBandsStyle", "(Lcom/scichart/drawing/common/BrushStyle;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setAxisBandsStyle_Lcom_scichart_drawing_common_BrushStyle_, __args);
            }
        }

        static IntPtr id_getAxisId;
        static IntPtr id_setAxisId_Ljava_lang_String_;
        // Strings are copied both ways. GetString converts the returned Java string to a managed
        // one and frees its local reference; a Java null comes back as a null string.
        public string AxisId {
            [Register ("getAxisId", "()Ljava/lang/String;", "")]
            get {
                if (id_getAxisId == IntPtr.Zero)
                    id_getAxisId = JNIEnv.GetMethodID (class_ref, "getAxisId", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAxisId), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setAxisId", "(Ljava/lang/String;)V", "")]
            set {
                if (id_setAxisId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setAxisId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAxisId", "(Ljava/lang/String;)V");
                // NewString copies the managed text into a new Java string, or yields zero for
                // null so that Java receives null; the finally deletes that local reference once
                // setAxisId has returned, even if the call throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod  (Handle, id_setAxisId_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr id_getAxisParamsLock;
        // Returns the Java IReadWriteLock through an interface wrapper. Each read calls
        // getAxisParamsLock again, so keeping the returned wrapper for a lock and unlock pair
        // saves a JNI call.
        public global::SciChart.Charting.Utility.IReadWriteLock AxisParamsLock {
            [Register ("getAxisParamsLock", "()Lcom/scichart/charting/utility/IReadWriteLock;", "")]
            get {
                if (id_getAxisParamsLock == IntPtr.Zero)
                    id_getAxisParamsLock = JNIEnv.GetMethodID (class_ref, "getAxisParamsLock", "()Lcom/scichart/charting/utility/IReadWriteLock;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IReadWriteLock> (JNIEnv.CallObjectMethod  (Handle, id_getAxisParamsLock), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getAxisTitle;
        static IntPtr id_setAxisTitle_Ljava_lang_CharSequence_;
        // CharSequence form of the title. The getter wraps whatever CharSequence Java returns, so
        // it is not limited to plain strings.
        public Java.Lang.ICharSequence AxisTitleFormatted {
            [Register ("getAxisTitle", "()Ljava/lang/CharSequence;", "")]
            get {
                if (id_getAxisTitle == IntPtr.Zero)
                    id_getAxisTitle = JNIEnv.GetMethodID (class_ref, "getAxisTitle", "()Ljava/lang/CharSequence;");
                return global::Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_getAxisTitle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setAxisTitle", "(Ljava/lang/CharSequence;)V", "")]
            set {
                if (id_setAxisTitle_Ljava_lang_CharSequence_ == IntPtr.Zero)
                    id_setAxisTitle_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setAxisTitle", "(Ljava/lang/CharSequence;)V");
                // CharSequence.ToLocalJniHandle makes a local reference for any ICharSequence, a
                // Java string included, or zero for null; the finally deletes it after
                // setAxisTitle returns.
                IntPtr native_value = CharSequence.ToLocalJniHandle (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod  (Handle, id_setAxisTitle_Ljava_lang_CharSequence_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // String view over AxisTitleFormatted. For a non-null title the getter calls Java
        // getAxisTitle twice, once for the null test and once for the conversion; a null title
        // gives null.
        public string AxisTitle {
            get { return AxisTitleFormatted == null ? null : AxisTitleFormatted.ToString (); }
            set {
                // A temporary Java.Lang.String is created only to pass the value. Disposing it
                // right after the call drops the managed peer's reference; the Java string object
                // remains alive as long as Java still refers to it.
                var native_value = value == null ? null : new Java.Lang.String (value);
                AxisTitleFormatted = native_value;
                if (native_value != null) native_value.Dispose ();
            }
        }

        static IntPtr id_getCursorTextFormatting;
        static IntPtr id_setCursorTextFormatting_Ljava_lang_String_;
        // Same string conversion as AxisId: GetString copies and releases on read, NewString and
        // DeleteLocalRef bracket the write. Unlike the title, only the string form is offered,
        // matching the String parameter in (Ljava/lang/String;)V.
        public string CursorTextFormatting {
            [Register ("getCursorTextFormatting", "()Ljava/lang/String;", "")]
            get {
                if (id_getCursorTextFormatting == IntPtr.Zero)
                    id_getCursorTextFormatting = JNIEnv.GetMethodID (class_ref, "getCursorTextFormatting", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCursorTextFormatting), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setCursorTextFormatting", "(Ljava/lang/String;)V", "")]
            set {
                if (id_setCursorTextFormatting_Ljava_lang_String_ == IntPtr.Zero)
                    id_setCursorTextFormatting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCursorTextFormatting", "(Ljava/lang/String;)V");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod  (Handle, id_setCursorTextFormatting_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Delegate cache for Java's calls to getVisibleRangeType on a managed subclass.
        static Delegate cb_getVisibleRangeType;
#pragma warning disable 0169
        // Builds the delegate on first request; the runtime finds this factory through the
        // connector name on VisibleRangeType.
        static Delegate GetGetVisibleRangeTypeHandler ()
        {
            if (cb_getVisibleRangeType == null)
                cb_getVisibleRangeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisibleRangeType);
            return cb_getVisibleRangeType;
        }

        // Turns native__this back into its managed peer without taking ownership, then hands the
        // override's Class to Java as a local reference that the JVM releases when the native call
        // ends.
        static IntPtr n_GetVisibleRangeType (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.VisibleRangeType);
        }
#pragma warning restore 0169

        // Abstract with a connector, so each subclass supplies the Class object and Java reaches
        // it through n_GetVisibleRangeType.
        protected abstract global::Java.Lang.Class VisibleRangeType {
            [Register ("getVisibleRangeType", "()Ljava/lang/Class;", "GetGetVisibleRangeTypeHandler")]
            get;
        }

        // Delegate cache for Java's calls to getZoomConstrainType.
        static Delegate cb_getZoomConstrainType;
#pragma warning disable 0169
        static Delegate GetGetZoomConstrainTypeHandler ()
        {
            if (cb_getZoomConstrainType == null)
                cb_getZoomConstrainType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoomConstrainType);
            return cb_getZoomConstrainType;
        }

        // Java-to-managed route for the zoom constraint type; it calls the property virtually, so
        // a subclass override runs.
        static IntPtr n_GetZoomConstrainType (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ZoomConstrainType);
        }
#pragma warning restore 0169

        static IntPtr id_getZoomConstrainType;
        // Virtual with a default. For an object typed exactly AxisCore it calls
        // getZoomConstrainType virtually; for a managed subclass it calls AxisCore's Java
        // implementation nonvirtually, so an override calling base.ZoomConstrainType gets the Java
        // result.
        protected virtual global::Java.Lang.Class ZoomConstrainType {
            [Register ("getZoomConstrainType", "()Ljava/lang/Class;", "GetGetZoomConstrainTypeHandler")]
            get {
                if (id_getZoomConstrainType == IntPtr.Zero)
                    id_getZoomConstrainType = JNIEnv.GetMethodID (class_ref, "getZoomConstrainType", "()Ljava/lang/Class;");
                // Example: a class MyAxis overrides this getter and returns
                // base.ZoomConstrainType. GetType() is MyAxis, not AxisCore, so the else branch
                // runs Java AxisCore.getZoomConstrainType directly. A virtual call there would
                // reach MyAxis's Java wrapper, whose native method calls n_GetZoomConstrainType,
                // which calls MyAxis's getter again, without end.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getZoomConstrainType), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoomConstrainType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        // Delegate cache for getDataRange(boolean). Its factory sits further down next to
        // n_GetDataRange_Z; the runtime finds it by the name in the Register attribute, so its
        // position does not matter.
        static Delegate cb_getDataRange_Z;
        // The signature (Z)Lcom/scichart/data/model/IRange; means one boolean in and a range out.
        // Subclasses implement it, and Java reaches the override through n_GetDataRange_Z. It
        // shares the Java name getDataRange with the DataRange getter below; JNI tells them apart
        // by signature.
        [Register ("getDataRange", "(Z)Lcom/scichart/data/model/IRange;", "GetGetDataRange_ZHandler")]
        public abstract global::SciChart.Data.Model.IRange GetDataRange (bool forceCacheUpdate);

        static IntPtr id_getDataRange;
        // The no-argument Java getDataRange, selected by its empty parameter list. It has no
        // connector, so a managed subclass cannot override it; only GetDataRange(bool) is the
        // overridable one.
        public global::SciChart.Data.Model.IRange DataRange {
            [Register ("getDataRange", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getDataRange == IntPtr.Zero)
                    id_getDataRange = JNIEnv.GetMethodID (class_ref, "getDataRange", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getDataRange), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getDefaultNonZeroRange;
        // Read-only: no setter is exposed here, and each read wraps whatever IRange Java
        // getDefaultNonZeroRange returns.
        public global::SciChart.Data.Model.IRange DefaultNonZeroRange {
            [Register ("getDefaultNonZeroRange", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getDefaultNonZeroRange == IntPtr.Zero)
                    id_getDefaultNonZeroRange = JNIEnv.GetMethodID (class_ref, "getDefaultNonZeroRange", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultNonZeroRange), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getDrawLabels;
        static IntPtr id_setDrawLabels_Z;
        // Boolean forwarded to getDrawLabels and setDrawLabels with ordinary virtual Java
        // dispatch. The cached IDs resolve the methods declared on AxisCore, yet a Java subclass's
        // override of those methods still runs.
        public bool DrawLabels {
            [Register ("getDrawLabels", "()Z", "")]
            get {
                if (id_getDrawLabels == IntPtr.Zero)
                    id_getDrawLabels = JNIEnv.GetMethodID (class_ref, "getDrawLabels", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawLabels);
            }

            [Register ("setDrawLabels", "(Z)V", "")]
            set {
                if (id_setDrawLabels_Z == IntPtr.Zero)
                    id_setDrawLabels_Z = JNIEnv.GetMethodID (class_ref, "setDrawLabels", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawLabels_Z, __args);
            }
        }

        static IntPtr id_getDrawMajorBands;
        static IntPtr id_setDrawMajorBands_Z;
        // Non-virtual boolean pair. The managed side keeps no copy, so a value written from Java
        // is visible on the next read here.
        public bool DrawMajorBands {
            [Register ("getDrawMajorBands", "()Z", "")]
            get {
                if (id_getDrawMajorBands == IntPtr.Zero)
                    id_getDrawMajorBands = JNIEnv.GetMethodID (class_ref, "getDrawMajorBands", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawMajorBands);
            }

            [Register ("setDrawMajorBands", "(Z)V", "")]
            set {
                if (id_setDrawMajorBands_Z == IntPtr.Zero)
                    id_setDrawMajorBands_Z = JNIEnv.GetMethodID (class_ref, "setDrawMajorBands", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawMajorBands_Z, __args);
            }
        }

        static IntPtr id_getDrawMajorGridLines;
        static IntPtr id_setDrawMajorGridLines_Z;
        // Each get and each set is one JNI call; nothing is cached on the managed side, so reading
        // the flag repeatedly pays that cost each time.
        public bool DrawMajorGridLines {
            [Register ("getDrawMajorGridLines", "()Z", "")]
            get {
                if (id_getDrawMajorGridLines == IntPtr.Zero)
                    id_getDrawMajorGridLines = JNIEnv.GetMethodID (class_ref, "getDrawMajorGridLines", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawMajorGridLines);
            }

            [Register ("setDrawMajorGridLines", "(Z)V", "")]
            set {
                if (id_setDrawMajorGridLines_Z == IntPtr.Zero)
                    id_setDrawMajorGridLines_Z = JNIEnv.GetMethodID (class_ref, "setDrawMajorGridLines", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawMajorGridLines_Z, __args);
            }
        }

        static IntPtr id_getDrawMajorTicks;
        static IntPtr id_setDrawMajorTicks_Z;
        // JValue(bool) encodes the value as a Java boolean for the (Z)V setter; reading uses
        // CallBooleanMethod, which returns the value directly.
        public bool DrawMajorTicks {
            [Register ("getDrawMajorTicks", "()Z", "")]
            get {
                if (id_getDrawMajorTicks == IntPtr.Zero)
                    id_getDrawMajorTicks = JNIEnv.GetMethodID (class_ref, "getDrawMajorTicks", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawMajorTicks);
            }

            [Register ("setDrawMajorTicks", "(Z)V", "")]
            set {
                if (id_setDrawMajorTicks_Z == IntPtr.Zero)
                    id_setDrawMajorTicks_Z = JNIEnv.GetMethodID (class_ref, "setDrawMajorTicks", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawMajorTicks_Z, __args);
            }
        }

        static IntPtr id_getDrawMinorGridLines;
        static IntPtr id_setDrawMinorGridLines_Z;
        // Boolean pair for minor grid lines, with the same ()Z getter and (Z)V setter shape as the
        // other flags.
        public bool DrawMinorGridLines {
            [Register ("getDrawMinorGridLines", "()Z", "")]
            get {
                if (id_getDrawMinorGridLines == IntPtr.Zero)
                    id_getDrawMinorGridLines = JNIEnv.GetMethodID (class_ref, "getDrawMinorGridLines", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawMinorGridLines);
            }

            [Register ("setDrawMinorGridLines", "(Z)V", "")]
            set {
                if (id_setDrawMinorGridLines_Z == IntPtr.Zero)
                    id_setDrawMinorGridLines_Z = JNIEnv.GetMethodID (class_ref, "setDrawMinorGridLines", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawMinorGridLines_Z, __args);
            }
        }

        static IntPtr id_getDrawMinorTicks;
        static IntPtr id_setDrawMinorTicks_Z;
        // Boolean pair for minor ticks; there is no connector on either accessor, so a managed
        // subclass cannot take over these Java calls.
        public bool DrawMinorTicks {
            [Register ("getDrawMinorTicks", "()Z", "")]
            get {
                if (id_getDrawMinorTicks == IntPtr.Zero)
                    id_getDrawMinorTicks = JNIEnv.GetMethodID (class_ref, "getDrawMinorTicks", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getDrawMinorTicks);
            }

            [Register ("setDrawMinorTicks", "(Z)V", "")]
            set {
                if (id_setDrawMinorTicks_Z == IntPtr.Zero)
                    id_setDrawMinorTicks_Z = JNIEnv.GetMethodID (class_ref, "setDrawMinorTicks", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setDrawMinorTicks_Z, __args);
            }
        }

        static IntPtr id_getFlipCoordinates;
        static IntPtr id_setFlipCoordinates_Z;
        // Boolean pair for flipping coordinates; the value lives on the Java object and is read
        // from there on every access.
        public bool FlipCoordinates {
            [Register ("getFlipCoordinates", "()Z", "")]
            get {
                if (id_getFlipCoordinates == IntPtr.Zero)
                    id_getFlipCoordinates = JNIEnv.GetMethodID (class_ref, "getFlipCoordinates", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getFlipCoordinates);
            }

            [Register ("setFlipCoordinates", "(Z)V", "")]
            set {
                if (id_setFlipCoordinates_Z == IntPtr.Zero)
                    id_setFlipCoordinates_Z = JNIEnv.GetMethodID (class_ref, "setFlipCoordinates", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setFlipCoordinates_Z, __args);
            }
        }

        static IntPtr id_getGrowBy;
        static IntPtr id_setGrowBy_Lcom_scichart_data_model_IRange_;
        // Range-valued setting. The setter passes a reference to the caller's Java range object,
        // not a managed copy, and the getter wraps whatever range Java returns.
        public global::SciChart.Data.Model.IRange GrowBy {
            [Register ("getGrowBy", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getGrowBy == IntPtr.Zero)
                    id_getGrowBy = JNIEnv.GetMethodID (class_ref, "getGrowBy", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getGrowBy), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setGrowBy", "(Lcom/scichart/data/model/IRange;)V", "")]
            set {
                if (id_setGrowBy_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                    id_setGrowBy_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "setGrowBy", "(Lcom/scichart/data/model/IRange;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setGrowBy_Lcom_scichart_data_model_IRange_, __args);
            }
        }

        static IntPtr id_hasDefaultVisibleRange;
        // Read-only query answered by Java hasDefaultVisibleRange on every access; nothing is
        // stored on the managed side.
        public bool HasDefaultVisibleRange {
            [Register ("hasDefaultVisibleRange", "()Z", "")]
            get {
                if (id_hasDefaultVisibleRange == IntPtr.Zero)
                    id_hasDefaultVisibleRange = JNIEnv.GetMethodID (class_ref, "hasDefaultVisibleRange", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_hasDefaultVisibleRange);
            }
        }

        static IntPtr id_hasValidVisibleRange;
        // Read-only query answered by Java hasValidVisibleRange. IsValidVisibleRange further down
        // takes an explicit range instead of using the current one.
        public bool HasValidVisibleRange {
            [Register ("hasValidVisibleRange", "()Z", "")]
            get {
                if (id_hasValidVisibleRange == IntPtr.Zero)
                    id_hasValidVisibleRange = JNIEnv.GetMethodID (class_ref, "hasValidVisibleRange", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_hasValidVisibleRange);
            }
        }

        static IntPtr id_isAttached;
        // Read-only, answered by Java isAttached on each read; AttachTo and Detach below are the
        // wrappers that call into the same Java object.
        public bool IsAttached {
            [Register ("isAttached", "()Z", "")]
            get {
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_isAttached);
            }
        }

        static IntPtr id_getIsSuspended;
        // Answered by Java getIsSuspended on each read; UpdateSuspenderCount above exposes a Java
        // counter from the same object.
        public bool IsSuspended {
            [Register ("getIsSuspended", "()Z", "")]
            get {
                if (id_getIsSuspended == IntPtr.Zero)
                    id_getIsSuspended = JNIEnv.GetMethodID (class_ref, "getIsSuspended", "()Z");
                return JNIEnv.CallBooleanMethod  (Handle, id_getIsSuspended);
            }
        }

        static IntPtr id_getLabelProvider;
        static IntPtr id_setLabelProvider_Lcom_scichart_charting_numerics_labelProviders_ILabelProvider_;
        // Interface-typed property. GetObject on an interface type yields a wrapper that can call
        // the Java interface methods even when the Java object has no managed peer of its own.
        public global::SciChart.Charting.Numerics.LabelProviders.ILabelProvider LabelProvider {
            [Register ("getLabelProvider", "()Lcom/scichart/charting/numerics/labelProviders/ILabelProvider;", "")]
            get {
                if (id_getLabelProvider == IntPtr.Zero)
                    id_getLabelProvider = JNIEnv.GetMethodID (class_ref, "getLabelProvider", "()Lcom/scichart/charting/numerics/labelProviders/ILabelProvider;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.LabelProviders.ILabelProvider> (JNIEnv.CallObjectMethod  (Handle, id_getLabelProvider), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setLabelProvider", "(Lcom/scichart/charting/numerics/labelProviders/ILabelProvider;)V", "")]
            set {
                if (id_setLabelProvider_Lcom_scichart_charting_numerics_labelProviders_ILabelProvider_ == IntPtr.Zero)
                    id_setLabelProvider_Lcom_scichart_charting_numerics_labelProviders_ILabelProvider_ = JNIEnv.GetMethodID (class_ref, "setLabelProvider", "(Lcom/scichart/charting/numerics/labelProviders/ILabelProvider;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setLabelProvider_Lcom_scichart_charting_numerics_labelProviders_ILabelProvider_, __args);
            }
        }

        static IntPtr id_getMajorDelta;
        static IntPtr id_setMajorDelta_Ljava_lang_Comparable_;
        // JValue of an IComparable passes its Java handle, so a managed value has to be a Java
        // object such as Java.Lang.Double; plain .NET numbers do not implement this Java
        // interface.
        public Java.Lang.IComparable MajorDelta {
            [Register ("getMajorDelta", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getMajorDelta == IntPtr.Zero)
                    id_getMajorDelta = JNIEnv.GetMethodID (class_ref, "getMajorDelta", "()Ljava/lang/Comparable;");
                return global::Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getMajorDelta), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMajorDelta", "(Ljava/lang/Comparable;)V", "")]
            set {
                if (id_setMajorDelta_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setMajorDelta_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setMajorDelta", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMajorDelta_Ljava_lang_Comparable_, __args);
            }
        }

        static IntPtr id_getMajorGridLineStyle;
        static IntPtr id_setMajorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_;
        // PenStyle in both directions as a Java object; a null value is passed as a Java null.
        public global::SciChart.Drawing.Common.PenStyle MajorGridLineStyle {
            [Register ("getMajorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
            get {
                if (id_getMajorGridLineStyle == IntPtr.Zero)
                    id_getMajorGridLineStyle = JNIEnv.GetMethodID (class_ref, "getMajorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod  (Handle, id_getMajorGridLineStyle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMajorGridLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
            set {
                if (id_setMajorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
                    id_setMajorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setMajorGridLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMajorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
            }
        }

        static IntPtr id_getMajorTickLineLength;
        static IntPtr id_setMajorTickLineLength_F;
        // The ()F and (F)V descriptors carry a Java float, which maps straight to a C# float with
        // no reference to release.
        public float MajorTickLineLength {
            [Register ("getMajorTickLineLength", "()F", "")]
            get {
                if (id_getMajorTickLineLength == IntPtr.Zero)
                    id_getMajorTickLineLength = JNIEnv.GetMethodID (class_ref, "getMajorTickLineLength", "()F");
                return JNIEnv.CallFloatMethod  (Handle, id_getMajorTickLineLength);
            }

            [Register ("setMajorTickLineLength", "(F)V", "")]
            set {
                if (id_setMajorTickLineLength_F == IntPtr.Zero)
                    id_setMajorTickLineLength_F = JNIEnv.GetMethodID (class_ref, "setMajorTickLineLength", "(F)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMajorTickLineLength_F, __args);
            }
        }

        static IntPtr id_getMajorTickLineStyle;
        static IntPtr id_setMajorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_;
        // PenStyle for the major tick lines, passed by reference to its Java object.
        public global::SciChart.Drawing.Common.PenStyle MajorTickLineStyle {
            [Register ("getMajorTickLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
            get {
                if (id_getMajorTickLineStyle == IntPtr.Zero)
                    id_getMajorTickLineStyle = JNIEnv.GetMethodID (class_ref, "getMajorTickLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod  (Handle, id_getMajorTickLineStyle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMajorTickLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
            set {
                if (id_setMajorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
                    id_setMajorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setMajorTickLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMajorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
            }
        }

        static IntPtr id_getMaxAutoTicks;
        static IntPtr id_setMaxAutoTicks_I;
        public int MaxAutoTicks {
            [Register ("getMaxAutoTicks", "()I", "")]
            get {
                if (id_getMaxAutoTicks == IntPtr.Zero)
                    id_getMaxAutoTicks = JNIEnv.GetMethodID (class_ref, "getMaxAutoTicks", "()I");
                return JNIEnv.CallIntMethod  (Handle, id_getMaxAutoTicks);
            }

            [Register ("setMaxAutoTicks", "(I)V", "")]
            set {
                if (id_setMaxAutoTicks_I == IntPtr.Zero)
                    id_setMaxAutoTicks_I = JNIEnv.GetMethodID (class_ref, "setMaxAutoTicks", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMaxAutoTicks_I, __args);
            }
        }

        static IntPtr id_getMaximumRange;
        // The no-argument Java getMaximumRange, a different overload from the abstract
        // GetMaximumRange(bool) further down; this one is not overridable from managed code.
        public global::SciChart.Data.Model.IRange MaximumRange {
            [Register ("getMaximumRange", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getMaximumRange == IntPtr.Zero)
                    id_getMaximumRange = JNIEnv.GetMethodID (class_ref, "getMaximumRange", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getMaximumRange), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getMaximumZoomConstrain;
        static IntPtr id_setMaximumZoomConstrain_Ljava_lang_Comparable_;
        // Comparable-valued upper constraint; a null value is passed as a Java null, and the
        // getter returns null when Java does.
        public Java.Lang.IComparable MaximumZoomConstrain {
            [Register ("getMaximumZoomConstrain", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getMaximumZoomConstrain == IntPtr.Zero)
                    id_getMaximumZoomConstrain = JNIEnv.GetMethodID (class_ref, "getMaximumZoomConstrain", "()Ljava/lang/Comparable;");
                return global::Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getMaximumZoomConstrain), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMaximumZoomConstrain", "(Ljava/lang/Comparable;)V", "")]
            set {
                if (id_setMaximumZoomConstrain_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setMaximumZoomConstrain_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setMaximumZoomConstrain", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMaximumZoomConstrain_Ljava_lang_Comparable_, __args);
            }
        }

        static IntPtr id_getMinimalZoomConstrain;
        static IntPtr id_setMinimalZoomConstrain_Ljava_lang_Comparable_;
        // Comparable-valued lower constraint, exchanged with Java the same way as the upper one
        // above.
        public Java.Lang.IComparable MinimalZoomConstrain {
            [Register ("getMinimalZoomConstrain", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getMinimalZoomConstrain == IntPtr.Zero)
                    id_getMinimalZoomConstrain = JNIEnv.GetMethodID (class_ref, "getMinimalZoomConstrain", "()Ljava/lang/Comparable;");
                return global::Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getMinimalZoomConstrain), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMinimalZoomConstrain", "(Ljava/lang/Comparable;)V", "")]
            set {
                if (id_setMinimalZoomConstrain_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setMinimalZoomConstrain_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setMinimalZoomConstrain", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinimalZoomConstrain_Ljava_lang_Comparable_, __args);
            }
        }

        static IntPtr id_getMinorDelta;
        static IntPtr id_setMinorDelta_Ljava_lang_Comparable_;
        // Comparable-valued minor step; the value must be a Java object, as for MajorDelta.
        public Java.Lang.IComparable MinorDelta {
            [Register ("getMinorDelta", "()Ljava/lang/Comparable;", "")]
            get {
                if (id_getMinorDelta == IntPtr.Zero)
                    id_getMinorDelta = JNIEnv.GetMethodID (class_ref, "getMinorDelta", "()Ljava/lang/Comparable;");
                return global::Java.Lang.Object.GetObject<Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getMinorDelta), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMinorDelta", "(Ljava/lang/Comparable;)V", "")]
            set {
                if (id_setMinorDelta_Ljava_lang_Comparable_ == IntPtr.Zero)
                    id_setMinorDelta_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "setMinorDelta", "(Ljava/lang/Comparable;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinorDelta_Ljava_lang_Comparable_, __args);
            }
        }

        static IntPtr id_getMinorGridLineStyle;
        static IntPtr id_setMinorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_;
        // PenStyle for minor grid lines.
        public global::SciChart.Drawing.Common.PenStyle MinorGridLineStyle {
            [Register ("getMinorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
            get {
                if (id_getMinorGridLineStyle == IntPtr.Zero)
                    id_getMinorGridLineStyle = JNIEnv.GetMethodID (class_ref, "getMinorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod  (Handle, id_getMinorGridLineStyle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMinorGridLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
            set {
                if (id_setMinorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
                    id_setMinorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setMinorGridLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinorGridLineStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
            }
        }

        static IntPtr id_getMinorTickLineLength;
        static IntPtr id_setMinorTickLineLength_F;
        // Float length of minor ticks, passed as a Java float.
        public float MinorTickLineLength {
            [Register ("getMinorTickLineLength", "()F", "")]
            get {
                if (id_getMinorTickLineLength == IntPtr.Zero)
                    id_getMinorTickLineLength = JNIEnv.GetMethodID (class_ref, "getMinorTickLineLength", "()F");
                return JNIEnv.CallFloatMethod  (Handle, id_getMinorTickLineLength);
            }

            [Register ("setMinorTickLineLength", "(F)V", "")]
            set {
                if (id_setMinorTickLineLength_F == IntPtr.Zero)
                    id_setMinorTickLineLength_F = JNIEnv.GetMethodID (class_ref, "setMinorTickLineLength", "(F)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinorTickLineLength_F, __args);
            }
        }

        static IntPtr id_getMinorTickLineStyle;
        static IntPtr id_setMinorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_;
        // PenStyle for minor ticks.
        public global::SciChart.Drawing.Common.PenStyle MinorTickLineStyle {
            [Register ("getMinorTickLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
            get {
                if (id_getMinorTickLineStyle == IntPtr.Zero)
                    id_getMinorTickLineStyle = JNIEnv.GetMethodID (class_ref, "getMinorTickLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod  (Handle, id_getMinorTickLineStyle), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setMinorTickLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V", "")]
            set {
                if (id_setMinorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_ == IntPtr.Zero)
                    id_setMinorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_ = JNIEnv.GetMethodID (class_ref, "setMinorTickLineStyle", "(Lcom/scichart/drawing/common/PenStyle;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinorTickLineStyle_Lcom_scichart_drawing_common_PenStyle_, __args);
            }
        }

        static IntPtr id_getMinorsPerMajor;
        static IntPtr id_setMinorsPerMajor_I;
        // Int count exchanged with Java unchecked; the managed side does not reject zero or
        // negative values.
        public int MinorsPerMajor {
            [Register ("getMinorsPerMajor", "()I", "")]
            get {
                if (id_getMinorsPerMajor == IntPtr.Zero)
                    id_getMinorsPerMajor = JNIEnv.GetMethodID (class_ref, "getMinorsPerMajor", "()I");
                return JNIEnv.CallIntMethod  (Handle, id_getMinorsPerMajor);
            }

            [Register ("setMinorsPerMajor", "(I)V", "")]
            set {
                if (id_setMinorsPerMajor_I == IntPtr.Zero)
                    id_setMinorsPerMajor_I = JNIEnv.GetMethodID (class_ref, "setMinorsPerMajor", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setMinorsPerMajor_I, __args);
            }
        }

        static IntPtr id_getServices;
        // Returns whatever IServiceContainer Java getServices reports, wrapped as an interface;
        // AttachTo below is the member that passes a container in.
        public global::SciChart.Core.IServiceContainer Services {
            [Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
            get {
                if (id_getServices == IntPtr.Zero)
                    id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod  (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr id_getTextFormatting;
        static IntPtr id_setTextFormatting_Ljava_lang_String_;
        // String setting with the same copy-in, copy-out handling as AxisId and
        // CursorTextFormatting.
        public string TextFormatting {
            [Register ("getTextFormatting", "()Ljava/lang/String;", "")]
            get {
                if (id_getTextFormatting == IntPtr.Zero)
                    id_getTextFormatting = JNIEnv.GetMethodID (class_ref, "getTextFormatting", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTextFormatting), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setTextFormatting", "(Ljava/lang/String;)V", "")]
            set {
                if (id_setTextFormatting_Ljava_lang_String_ == IntPtr.Zero)
                    id_setTextFormatting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextFormatting", "(Ljava/lang/String;)V");
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_value);
                    JNIEnv.CallVoidMethod  (Handle, id_setTextFormatting_Ljava_lang_String_, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr id_getTickCoordinatesProvider;
        static IntPtr id_setTickCoordinatesProvider_Lcom_scichart_charting_numerics_tickCoordinatesProviders_ITickCoordinatesProvider_;
        // Interface-typed provider exchanged with Java; the setter passes the provider's handle,
        // so a managed implementation must be a Java-visible object.
        public global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider TickCoordinatesProvider {
            [Register ("getTickCoordinatesProvider", "()Lcom/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider;", "")]
            get {
                if (id_getTickCoordinatesProvider == IntPtr.Zero)
                    id_getTickCoordinatesProvider = JNIEnv.GetMethodID (class_ref, "getTickCoordinatesProvider", "()Lcom/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickCoordinatesProviders.ITickCoordinatesProvider> (JNIEnv.CallObjectMethod  (Handle, id_getTickCoordinatesProvider), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setTickCoordinatesProvider", "(Lcom/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider;)V", "")]
            set {
                if (id_setTickCoordinatesProvider_Lcom_scichart_charting_numerics_tickCoordinatesProviders_ITickCoordinatesProvider_ == IntPtr.Zero)
                    id_setTickCoordinatesProvider_Lcom_scichart_charting_numerics_tickCoordinatesProviders_ITickCoordinatesProvider_ = JNIEnv.GetMethodID (class_ref, "setTickCoordinatesProvider", "(Lcom/scichart/charting/numerics/tickCoordinatesProviders/ITickCoordinatesProvider;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setTickCoordinatesProvider_Lcom_scichart_charting_numerics_tickCoordinatesProviders_ITickCoordinatesProvider_, __args);
            }
        }

        static IntPtr id_getTickProvider;
        static IntPtr id_setTickProvider_Lcom_scichart_charting_numerics_tickProviders_ITickProvider_;
        // Interface-typed tick provider, handled the same way as the tick coordinates provider
        // above.
        public global::SciChart.Charting.Numerics.TickProviders.ITickProvider TickProvider {
            [Register ("getTickProvider", "()Lcom/scichart/charting/numerics/tickProviders/ITickProvider;", "")]
            get {
                if (id_getTickProvider == IntPtr.Zero)
                    id_getTickProvider = JNIEnv.GetMethodID (class_ref, "getTickProvider", "()Lcom/scichart/charting/numerics/tickProviders/ITickProvider;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.TickProviders.ITickProvider> (JNIEnv.CallObjectMethod  (Handle, id_getTickProvider), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setTickProvider", "(Lcom/scichart/charting/numerics/tickProviders/ITickProvider;)V", "")]
            set {
                if (id_setTickProvider_Lcom_scichart_charting_numerics_tickProviders_ITickProvider_ == IntPtr.Zero)
                    id_setTickProvider_Lcom_scichart_charting_numerics_tickProviders_ITickProvider_ = JNIEnv.GetMethodID (class_ref, "setTickProvider", "(Lcom/scichart/charting/numerics/tickProviders/ITickProvider;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setTickProvider_Lcom_scichart_charting_numerics_tickProviders_ITickProvider_, __args);
            }
        }

        static IntPtr id_getVisibility;
        static IntPtr id_setVisibility_I;
        public int Visibility {
            [Register ("getVisibility", "()I", "")]
            get {
                if (id_getVisibility == IntPtr.Zero)
                    id_getVisibility = JNIEnv.GetMethodID (class_ref, "getVisibility", "()I");
                return JNIEnv.CallIntMethod  (Handle, id_getVisibility);
            }

            [Register ("setVisibility", "(I)V", "")]
            set {
                if (id_setVisibility_I == IntPtr.Zero)
                    id_setVisibility_I = JNIEnv.GetMethodID (class_ref, "setVisibility", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setVisibility_I, __args);
            }
        }

        static IntPtr id_getVisibleRange;
        static IntPtr id_setVisibleRange_Lcom_scichart_data_model_IRange_;
        // Non-virtual pair. Setting calls Java setVisibleRange; any validation, limiting or
        // notification is done by that Java method, not here.
        public global::SciChart.Data.Model.IRange VisibleRange {
            [Register ("getVisibleRange", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getVisibleRange == IntPtr.Zero)
                    id_getVisibleRange = JNIEnv.GetMethodID (class_ref, "getVisibleRange", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRange), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setVisibleRange", "(Lcom/scichart/data/model/IRange;)V", "")]
            set {
                if (id_setVisibleRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                    id_setVisibleRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "setVisibleRange", "(Lcom/scichart/data/model/IRange;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setVisibleRange_Lcom_scichart_data_model_IRange_, __args);
            }
        }

        // Delegate cache for Java's calls to getVisibleRangeAnimator.
        static Delegate cb_getVisibleRangeAnimator;
#pragma warning disable 0169
        static Delegate GetGetVisibleRangeAnimatorHandler ()
        {
            if (cb_getVisibleRangeAnimator == null)
                cb_getVisibleRangeAnimator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisibleRangeAnimator);
            return cb_getVisibleRangeAnimator;
        }

        // Returns the managed getter's result to Java as a local reference; a null animator
        // becomes a Java null.
        static IntPtr n_GetVisibleRangeAnimator (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.VisibleRangeAnimator);
        }
#pragma warning restore 0169

        // Delegate cache for Java's calls to setVisibleRangeAnimator; it is an Action because the
        // Java method returns void.
        static Delegate cb_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_;
#pragma warning disable 0169
        static Delegate GetSetVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_Handler ()
        {
            if (cb_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_ == null)
                cb_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_);
            return cb_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_;
        }

        // Java-to-managed entry for the setter. The object and the animator both arrive as
        // JVM-owned references, so both are wrapped with DoNotTransfer before the assignment
        // reaches the managed property, which may be a subclass override.
        static void n_SetVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visibleRangeAnimator)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.RangeAnimators.IVisibleRangeAnimator visibleRangeAnimator = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeAnimators.IVisibleRangeAnimator> (native_visibleRangeAnimator, JniHandleOwnership.DoNotTransfer);
            __this.VisibleRangeAnimator = visibleRangeAnimator;
        }
#pragma warning restore 0169

        static IntPtr id_getVisibleRangeAnimator;
        static IntPtr id_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_;
        // Protected and virtual in both accessors, each with its own connector, so a managed
        // subclass may override either one and Java calls reach it. Both use the exact-type check
        // described for ZoomConstrainType.
        protected virtual global::SciChart.Charting.Visuals.Axes.RangeAnimators.IVisibleRangeAnimator VisibleRangeAnimator {
            [Register ("getVisibleRangeAnimator", "()Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;", "GetGetVisibleRangeAnimatorHandler")]
            get {
                if (id_getVisibleRangeAnimator == IntPtr.Zero)
                    id_getVisibleRangeAnimator = JNIEnv.GetMethodID (class_ref, "getVisibleRangeAnimator", "()Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;");
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeAnimators.IVisibleRangeAnimator> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRangeAnimator), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.RangeAnimators.IVisibleRangeAnimator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisibleRangeAnimator", "()Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;")), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setVisibleRangeAnimator", "(Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;)V", "GetSetVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_Handler")]
            set {
                if (id_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_ == IntPtr.Zero)
                    id_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_ = JNIEnv.GetMethodID (class_ref, "setVisibleRangeAnimator", "(Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // A subclass override of the setter that assigns base.VisibleRangeAnimator reaches
                // Java AxisCore's setter through the nonvirtual branch instead of re-entering its
                // own override.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setVisibleRangeAnimator_Lcom_scichart_charting_visuals_axes_rangeAnimators_IVisibleRangeAnimator_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisibleRangeAnimator", "(Lcom/scichart/charting/visuals/axes/rangeAnimators/IVisibleRangeAnimator;)V"), __args);
            }
        }

        static IntPtr id_getVisibleRangeLimit;
        static IntPtr id_setVisibleRangeLimit_Lcom_scichart_data_model_IRange_;
        // Range-valued limit exchanged with Java as an IRange reference.
        public global::SciChart.Data.Model.IRange VisibleRangeLimit {
            [Register ("getVisibleRangeLimit", "()Lcom/scichart/data/model/IRange;", "")]
            get {
                if (id_getVisibleRangeLimit == IntPtr.Zero)
                    id_getVisibleRangeLimit = JNIEnv.GetMethodID (class_ref, "getVisibleRangeLimit", "()Lcom/scichart/data/model/IRange;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRangeLimit), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setVisibleRangeLimit", "(Lcom/scichart/data/model/IRange;)V", "")]
            set {
                if (id_setVisibleRangeLimit_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                    id_setVisibleRangeLimit_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "setVisibleRangeLimit", "(Lcom/scichart/data/model/IRange;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setVisibleRangeLimit_Lcom_scichart_data_model_IRange_, __args);
            }
        }

        static IntPtr id_getVisibleRangeLimitMode;
        static IntPtr id_setVisibleRangeLimitMode_Lcom_scichart_data_model_RangeClipMode_;
        // RangeClipMode travels as a Java object reference, as its L...; descriptor shows, not as
        // a number; the getter wraps the returned object.
        public global::SciChart.Data.Model.RangeClipMode VisibleRangeLimitMode {
            [Register ("getVisibleRangeLimitMode", "()Lcom/scichart/data/model/RangeClipMode;", "")]
            get {
                if (id_getVisibleRangeLimitMode == IntPtr.Zero)
                    id_getVisibleRangeLimitMode = JNIEnv.GetMethodID (class_ref, "getVisibleRangeLimitMode", "()Lcom/scichart/data/model/RangeClipMode;");
                return global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.RangeClipMode> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRangeLimitMode), JniHandleOwnership.TransferLocalRef);
            }

            [Register ("setVisibleRangeLimitMode", "(Lcom/scichart/data/model/RangeClipMode;)V", "")]
            set {
                if (id_setVisibleRangeLimitMode_Lcom_scichart_data_model_RangeClipMode_ == IntPtr.Zero)
                    id_setVisibleRangeLimitMode_Lcom_scichart_data_model_RangeClipMode_ = JNIEnv.GetMethodID (class_ref, "setVisibleRangeLimitMode", "(Lcom/scichart/data/model/RangeClipMode;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setVisibleRangeLimitMode_Lcom_scichart_data_model_RangeClipMode_, __args);
            }
        }

        // Delegate cache for animateVisibleRangeTo; the Action's trailing long matches the J in
        // the Java signature.
        static Delegate cb_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J;
#pragma warning disable 0169
        static Delegate GetAnimateVisibleRangeTo_Lcom_scichart_data_model_IRange_JHandler ()
        {
            if (cb_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J == null)
                cb_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_AnimateVisibleRangeTo_Lcom_scichart_data_model_IRange_J);
            return cb_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J;
        }

        // The duration arrives as a Java long and maps straight to a C# long; only the range needs
        // wrapping into a managed object.
        static void n_AnimateVisibleRangeTo_Lcom_scichart_data_model_IRange_J (IntPtr jnienv, IntPtr native__this, IntPtr native_range, long duration)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
            __this.AnimateVisibleRangeTo (range, duration);
        }
#pragma warning restore 0169

        static IntPtr id_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J;
        // Two arguments: slot 0 holds the range's handle and slot 1 the long duration, in the
        // order given by (Lcom/scichart/data/model/IRange;J)V. A subclass override that calls base
        // reaches Java animateVisibleRangeTo through the nonvirtual branch.
        [Register ("animateVisibleRangeTo", "(Lcom/scichart/data/model/IRange;J)V", "GetAnimateVisibleRangeTo_Lcom_scichart_data_model_IRange_JHandler")]
        public virtual void AnimateVisibleRangeTo (global::SciChart.Data.Model.IRange range, long duration)
        {
            if (id_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J == IntPtr.Zero)
                id_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J = JNIEnv.GetMethodID (class_ref, "animateVisibleRangeTo", "(Lcom/scichart/data/model/IRange;J)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (range);
            __args [1] = new JValue (duration);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_animateVisibleRangeTo_Lcom_scichart_data_model_IRange_J, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateVisibleRangeTo", "(Lcom/scichart/data/model/IRange;J)V"), __args);
        }

        // Delegate cache for applyThemeProvider calls coming from Java.
        static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
        static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
        {
            if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
                cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
            return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        }

        // Wraps the incoming theme provider as an interface without taking ownership and calls the
        // virtual method, so a subclass override sees it first.
        static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
            __this.ApplyThemeProvider (themeProvider);
        }
#pragma warning restore 0169

        static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
        // Virtual entry for IThemeable. An override that calls base gets Java AxisCore's theming;
        // an override that does not skips it entirely, since this wrapper is the only route from
        // managed code to that Java method.
        [Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
        public virtual void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
        {
            if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
                id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (themeProvider);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
        }

        // Delegate cache for attachTo calls coming from Java.
        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        // Receives the container from Java and forwards it to the virtual AttachTo, so a subclass
        // can observe or replace attachment.
        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
            __this.AttachTo (services);
        }
#pragma warning restore 0169

        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
        // Virtual entry for IAttachable; the container is passed by its Java handle, and a null
        // container is passed as a Java null.
        [Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual void AttachTo (global::SciChart.Core.IServiceContainer services)
        {
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (services);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
        }

        // Delegate cache for coerceVisibleRange calls coming from Java.
        static Delegate cb_coerceVisibleRange_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetCoerceVisibleRange_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_coerceVisibleRange_Lcom_scichart_data_model_IRange_ == null)
                cb_coerceVisibleRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CoerceVisibleRange_Lcom_scichart_data_model_IRange_);
            return cb_coerceVisibleRange_Lcom_scichart_data_model_IRange_;
        }

        // Java-to-managed route for coercion: the range is wrapped without ownership and handed to
        // the virtual method.
        static void n_CoerceVisibleRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visibleRange)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange visibleRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_visibleRange, JniHandleOwnership.DoNotTransfer);
            __this.CoerceVisibleRange (visibleRange);
        }
#pragma warning restore 0169

        static IntPtr id_coerceVisibleRange_Lcom_scichart_data_model_IRange_;
        // Protected and void: any coercion must show in the passed range object or in the axis
        // state, since the wrapper reads nothing back.
        [Register ("coerceVisibleRange", "(Lcom/scichart/data/model/IRange;)V", "GetCoerceVisibleRange_Lcom_scichart_data_model_IRange_Handler")]
        protected virtual void CoerceVisibleRange (global::SciChart.Data.Model.IRange visibleRange)
        {
            if (id_coerceVisibleRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_coerceVisibleRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "coerceVisibleRange", "(Lcom/scichart/data/model/IRange;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (visibleRange);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_coerceVisibleRange_Lcom_scichart_data_model_IRange_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "coerceVisibleRange", "(Lcom/scichart/data/model/IRange;)V"), __args);
        }

        // Delegate cache for decrementSuspend calls coming from Java.
        static Delegate cb_decrementSuspend;
#pragma warning disable 0169
        static Delegate GetDecrementSuspendHandler ()
        {
            if (cb_decrementSuspend == null)
                cb_decrementSuspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DecrementSuspend);
            return cb_decrementSuspend;
        }

        static void n_DecrementSuspend (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DecrementSuspend ();
        }
#pragma warning restore 0169

        static IntPtr id_decrementSuspend;
        // Virtual with no arguments, so it needs no argument array; an override that calls base
        // runs Java AxisCore.decrementSuspend.
        [Register ("decrementSuspend", "()V", "GetDecrementSuspendHandler")]
        public virtual void DecrementSuspend ()
        {
            if (id_decrementSuspend == IntPtr.Zero)
                id_decrementSuspend = JNIEnv.GetMethodID (class_ref, "decrementSuspend", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_decrementSuspend);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decrementSuspend", "()V"));
        }

        // Delegate cache for detach calls coming from Java.
        static Delegate cb_detach;
#pragma warning disable 0169
        static Delegate GetDetachHandler ()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
            return cb_detach;
        }

        static void n_Detach (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Detach ();
        }
#pragma warning restore 0169

        static IntPtr id_detach;
        [Register ("detach", "()V", "GetDetachHandler")]
        public virtual void Detach ()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
            // Example: MyAxis overrides Detach and calls base.Detach(). GetType() is MyAxis, so
            // CallNonvirtualVoidMethod runs Java AxisCore.detach; a virtual call would reach
            // MyAxis's Java wrapper, then n_Detach, then MyAxis.Detach again.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
        }

        // Delegate cache for formatCursorText; the Func returns IntPtr because the Java result is
        // an object reference.
        static Delegate cb_formatCursorText_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetFormatCursorText_Ljava_lang_Comparable_Handler ()
        {
            if (cb_formatCursorText_Ljava_lang_Comparable_ == null)
                cb_formatCursorText_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatCursorText_Ljava_lang_Comparable_);
            return cb_formatCursorText_Ljava_lang_Comparable_;
        }

        // Returns the override's CharSequence to Java as a new local reference through
        // CharSequence.ToLocalJniHandle; a null result becomes a Java null.
        static IntPtr n_FormatCursorText_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IComparable value = global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (native_value, JniHandleOwnership.DoNotTransfer);
            return CharSequence.ToLocalJniHandle (__this.FormatCursorTextFormatted (value));
        }
#pragma warning restore 0169

        static IntPtr id_formatCursorText_Ljava_lang_Comparable_;
        // Formats a Comparable value into a CharSequence; the
        // (Ljava/lang/Comparable;)Ljava/lang/CharSequence; signature fixes both sides. The
        // result's local reference is owned by the returned wrapper.
        [Register ("formatCursorText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "GetFormatCursorText_Ljava_lang_Comparable_Handler")]
        public virtual global::Java.Lang.ICharSequence FormatCursorTextFormatted (global::Java.Lang.IComparable value)
        {
            if (id_formatCursorText_Ljava_lang_Comparable_ == IntPtr.Zero)
                id_formatCursorText_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatCursorText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (value);
            global::Java.Lang.ICharSequence __ret;
            if (GetType () == ThresholdType)
                __ret =  global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorText_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret =  global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
        }

        // String convenience over FormatCursorTextFormatted: the ?. returns null when Java returns
        // null instead of throwing.
        public string FormatCursorText (global::Java.Lang.IComparable value)
        {
            return FormatCursorTextFormatted (value)?.ToString ();
        }

        // Delegate cache for formatText calls coming from Java.
        static Delegate cb_formatText_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetFormatText_Ljava_lang_Comparable_Handler ()
        {
            if (cb_formatText_Ljava_lang_Comparable_ == null)
                cb_formatText_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatText_Ljava_lang_Comparable_);
            return cb_formatText_Ljava_lang_Comparable_;
        }

        // Java-to-managed route for label formatting, mirroring the cursor one above.
        static IntPtr n_FormatText_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IComparable value = global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (native_value, JniHandleOwnership.DoNotTransfer);
            return CharSequence.ToLocalJniHandle (__this.FormatTextFormatted (value));
        }
#pragma warning restore 0169

        static IntPtr id_formatText_Ljava_lang_Comparable_;
        // Label formatting counterpart of FormatCursorTextFormatted, with the same signature shape
        // and the same virtual or nonvirtual choice.
        [Register ("formatText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;", "GetFormatText_Ljava_lang_Comparable_Handler")]
        public virtual global::Java.Lang.ICharSequence FormatTextFormatted (global::Java.Lang.IComparable value)
        {
            if (id_formatText_Ljava_lang_Comparable_ == IntPtr.Zero)
                id_formatText_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "formatText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (value);
            global::Java.Lang.ICharSequence __ret;
            if (GetType () == ThresholdType)
                __ret =  global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatText_Ljava_lang_Comparable_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __ret =  global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatText", "(Ljava/lang/Comparable;)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
        }

        // String convenience over FormatTextFormatted; a null Java result gives null.
        public string FormatText (global::Java.Lang.IComparable value)
        {
            return FormatTextFormatted (value)?.ToString ();
        }

        // Delegate cache for fromDouble; the double parameter maps straight to the Java D
        // argument.
        static Delegate cb_fromDouble_D;
#pragma warning disable 0169
        static Delegate GetFromDouble_DHandler ()
        {
            if (cb_fromDouble_D == null)
                cb_fromDouble_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FromDouble_D);
            return cb_fromDouble_D;
        }

        // Converts the override's Comparable result to a local reference for Java; the double
        // needs no conversion.
        static IntPtr n_FromDouble_D (IntPtr jnienv, IntPtr native__this, double doubleValue)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FromDouble (doubleValue));
        }
#pragma warning restore 0169

        [Register ("fromDouble", "(D)Ljava/lang/Comparable;", "GetFromDouble_DHandler")]
        protected abstract global::Java.Lang.IComparable FromDouble (double doubleValue);

        // Delegate cache for getCoordinate; the Func's float return matches the F at the end of
        // the Java signature.
        static Delegate cb_getCoordinate_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetGetCoordinate_Ljava_lang_Comparable_Handler ()
        {
            if (cb_getCoordinate_Ljava_lang_Comparable_ == null)
                cb_getCoordinate_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float>) n_GetCoordinate_Ljava_lang_Comparable_);
            return cb_getCoordinate_Ljava_lang_Comparable_;
        }

        // Returns the override's float directly; primitives need no reference handling in either
        // direction.
        static float n_GetCoordinate_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IComparable value = global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (native_value, JniHandleOwnership.DoNotTransfer);
            return __this.GetCoordinate (value);
        }
#pragma warning restore 0169

        static IntPtr id_getCoordinate_Ljava_lang_Comparable_;
        // Maps a Comparable value to a float; (Ljava/lang/Comparable;)F means one object in and a
        // float out. GetDataValue below has the reverse signature, float in and Comparable out.
        [Register ("getCoordinate", "(Ljava/lang/Comparable;)F", "GetGetCoordinate_Ljava_lang_Comparable_Handler")]
        public virtual float GetCoordinate (global::Java.Lang.IComparable value)
        {
            if (id_getCoordinate_Ljava_lang_Comparable_ == IntPtr.Zero)
                id_getCoordinate_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "getCoordinate", "(Ljava/lang/Comparable;)F");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (value);
            float __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallFloatMethod  (Handle, id_getCoordinate_Ljava_lang_Comparable_, __args);
            else
                __ret = JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoordinate", "(Ljava/lang/Comparable;)F"), __args);
            return __ret;
        }

#pragma warning disable 0169
        // Factory for the GetDataRange(bool) delegate declared with the abstract method above; the
        // boolean parameter maps straight to the Java Z.
        static Delegate GetGetDataRange_ZHandler ()
        {
            if (cb_getDataRange_Z == null)
                cb_getDataRange_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetDataRange_Z);
            return cb_getDataRange_Z;
        }

        // Calls the subclass's GetDataRange and returns the range to Java as a local reference,
        // freed by the JVM when the native call returns.
        static IntPtr n_GetDataRange_Z (IntPtr jnienv, IntPtr native__this, bool forceCacheUpdate)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetDataRange (forceCacheUpdate));
        }
#pragma warning restore 0169

        // Delegate cache for getDataValue calls coming from Java.
        static Delegate cb_getDataValue_F;
#pragma warning disable 0169
        static Delegate GetGetDataValue_FHandler ()
        {
            if (cb_getDataValue_F == null)
                cb_getDataValue_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_GetDataValue_F);
            return cb_getDataValue_F;
        }

        // Passes the float through unchanged and returns the override's Comparable as a local
        // reference.
        static IntPtr n_GetDataValue_F (IntPtr jnienv, IntPtr native__this, float pixelCoordinate)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetDataValue (pixelCoordinate));
        }
#pragma warning restore 0169

        static IntPtr id_getDataValue_F;
        // Float in, Comparable out; the returned wrapper owns the local reference, and a Java null
        // yields null.
        [Register ("getDataValue", "(F)Ljava/lang/Comparable;", "GetGetDataValue_FHandler")]
        public virtual global::Java.Lang.IComparable GetDataValue (float pixelCoordinate)
        {
            if (id_getDataValue_F == IntPtr.Zero)
                id_getDataValue_F = JNIEnv.GetMethodID (class_ref, "getDataValue", "(F)Ljava/lang/Comparable;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (pixelCoordinate);
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod  (Handle, id_getDataValue_F, __args), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataValue", "(F)Ljava/lang/Comparable;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        // Delegate cache for getMaximumRange(boolean) calls coming from Java.
        static Delegate cb_getMaximumRange_Z;
#pragma warning disable 0169
        static Delegate GetGetMaximumRange_ZHandler ()
        {
            if (cb_getMaximumRange_Z == null)
                cb_getMaximumRange_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetMaximumRange_Z);
            return cb_getMaximumRange_Z;
        }

        // Calls the subclass's GetMaximumRange with the flag as received and returns the range as
        // a local reference.
        static IntPtr n_GetMaximumRange_Z (IntPtr jnienv, IntPtr native__this, bool forceCacheUpdate)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetMaximumRange (forceCacheUpdate));
        }
#pragma warning restore 0169

        // Abstract and overridable from Java through n_GetMaximumRange_Z; distinct from the
        // no-argument MaximumRange getter above by its (Z) parameter.
        [Register ("getMaximumRange", "(Z)Lcom/scichart/data/model/IRange;", "GetGetMaximumRange_ZHandler")]
        public abstract global::SciChart.Data.Model.IRange GetMaximumRange (bool forceCacheUpdate);

        static IntPtr id_invalidateElement;
        // Non-virtual and without a connector; it calls Java invalidateElement() virtually. The
        // abstract InvalidateElement(bool) below is a separate Java method, chosen by its (Z)V
        // signature.
        [Register ("invalidateElement", "()V", "")]
        public void InvalidateElement ()
        {
            if (id_invalidateElement == IntPtr.Zero)
                id_invalidateElement = JNIEnv.GetMethodID (class_ref, "invalidateElement", "()V");
                JNIEnv.CallVoidMethod  (Handle, id_invalidateElement);
        }

        // Delegate cache for invalidateElement(boolean) calls coming from Java.
        static Delegate cb_invalidateElement_Z;
#pragma warning disable 0169
        static Delegate GetInvalidateElement_ZHandler ()
        {
            if (cb_invalidateElement_Z == null)
                cb_invalidateElement_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_InvalidateElement_Z);
            return cb_invalidateElement_Z;
        }

        // Forwards the boolean unchanged to the subclass's InvalidateElement(bool).
        static void n_InvalidateElement_Z (IntPtr jnienv, IntPtr native__this, bool isAxisDirty)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InvalidateElement (isAxisDirty);
        }
#pragma warning restore 0169

        // Abstract, so every subclass decides what invalidation with the boolean flag does; Java
        // reaches it through n_InvalidateElement_Z.
        [Register ("invalidateElement", "(Z)V", "GetInvalidateElement_ZHandler")]
        public abstract void InvalidateElement (bool isAxisDirty);

        // Delegate cache for isValidRange calls coming from Java.
        static Delegate cb_isValidRange_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetIsValidRange_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_isValidRange_Lcom_scichart_data_model_IRange_ == null)
                cb_isValidRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsValidRange_Lcom_scichart_data_model_IRange_);
            return cb_isValidRange_Lcom_scichart_data_model_IRange_;
        }

        // Wraps the range without ownership and returns the override's bool; a bool crosses JNI as
        // a plain Java boolean.
        static bool n_IsValidRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
            return __this.IsValidRange (range);
        }
#pragma warning restore 0169

        static IntPtr id_isValidRange_Lcom_scichart_data_model_IRange_;
        // Public virtual test of an arbitrary range; the answer comes from Java unless a subclass
        // overrides it.
        [Register ("isValidRange", "(Lcom/scichart/data/model/IRange;)Z", "GetIsValidRange_Lcom_scichart_data_model_IRange_Handler")]
        public virtual bool IsValidRange (global::SciChart.Data.Model.IRange range)
        {
            if (id_isValidRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_isValidRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "isValidRange", "(Lcom/scichart/data/model/IRange;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (range);
            bool __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod  (Handle, id_isValidRange_Lcom_scichart_data_model_IRange_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidRange", "(Lcom/scichart/data/model/IRange;)Z"), __args);
            return __ret;
        }

        // Delegate cache for isValidVisibleRange calls coming from Java.
        static Delegate cb_isValidVisibleRange_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetIsValidVisibleRange_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_isValidVisibleRange_Lcom_scichart_data_model_IRange_ == null)
                cb_isValidVisibleRange_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsValidVisibleRange_Lcom_scichart_data_model_IRange_);
            return cb_isValidVisibleRange_Lcom_scichart_data_model_IRange_;
        }

        // Java-to-managed route for the visible range test.
        static bool n_IsValidVisibleRange_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visibleRange)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange visibleRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_visibleRange, JniHandleOwnership.DoNotTransfer);
            return __this.IsValidVisibleRange (visibleRange);
        }
#pragma warning restore 0169

        static IntPtr id_isValidVisibleRange_Lcom_scichart_data_model_IRange_;
        // Protected variant that tests a candidate visible range; HasValidVisibleRange above asks
        // the same kind of question about the current range with no argument.
        [Register ("isValidVisibleRange", "(Lcom/scichart/data/model/IRange;)Z", "GetIsValidVisibleRange_Lcom_scichart_data_model_IRange_Handler")]
        protected virtual bool IsValidVisibleRange (global::SciChart.Data.Model.IRange visibleRange)
        {
            if (id_isValidVisibleRange_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_isValidVisibleRange_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "isValidVisibleRange", "(Lcom/scichart/data/model/IRange;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (visibleRange);
            bool __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod  (Handle, id_isValidVisibleRange_Lcom_scichart_data_model_IRange_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidVisibleRange", "(Lcom/scichart/data/model/IRange;)Z"), __args);
            return __ret;
        }

        // Delegate cache for isZoomConstrainSatisfied calls coming from Java.
        static Delegate cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetIsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ == null)
                cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_);
            return cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
        }

        // Wraps the range and returns the override's verdict as a Java boolean.
        static bool n_IsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
            return __this.IsZoomConstrainSatisfied (range);
        }
#pragma warning restore 0169

        static IntPtr id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
        // Protected virtual test against the zoom constraints; MaximumZoomConstrain and
        // MinimalZoomConstrain above are the settings exposed for them.
        [Register ("isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z", "GetIsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_Handler")]
        protected virtual bool IsZoomConstrainSatisfied (global::SciChart.Data.Model.IRange range)
        {
            if (id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (range);
            bool __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod  (Handle, id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z"), __args);
            return __ret;
        }

        // Delegate cache for onDataRangeChanged calls coming from Java.
        static Delegate cb_onDataRangeChanged;
#pragma warning disable 0169
        static Delegate GetOnDataRangeChangedHandler ()
        {
            if (cb_onDataRangeChanged == null)
                cb_onDataRangeChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDataRangeChanged);
            return cb_onDataRangeChanged;
        }

        // Java-to-managed route for the data range notification; it takes no arguments beyond the
        // object itself.
        static void n_OnDataRangeChanged (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDataRangeChanged ();
        }
#pragma warning restore 0169

        static IntPtr id_onDataRangeChanged;
        // Public and virtual; an override that calls base runs Java AxisCore.onDataRangeChanged
        // through the nonvirtual branch.
        [Register ("onDataRangeChanged", "()V", "GetOnDataRangeChangedHandler")]
        public virtual void OnDataRangeChanged ()
        {
            if (id_onDataRangeChanged == IntPtr.Zero)
                id_onDataRangeChanged = JNIEnv.GetMethodID (class_ref, "onDataRangeChanged", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_onDataRangeChanged);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDataRangeChanged", "()V"));
        }

        // Delegate cache for onVisibilityChanged calls coming from Java.
        static Delegate cb_onVisibilityChanged_I;
#pragma warning disable 0169
        static Delegate GetOnVisibilityChanged_IHandler ()
        {
            if (cb_onVisibilityChanged_I == null)
                cb_onVisibilityChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnVisibilityChanged_I);
            return cb_onVisibilityChanged_I;
        }

        // Passes the int through unchanged to the virtual handler.
        static void n_OnVisibilityChanged_I (IntPtr jnienv, IntPtr native__this, int visibility)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnVisibilityChanged (visibility);
        }
#pragma warning restore 0169

        static IntPtr id_onVisibilityChanged_I;
        // Protected virtual notification carrying the same int type as the Visibility property; no
        // value is checked on the managed side.
        [Register ("onVisibilityChanged", "(I)V", "GetOnVisibilityChanged_IHandler")]
        protected virtual void OnVisibilityChanged (int visibility)
        {
            if (id_onVisibilityChanged_I == IntPtr.Zero)
                id_onVisibilityChanged_I = JNIEnv.GetMethodID (class_ref, "onVisibilityChanged", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (visibility);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_onVisibilityChanged_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onVisibilityChanged", "(I)V"), __args);
        }

        // Delegate cache for onVisibleRangeChanged; the Action takes two range handles and a
        // boolean, matching the Java signature.
        static Delegate cb_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
#pragma warning disable 0169
        static Delegate GetOnVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ZHandler ()
        {
            if (cb_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == null)
                cb_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z);
            return cb_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
        }

        // Wraps the old and new ranges without ownership and passes isAnimating through, in the
        // same order as the Java call.
        static void n_OnVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_oldRange, IntPtr native_newRange, bool isAnimating)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange oldRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_oldRange, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange newRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_newRange, JniHandleOwnership.DoNotTransfer);
            __this.OnVisibleRangeChanged (oldRange, newRange, isAnimating);
        }
#pragma warning restore 0169

        static IntPtr id_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z;
        // Three arguments in signature order: slot 0 is the old range, slot 1 the new range, slot
        // 2 the animating flag, matching
        // (Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V. Swapping slots
        // would pass the ranges the wrong way round without any error.
        [Register ("onVisibleRangeChanged", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V", "GetOnVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_ZHandler")]
        protected virtual void OnVisibleRangeChanged (global::SciChart.Data.Model.IRange oldRange, global::SciChart.Data.Model.IRange newRange, bool isAnimating)
        {
            if (id_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z == IntPtr.Zero)
                id_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z = JNIEnv.GetMethodID (class_ref, "onVisibleRangeChanged", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (oldRange);
            __args [1] = new JValue (newRange);
            __args [2] = new JValue (isAnimating);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_onVisibleRangeChanged_Lcom_scichart_data_model_IRange_Lcom_scichart_data_model_IRange_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onVisibleRangeChanged", "(Lcom/scichart/data/model/IRange;Lcom/scichart/data/model/IRange;Z)V"), __args);
        }

        // Delegate cache for recreateCalculator calls coming from Java.
        static Delegate cb_recreateCalculator;
#pragma warning disable 0169
        static Delegate GetRecreateCalculatorHandler ()
        {
            if (cb_recreateCalculator == null)
                cb_recreateCalculator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecreateCalculator);
            return cb_recreateCalculator;
        }

        // Forwards the Java call to the subclass's RecreateCalculator.
        static void n_RecreateCalculator (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RecreateCalculator ();
        }
#pragma warning restore 0169

        // Abstract and protected; each subclass must supply it, and Java calls it through
        // n_RecreateCalculator.
        [Register ("recreateCalculator", "()V", "GetRecreateCalculatorHandler")]
        protected abstract void RecreateCalculator ();

        // Delegate cache for resumeUpdates calls coming from Java.
        static Delegate cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
#pragma warning disable 0169
        static Delegate GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler ()
        {
            if (cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == null)
                cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_);
            return cb_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        }

        // Wraps the suspender without ownership and hands it to the virtual ResumeUpdates.
        static void n_ResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_suspender)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Core.Framework.IUpdateSuspender suspender = global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (native_suspender, JniHandleOwnership.DoNotTransfer);
            __this.ResumeUpdates (suspender);
        }
#pragma warning restore 0169

        static IntPtr id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_;
        // Takes a suspender object, such as one returned by SuspendUpdates below, and passes it to
        // Java by its handle.
        [Register ("resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V", "GetResumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_Handler")]
        public virtual void ResumeUpdates (global::SciChart.Core.Framework.IUpdateSuspender suspender)
        {
            if (id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ == IntPtr.Zero)
                id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_ = JNIEnv.GetMethodID (class_ref, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (suspender);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_resumeUpdates_Lcom_scichart_core_framework_IUpdateSuspender_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resumeUpdates", "(Lcom/scichart/core/framework/IUpdateSuspender;)V"), __args);
        }

        // Delegate cache for setDataRangeChangeListener calls coming from Java.
        static Delegate cb_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_;
#pragma warning disable 0169
        static Delegate GetSetDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_Handler ()
        {
            if (cb_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_ == null)
                cb_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_);
            return cb_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_;
        }

        // Wraps the listener as an interface without ownership and forwards it to the virtual
        // setter.
        static void n_SetDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListener listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetDataRangeChangeListener (listener);
        }
#pragma warning restore 0169

        static IntPtr id_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_;
        // Virtual setter for the single Java listener slot. The DataRangeChange event below also
        // goes through this method, so a direct call and the event both write to the same slot.
        [Register ("setDataRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/DataRangeChangeListener;)V", "GetSetDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_Handler")]
        public virtual void SetDataRangeChangeListener (global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListener listener)
        {
            if (id_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_ == IntPtr.Zero)
                id_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_ = JNIEnv.GetMethodID (class_ref, "setDataRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/DataRangeChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setDataRangeChangeListener_Lcom_scichart_charting_visuals_axes_DataRangeChangeListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/DataRangeChangeListener;)V"), __args);
        }

        // Delegate cache for setVisibleRangeChangeListener calls coming from Java.
        static Delegate cb_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_;
#pragma warning disable 0169
        static Delegate GetSetVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_Handler ()
        {
            if (cb_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_ == null)
                cb_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_);
            return cb_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_;
        }

        // Wraps the listener as an interface without ownership and forwards it to the virtual
        // setter.
        static void n_SetVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListener listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetVisibleRangeChangeListener (listener);
        }
#pragma warning restore 0169

        static IntPtr id_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_;
        // Virtual setter for the single Java visible range listener slot, which the
        // VisibleRangeChange event below uses as well.
        [Register ("setVisibleRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/VisibleRangeChangeListener;)V", "GetSetVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_Handler")]
        public virtual void SetVisibleRangeChangeListener (global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListener listener)
        {
            if (id_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_ == IntPtr.Zero)
                id_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_ = JNIEnv.GetMethodID (class_ref, "setVisibleRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/VisibleRangeChangeListener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod  (Handle, id_setVisibleRangeChangeListener_Lcom_scichart_charting_visuals_axes_VisibleRangeChangeListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisibleRangeChangeListener", "(Lcom/scichart/charting/visuals/axes/VisibleRangeChangeListener;)V"), __args);
        }

        static IntPtr id_suspendUpdates;
        // Non-virtual; returns the Java suspender object, and ResumeUpdates above is the member
        // that accepts such an object back.
        [Register ("suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;", "")]
        public global::SciChart.Core.Framework.IUpdateSuspender SuspendUpdates ()
        {
            if (id_suspendUpdates == IntPtr.Zero)
                id_suspendUpdates = JNIEnv.GetMethodID (class_ref, "suspendUpdates", "()Lcom/scichart/core/framework/IUpdateSuspender;");
            return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IUpdateSuspender> (JNIEnv.CallObjectMethod  (Handle, id_suspendUpdates), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_toDouble_Ljava_lang_Comparable_;
#pragma warning disable 0169
        static Delegate GetToDouble_Ljava_lang_Comparable_Handler ()
        {
            if (cb_toDouble_Ljava_lang_Comparable_ == null)
                cb_toDouble_Ljava_lang_Comparable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double>) n_ToDouble_Ljava_lang_Comparable_);
            return cb_toDouble_Ljava_lang_Comparable_;
        }

        // Wraps the data value without ownership and returns the override's double directly.
        static double n_ToDouble_Ljava_lang_Comparable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataValue)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IComparable dataValue = global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (native_dataValue, JniHandleOwnership.DoNotTransfer);
            return __this.ToDouble (dataValue);
        }
#pragma warning restore 0169

        // Abstract conversion from a Comparable value to a double, the reverse of FromDouble; Java
        // calls it through n_ToDouble_Ljava_lang_Comparable_.
        [Register ("toDouble", "(Ljava/lang/Comparable;)D", "GetToDouble_Ljava_lang_Comparable_Handler")]
        protected abstract double ToDouble (global::Java.Lang.IComparable dataValue);

        static IntPtr id_tryApplyVisibleRangeLimitTo_Lcom_scichart_data_model_IRange_;
        // Protected helper without a connector, called virtually on Java; a subclass can invoke it
        // but cannot override it. It returns nothing, so any limiting shows up in the passed range
        // or in the axis state.
        [Register ("tryApplyVisibleRangeLimitTo", "(Lcom/scichart/data/model/IRange;)V", "")]
        protected void TryApplyVisibleRangeLimitTo (global::SciChart.Data.Model.IRange range)
        {
            if (id_tryApplyVisibleRangeLimitTo_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
                id_tryApplyVisibleRangeLimitTo_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "tryApplyVisibleRangeLimitTo", "(Lcom/scichart/data/model/IRange;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (range);
            JNIEnv.CallVoidMethod  (Handle, id_tryApplyVisibleRangeLimitTo_Lcom_scichart_data_model_IRange_, __args);
        }

        // Weak handle to the event adapter, so this object does not keep the adapter alive by
        // itself; the Java side holds it once it is installed as the listener.
        WeakReference weak_implementor_SetDataRangeChangeListener;

        // Adapts the single Java listener slot to a C# event. Example: the first += creates an
        // adapter, installs it through SetDataRangeChangeListener and adds the handler; a second
        // += only adds to the adapter's Handler. Removing both leaves the adapter empty, and the
        // slot is set back to null.
        public event EventHandler<global::SciChart.Charting.Visuals.Axes.DataRangeChangeEventArgs> DataRangeChange {
            add {
                // The creator runs only when no live adapter exists; otherwise the handler joins
                // the existing adapter without calling the setter again.
                global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListener, global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListenerImplementor> (
                        ref weak_implementor_SetDataRangeChangeListener,
                        __CreateIDataRangeChangeListenerImplementor,
                        SetDataRangeChangeListener,
                        __h => __h.Handler += value);
            }
            remove {
                // When __IsEmpty reports no handlers left, the lambda clears the Java slot with
                // null.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListener, global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListenerImplementor> (
                        ref weak_implementor_SetDataRangeChangeListener,
                        global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListenerImplementor.__IsEmpty,
                        (__v) => SetDataRangeChangeListener (null),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the adapter for this axis; it is called only from the event's add accessor.
        global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListenerImplementor __CreateIDataRangeChangeListenerImplementor ()
        {
            return new global::SciChart.Charting.Visuals.Axes.IDataRangeChangeListenerImplementor (this);
        }

        // Weak handle to the visible range event adapter, handled the same way as the data range
        // one above.
        WeakReference weak_implementor_SetVisibleRangeChangeListener;

        // Same adapter scheme as DataRangeChange, backed by SetVisibleRangeChangeListener; a
        // direct call to that setter replaces whatever adapter the event installed.
        public event EventHandler<global::SciChart.Charting.Visuals.Axes.VisibleRangeChangeEventArgs> VisibleRangeChange {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListener, global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListenerImplementor> (
                        ref weak_implementor_SetVisibleRangeChangeListener,
                        __CreateIVisibleRangeChangeListenerImplementor,
                        SetVisibleRangeChangeListener,
                        __h => __h.Handler += value);
            }
            remove {
                // After the last handler is removed, the Java listener slot is cleared with null.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListener, global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListenerImplementor> (
                        ref weak_implementor_SetVisibleRangeChangeListener,
                        global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListenerImplementor.__IsEmpty,
                        (__v) => SetVisibleRangeChangeListener (null),
                        __h => __h.Handler -= value);
            }
        }

        // Builds the visible range adapter for this axis; it is called only from the event's add
        // accessor.
        global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListenerImplementor __CreateIVisibleRangeChangeListenerImplementor ()
        {
            return new global::SciChart.Charting.Visuals.Axes.IVisibleRangeChangeListenerImplementor (this);
        }

        // Delegate cache for createCoordinateCalculatorFrom calls coming from Java.
        static Delegate cb_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
        static Delegate GetCreateCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_Handler ()
        {
            if (cb_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_ == null)
                cb_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_);
            return cb_createCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_;
        }

        // Wraps the range without ownership and returns the subclass's calculator to Java as a
        // local reference.
        static IntPtr n_CreateCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visibleRange)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::SciChart.Data.Model.IRange visibleRange = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_visibleRange, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateCoordinateCalculatorFrom (visibleRange));
        }
#pragma warning restore 0169

        // Abstract factory taking a visible range and returning a coordinate calculator; each
        // subclass supplies it, and Java reaches it through the n_ handler above.
        [Register ("createCoordinateCalculatorFrom", "(Lcom/scichart/data/model/IRange;)Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;", "GetCreateCoordinateCalculatorFrom_Lcom_scichart_data_model_IRange_Handler")]
        public abstract global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator CreateCoordinateCalculatorFrom (global::SciChart.Data.Model.IRange visibleRange);

        // Delegate cache for getAxisViewportDimension; the int result needs no reference handling.
        static Delegate cb_getAxisViewportDimension;
#pragma warning disable 0169
        static Delegate GetGetAxisViewportDimensionHandler ()
        {
            if (cb_getAxisViewportDimension == null)
                cb_getAxisViewportDimension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAxisViewportDimension);
            return cb_getAxisViewportDimension;
        }

        // Returns the subclass's int straight to Java.
        static int n_GetAxisViewportDimension (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AxisViewportDimension;
        }
#pragma warning restore 0169

        // Abstract read-only int that each subclass must supply; Java reads it through
        // n_GetAxisViewportDimension.
        public abstract int AxisViewportDimension {
            [Register ("getAxisViewportDimension", "()I", "GetGetAxisViewportDimensionHandler")]
            get;
        }

        // Abstract; its connector names a factory placed just below, and the runtime finds it by
        // that name, so declaring the property before the handler is fine.
        public abstract global::SciChart.Charting.Numerics.CoordinateCalculators.ICoordinateCalculator CurrentCoordinateCalculator {
            [Register ("getCurrentCoordinateCalculator", "()Lcom/scichart/charting/numerics/coordinateCalculators/ICoordinateCalculator;", "GetGetCurrentCoordinateCalculatorHandler")]
            get;
        }

        // Delegate cache for getCurrentCoordinateCalculator calls coming from Java.
        static Delegate cb_getCurrentCoordinateCalculator;
#pragma warning disable 0169
        static Delegate GetGetCurrentCoordinateCalculatorHandler ()
        {
            if (cb_getCurrentCoordinateCalculator == null)
                cb_getCurrentCoordinateCalculator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentCoordinateCalculator);
            return cb_getCurrentCoordinateCalculator;
        }

        // Returns the subclass's current calculator to Java as a local reference; null becomes a
        // Java null.
        static IntPtr n_GetCurrentCoordinateCalculator (IntPtr jnienv, IntPtr native__this)
        {
            global::SciChart.Charting.Visuals.Axes.AxisCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.AxisCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CurrentCoordinateCalculator);
        }
#pragma warning restore 0169

        // Wraps the Java nested class AxisCore$InvalidateElementCallback, which implements the
        // property-change listener of every smart property kind. Its only constructor takes an
        // existing Java reference, so instances come from Java. Sealed, it never needs a
        // nonvirtual call, so each overload calls Java virtually.
        [global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/AxisCore$InvalidateElementCallback", DoNotGenerateAcw=true)]
        protected internal sealed class InvalidateElementCallback : global::Java.Lang.Object, global::SciChart.Core.Framework.SmartProperty.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyBoolean.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyDouble.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyFloat.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyInteger.IPropertyChangeListener {
            /// <summary>
            /// Own class handle cache; new hides the inherited static so this nested type resolves
            /// its own Java class rather than the outer one.
            /// </summary>
            internal new static IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisCore$InvalidateElementCallback", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (InvalidateElementCallback); }
            }

            /// <summary>
            /// Internal wrapping constructor; managed code cannot create a fresh Java instance of
            /// this callback.
            /// </summary>
            internal InvalidateElementCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_onPropertyChanged_ZZ;
            /// <summary>
            /// Boolean overload, matched by (ZZ)V; each overload below picks the Java method by its
            /// signature, not by name alone.
            /// </summary>
            [Register ("onPropertyChanged", "(ZZ)V", "")]
            public unsafe void OnPropertyChanged (bool oldValue, bool newValue)
            {
                if (id_onPropertyChanged_ZZ == IntPtr.Zero)
                    id_onPropertyChanged_ZZ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(ZZ)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_ZZ, __args);
            }

            static IntPtr id_onPropertyChanged_DD;
            /// <summary>
            /// Double overload, (DD)V, used by SmartPropertyDouble listeners.
            /// </summary>
            [Register ("onPropertyChanged", "(DD)V", "")]
            public unsafe void OnPropertyChanged (double oldValue, double newValue)
            {
                if (id_onPropertyChanged_DD == IntPtr.Zero)
                    id_onPropertyChanged_DD = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(DD)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_DD, __args);
            }

            static IntPtr id_onPropertyChanged_FF;
            /// <summary>
            /// Float overload, (FF)V, used by SmartPropertyFloat listeners such as the tick length
            /// holders above.
            /// </summary>
            [Register ("onPropertyChanged", "(FF)V", "")]
            public unsafe void OnPropertyChanged (float oldValue, float newValue)
            {
                if (id_onPropertyChanged_FF == IntPtr.Zero)
                    id_onPropertyChanged_FF = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(FF)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_FF, __args);
            }

            static IntPtr id_onPropertyChanged_II;
            /// <summary>
            /// Int overload, (II)V, used by SmartPropertyInteger listeners such as the tick count
            /// holders above.
            /// </summary>
            [Register ("onPropertyChanged", "(II)V", "")]
            public unsafe void OnPropertyChanged (int oldValue, int newValue)
            {
                if (id_onPropertyChanged_II == IntPtr.Zero)
                    id_onPropertyChanged_II = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(II)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_II, __args);
            }

            static IntPtr id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
            /// <summary>
            /// Object overload for generic SmartProperty listeners; both values are passed by their
            /// Java handles, nulls as Java null.
            /// </summary>
            [Register ("onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
            public unsafe void OnPropertyChanged (global::Java.Lang.Object oldValue, global::Java.Lang.Object newValue)
            {
                if (id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
                    id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_, __args);
            }
        }

        // Wraps the Java nested class AxisCore$RedrawElementCallback, the type of the
        // RedrawElement field above. It implements only the generic and boolean listeners, so it
        // offers two overloads, and like the other callback it is created only around an existing
        // Java reference.
        [global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/AxisCore$RedrawElementCallback", DoNotGenerateAcw=true)]
        protected internal sealed class RedrawElementCallback : global::Java.Lang.Object, global::SciChart.Core.Framework.SmartProperty.IPropertyChangeListener, global::SciChart.Core.Framework.SmartPropertyBoolean.IPropertyChangeListener {
            /// <summary>
            /// Own class handle cache for the redraw callback, separate from the outer class and
            /// from InvalidateElementCallback.
            /// </summary>
            internal new static IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisCore$RedrawElementCallback", ref java_class_handle);
                }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (RedrawElementCallback); }
            }

            internal RedrawElementCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static IntPtr id_onPropertyChanged_ZZ;
            /// <summary>
            /// Boolean overload, (ZZ)V; it forwards both values to Java with a virtual call.
            /// </summary>
            [Register ("onPropertyChanged", "(ZZ)V", "")]
            public unsafe void OnPropertyChanged (bool oldValue, bool newValue)
            {
                if (id_onPropertyChanged_ZZ == IntPtr.Zero)
                    id_onPropertyChanged_ZZ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(ZZ)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_ZZ, __args);
            }

            static IntPtr id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_;
            /// <summary>
            /// Object overload for generic smart properties; the old and new values fill slots 0
            /// and 1 in that order.
            /// </summary>
            [Register ("onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
            public unsafe void OnPropertyChanged (global::Java.Lang.Object oldValue, global::Java.Lang.Object newValue)
            {
                if (id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
                    id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(Ljava/lang/Object;Ljava/lang/Object;)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldValue);
                __args [1] = new JValue (newValue);
                JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_Ljava_lang_Object_Ljava_lang_Object_, __args);
            }
        }
    }
}
