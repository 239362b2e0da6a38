/*
 * Holds one device property value as a boxed object paired with a TAG_TYPEID tag, and converts it
 * on request to integer, floating, boolean, string, date, time-span, sensor-id, byte-array and
 * float-array forms. The tag is set once in a constructor, either passed in or inferred from the
 * value's exact runtime type. Value stays settable, so the two can drift apart later. Most As
 * getters branch on Value's runtime type, while AsByteArray, AsFloatArray, AsSensorTypeID,
 * IsValueChanging and Clone branch on the tag and then cast Value to fit it. Rejected conversions
 * throw DATA_TYPE_EXCEPTION, and some getters wrap it in an outer one with a different error code.
 */
using System;
using static LorraVex.Common.APIExceptions;
using LorraVex.Sensors;
using System.Collections.Generic;

using LorraVex.Utilities;

namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// Properties that are handled in a device have a certain "data type". This class stores the value (<see cref="Value"/>) of a device property and converts the values to its type (<see cref="PropDataType"/>).
    /// </summary>
    public class PropertyValue
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="type">The type of the device property.</param>
        /// <param name="value">The value of the device property.</param>
        public PropertyValue(TAG_TYPEID type, object value)
        {
            // Nothing checks that value fits type, so a TYPEIDInt32 tag over a string is accepted
            // and tag-driven code such as AsByteArray will later push that string through
            // AsInteger32. A null value is allowed here, and Clone relies on that before it fills
            // Value in.
            PropDataType = type;
            Value = value;
        }

        /// <summary>
        /// Infers the tag from the value's exact runtime type. Byte maps to TYPEIDInt8, Int16 and
        /// UInt16 share TYPEIDInt16, and DateTime and DateTimeOffset share TYPEIDDateTime. Sbyte,
        /// uint, ulong, byte[] and every other unlisted type fall through to TYPEIDUnknown. No
        /// branch yields TYPEIDSensorID or TYPEIDByteStream, so those tags come only from the typed
        /// constructor.
        /// </summary>
        public PropertyValue(object value)
        {
            Value = value;

            // Value must not be null, because GetType on null throws NullReferenceException before
            // any tag is assigned.
            if (Value.GetType().Equals(typeof(byte)))
                PropDataType = TAG_TYPEID.TYPEIDInt8;
            else if (Value.GetType().Equals(typeof(Int16)) || Value.GetType().Equals(typeof(UInt16)))
                PropDataType = TAG_TYPEID.TYPEIDInt16;
            else if (Value.GetType().Equals(typeof(Int32)))
                PropDataType = TAG_TYPEID.TYPEIDInt32;
            else if (Value.GetType().Equals(typeof(Int64)))
                PropDataType = TAG_TYPEID.TYPEIDInt64;
            else if (Value.GetType().Equals(typeof(float)))
                PropDataType = TAG_TYPEID.TYPEIDFloat32;
            else if (Value.GetType().Equals(typeof(double)))
                PropDataType = TAG_TYPEID.TYPEIDFloat64;
            else if (Value.GetType().Equals(typeof(bool)))
                PropDataType = TAG_TYPEID.TYPEIDBoolean;
            else if (Value.GetType().Equals(typeof(DateTime)))
                PropDataType = TAG_TYPEID.TYPEIDDateTime;
            else if (Value.GetType().Equals(typeof(DateTimeOffset)))
                PropDataType = TAG_TYPEID.TYPEIDDateTime;
            else if (Value.GetType().Equals(typeof(TimeSpan)))
                PropDataType = TAG_TYPEID.TYPEIDTimeSpan;
            else if (Value.GetType().Equals(typeof(string)))
                PropDataType = TAG_TYPEID.TYPEIDString;
            else if (Value.GetType().Equals(typeof(float[])))
                PropDataType = TAG_TYPEID.TYPEIDFloatArray;
            else PropDataType = TAG_TYPEID.TYPEIDUnknown;
        }

        /// <summary>
        /// The type of the property.
        /// </summary>
        public TAG_TYPEID PropDataType { get; }

        /// <summary>
        /// The value of the property.
        /// </summary>
        public object Value { get; set; }

        #region Properties

        /// <summary>
        /// Represents the value as a signed integer (8 bit).
        /// </summary>
        /// <value>The integer8.</value>
        public SByte AsInteger8
        {
            get
            {
                // Every exception raised inside this try is caught below and rethrown as
                // ERROR_DATA_TYPE_FAILED, including the out-of-range errors. Callers therefore
                // find the specific code only in the inner exception.
                try
                {
                    // Each branch tests the exact boxed type because unboxing succeeds only into
                    // that same type; casting a boxed Int32 straight to SByte would throw
                    // InvalidCastException.
                    if (Value.GetType().Equals(typeof(Byte)))
                    {
                        Byte value = (Byte)Value;
                        return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(SByte)))
                    {
                        return (SByte)Value;
                    }
                    else if (Value.GetType().Equals(typeof(bool)))
                    {
                        // true maps to 1 and false to 0. Every numeric getter in this class
                        // applies the same rule to bool.
                        bool value = (bool)Value;
                        if (value)
                            return 1;
                        else return 0;
                    }
                    else if (Value.GetType().Equals(typeof(Int16)))
                    {
                        // Int16 is held to -128..127. For example, 200 fails the upper bound and
                        // throws, and the catch below rewraps that error.
                        Int16 value = (Int16)Value;
                        if (value > SByte.MaxValue || value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt16)))
                    {
                        // An unsigned source needs only the upper bound: 127 passes and 128
                        // throws.
                        UInt16 value = (UInt16)Value;
                        if (value > SByte.MaxValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt16 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(Int32)))
                    {
                        // Int32 uses both bounds, so -129 fails the lower one and throws.
                        Int32 value = (Int32)Value;
                        if (value > SByte.MaxValue || value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt32)))
                    {
                        // UInt32 needs only the upper bound, as with UInt16 above.
                        UInt32 value = (UInt32)Value;
                        if (value > SByte.MaxValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt32 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(Int64)))
                    {
                        Int64 value = (Int64)Value;
                        if (value > SByte.MaxValue && value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int64 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt64)))
                    {
                        UInt64 value = (UInt64)Value;
                        if (value > 126)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(float)))
                    {
                        // Casting a float to SByte drops the fraction toward zero, so 3.7f gives 3
                        // and -3.7f gives -3.
                        float value = (float)Value;
                        if (value > SByte.MaxValue && value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(double)))
                    {
                        // Doubles are truncated the same way as floats: 12.9 gives 12.
                        double value = (double)Value;
                        if (value > SByte.MaxValue && value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type Integer8");
                        else return (SByte)value;
                    }
                    else if (Value.GetType().Equals(typeof(TimeSpan)))
                    {
                        // Only whole seconds survive the cast: a 2.5-second span gives 2.
                        TimeSpan value = (TimeSpan)Value;
                        if (value.TotalSeconds > SByte.MaxValue && value.TotalSeconds < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type Integer8");
                        else return (SByte)value.TotalSeconds;
                    }
                    else if (Value.GetType().Equals(typeof(string)))
                    {
                        // The result of Int64.TryParse is ignored. Text that is not an integer,
                        // such as "abc" or "12.5", leaves value at 0, and the getter returns 0
                        // instead of throwing.
                        Int64 value = 0;
                        Int64.TryParse((string)Value, out value);
                        if (value > SByte.MaxValue || value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Integer8");
                        else
                        {
                            // The value is within the SByte range here; "100" gives 100.
                            SByte ret = (SByte)value;
                            return ret;
                        }
                    }
                    else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Invalid data type in Integer8");
                }
                catch (Exception exc)
                {
                    // A null Value also lands here as the NullReferenceException from GetType, and
                    // it reaches the caller wrapped as ERROR_DATA_TYPE_FAILED.
                    throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_FAILED, "AsInteger8 failed", exc);
                }
            }
        }

        /// <summary>
        /// Represents the value as a unsigned integer (8 Bit).
        /// </summary>
        /// <value>The UInt8.</value>
        public Byte AsUnsignedInteger8
        {
            get
            {
                // This try works like the one in AsInteger8: each failure leaves as
                // ERROR_DATA_TYPE_FAILED, with the original error kept as the inner exception.
                try
                {
                    if (Value.GetType().Equals(typeof(Byte)))
                    {
                        Byte value = (Byte)Value;
                        return value;
                    }
                    else if (Value.GetType().Equals(typeof(SByte)))
                    {
                        // Only the exact SByte type reaches this branch. Unboxing a boxed Int32 as
                        // Byte would throw, and that exception would be rewrapped below.
                        return (Byte)Value;
                    }
                    else if (Value.GetType().Equals(typeof(bool)))
                    {
                        bool value = (bool)Value;
                        if (value)
                            return 1;
                        else return 0;
                    }
                    else if (Value.GetType().Equals(typeof(Int16)))
                    {
                        Int16 value = (Int16)Value;
                        if (value > SByte.MaxValue && value < SByte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt16)))
                    {
                        // UInt16 300 exceeds Byte.MaxValue, 255, and throws.
                        UInt16 value = (UInt16)Value;
                        if (value > Byte.MaxValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt16 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(Int32)))
                    {
                        // Int32 is held to 0..255, so both -1 and 256 throw.
                        Int32 value = (Int32)Value;
                        if (value > Byte.MaxValue || value < byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt32)))
                    {
                        // UInt32 needs only the upper bound: 255 passes and 256 throws.
                        UInt32 value = (UInt32)Value;
                        if (value > Byte.MaxValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt32 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(Int64)))
                    {
                        Int64 value = (Int64)Value;
                        if (value > Byte.MaxValue && value < byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int64 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(UInt64)))
                    {
                        UInt64 value = (UInt64)Value;
                        if (value > 254)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(float)))
                    {
                        // The float is truncated toward zero by the cast, so 200.9f gives 200.
                        float value = (float)Value;
                        if (value > Byte.MaxValue && value < Byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(double)))
                    {
                        // Doubles truncate the same way: 7.99 gives 7.
                        double value = (double)Value;
                        if (value > Byte.MaxValue && value < Byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type Integer8");
                        else return (Byte)value;
                    }
                    else if (Value.GetType().Equals(typeof(TimeSpan)))
                    {
                        // Only whole seconds of the span are kept: 3.9 seconds gives 3.
                        TimeSpan value = (TimeSpan)Value;
                        if (value.TotalSeconds > Byte.MaxValue && value.TotalSeconds < Byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type Integer8");
                        else return (Byte)value.TotalSeconds;
                    }
                    else if (Value.GetType().Equals(typeof(string)))
                    {
                        // The parsed Int64 must fall in 0..255, so "-5" and "300" throw. Text that
                        // does not parse leaves value at 0, which returns 0.
                        Int64 value = 0;
                        Int64.TryParse((string)Value, out value);
                        if (value > Byte.MaxValue || value < Byte.MinValue)
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Integer8");
                        else
                        {
                            // The value is within the Byte range here; "100" gives 100.
                            Byte ret = (Byte)value;
                            return ret;
                        }
                    }
                    else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Invalid data type in Integer8");
                }
                catch (Exception exc)
                {
                    // A null Value is caught here as well and comes out wrapped as
                    // ERROR_DATA_TYPE_FAILED.
                    throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_FAILED, "AsInteger8 failed", exc);
                }
            }
        }

        /// <summary>
        /// Represents the value as a signed integer (16 bit).
        /// </summary>
        /// <value>The integer16.</value>
        public Int16 AsInteger16
        {
            // Unlike the 8-bit getters, this one has no try/catch. Range errors reach the caller
            // with ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, and a null Value throws a bare
            // NullReferenceException.
            get
            {
                if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 value = (Int16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    // 40000 exceeds 32767 and throws, while 32767 itself passes.
                    UInt16 value = (UInt16)Value;
                    if (value > short.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt16 value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    // byte and SByte fit inside Int16, so they widen implicitly with no check.
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1;
                    else return 0;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    // Int32 is held to -32768..32767, so -40000 throws.
                    Int32 value = (Int32)Value;
                    if (value > short.MaxValue || value < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    // UInt32 needs only the upper bound because it cannot be negative.
                    UInt32 value = (UInt32)Value;
                    if (value > short.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt32 value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    Int64 value = (Int64)Value;
                    if (value > short.MaxValue && value < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int64 value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    // The bound 32767 is cast to UInt64 so that both sides of the comparison are
                    // unsigned.
                    UInt64 value = (UInt64)Value;
                    if (value > (UInt64)short.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    // The float cast truncates toward zero: 1234.8f gives 1234.
                    float value = (float)Value;
                    if (value > short.MaxValue && value < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    double value = (double)Value;
                    if (value > short.MaxValue && value < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type Integer16");
                    else return (Int16)value;
                }
                else if (Value.GetType().Equals(typeof(TimeSpan)))
                {
                    // The span becomes whole seconds: a 90.5-second span gives 90.
                    TimeSpan value = (TimeSpan)Value;
                    if (value.TotalSeconds > short.MaxValue && value.TotalSeconds < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type Integer16");
                    else return (Int16)value.TotalSeconds;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // Text is parsed as Int64 and then range-checked against Int16. "1000" passes,
                    // "40000" throws, and unparsable text gives 0.
                    Int64 value = 0;
                    Int64.TryParse((string)Value, out value);
                    if (value > short.MaxValue || value < short.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Integer16");
                    else
                    {
                        // The value is within the Int16 range here; "1000" gives 1000.
                        Int16 ret = (Int16)value;
                        return ret;
                    }
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type Integer16");
            }
        }

        /// <summary>
        /// Represents the value as a unsigned integer (16 bit).
        /// </summary>
        /// <value>The UInt16.</value>
        public UInt16 AsUnsignedInteger16
        {
            // Like AsInteger16, this getter has no try/catch, so each exception goes to the caller
            // unchanged.
            get
            {
                if (Value.GetType().Equals(typeof(Int16)) || Value.GetType().Equals(typeof(UInt16)))
                {
                    // Int16 and UInt16 go through text: UInt16.Parse reads the value's ToString.
                    // For example, 500 comes back as 500, but a negative Int16 such as -5 makes
                    // Parse throw OverflowException, which is not wrapped.
                    UInt16 value = UInt16.Parse(Value.ToString());
                    return value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    // byte always fits in UInt16 and widens with no check.
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1;
                    else return 0;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    // Int32 is held to 0..65535, so both 70000 and -1 throw.
                    Int32 value = (Int32)Value;
                    if (value > ushort.MaxValue || value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int32 value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    UInt32 value = (UInt32)Value;
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt32 value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    Int64 value = (Int64)Value;
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int64 value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    UInt64 value = (UInt64)Value;
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    float value = (float)Value;
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    double value = (double)Value;
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type UnsignedInteger16");
                    else return (UInt16)value;
                }
                else if (Value.GetType().Equals(typeof(TimeSpan)))
                {
                    TimeSpan value = (TimeSpan)Value;
                    if (value.TotalSeconds > ushort.MaxValue && value.TotalSeconds < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type UnsignedInteger16");
                    else return (UInt16)value.TotalSeconds;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // Text that does not parse as an Int64 leaves value at 0, and the getter then
                    // returns 0.
                    Int64 value = 0;
                    Int64.TryParse((string)Value, out value);
                    if (value > ushort.MaxValue && value < ushort.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type UnsignedInteger16");
                    else
                    {
                        UInt16 ret = (UInt16)(value);
                        return ret;
                    }
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type UnsignedInteger16");
            }
        }

        /// <summary>
        /// Represents the value as a signed integer (32 bit).
        /// </summary>
        /// <value>The int32.</value>
        public Int32 AsInteger32
        {
            get
            {
                // Branches test exact runtime types, and the common Int32 case is checked first.
                if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 value = (Int32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    // 3000000000 exceeds Int32.MaxValue and throws. Values up to 2147483647 pass
                    // through unchanged.
                    UInt32 value = (UInt32)Value;
                    if (value > Int32.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt32 value out of range for data type Integer32");
                    else return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    // byte, SByte, Int16 and UInt16 always fit in Int32, so they widen with no
                    // check.
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1;
                    else return 0;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 value = (Int16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 value = (UInt16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    // Int64 is held to the Int32 range, so 3000000000 and -3000000000 both throw.
                    Int64 value = (Int64)Value;
                    if (value > Int32.MaxValue || value < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Int64 value out of range for data type Integer32");
                    else return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    // UInt64 needs only the upper bound because it cannot be negative.
                    UInt64 value = (UInt64)Value;
                    if (value > Int32.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type Integer32");
                    else return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    // The float cast truncates toward zero, so 99.99f gives 99.
                    float value = (float)Value;
                    if (value > Int32.MaxValue && value < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type Integer32");
                    else return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    double value = (double)Value;
                    if (value > Int32.MaxValue && value < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type Integer32");
                    else return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(TimeSpan)))
                {
                    // Only whole seconds of the span are returned, so 61.7 seconds gives 61.
                    TimeSpan value = (TimeSpan)Value;
                    if (value.TotalSeconds > Int32.MaxValue && value.TotalSeconds < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type Integer32");
                    else return (Int32)value.TotalSeconds;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // Parsing to Int64 first means "3000000000" is read and then rejected by the
                    // range check. Text that does not parse gives 0.
                    Int64 value = 0;
                    Int64.TryParse((string)Value, out value);
                    if (value > Int32.MaxValue || value < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Integer32");
                    else
                    {
                        // The value is within the Int32 range here; "123" gives 123.
                        Int32 ret = (Int32)value;
                        return ret;
                    }
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type Integer32");
            }
        }

        /// <summary>
        /// Represents the value as a signed integer (64 bit).
        /// </summary>
        /// <value>The int64.</value>
        public Int64 AsInteger64
        {
            get
            {
                // long and ulong are the same types as Int64 and UInt64, so these branches match
                // the same boxed values as the other getters.
                if (Value.GetType().Equals(typeof(long)))
                {
                    Int64 value = (Int64)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(ulong)))
                {
                    // A UInt64 above 9223372036854775807 throws. Smaller values pass through
                    // unchanged.
                    UInt64 value = (UInt64)Value;
                    if (value > Int64.MaxValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "UInt64 value out of range for data type Integer64");
                    else return (Int64)value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1;
                    else return 0;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 value = (Int16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 value = (UInt16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 value = (Int32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    // Every narrower integer type widens into Int64 with no check.
                    UInt32 value = (UInt32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    // The float cast truncates toward zero: 5.5f gives 5.
                    float value = (float)Value;
                    if (value > Int64.MaxValue && value < Int64.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Float value out of range for data type Integer64");
                    else return (Int64)value;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    double value = (double)Value;
                    if (value > Math.Pow(2, 64) - 1)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type Integer64");
                    else return (Int64)value;
                }
                else if (Value.GetType().Equals(typeof(TimeSpan)))
                {
                    // The span is reduced to whole seconds: 3600.4 seconds gives 3600.
                    TimeSpan value = (TimeSpan)Value;
                    if (value.TotalSeconds > long.MaxValue && value.TotalSeconds < long.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "TimeSpan value out of range for data type Integer64");
                    else return (Int64)value.TotalSeconds;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // Int64.TryParse fails on both non-numeric text and numbers beyond the Int64
                    // range. Either way value stays 0, so the getter returns 0.
                    Int64 value = 0;
                    Int64.TryParse((string)Value, out value);
                    if (value > Int64.MaxValue || value < Int64.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Integer64");
                    else return value;
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type Integer32");
            }
        }

        /// <summary>
        /// Represents the value as a string.
        /// </summary>
        /// <value>The value of type <c>String</c>.</value>
        public string AsString
        {
            get
            {
                // Catching here means a null Value, whose ToString call throws, yields an empty
                // string. This is the only getter that does not throw when Value is null.
                try
                {
                    // Boxed numbers format with the current culture through their ToString, so 1.5
                    // can print as "1,5". AsByteArray and IsValueChanging both use whatever this
                    // returns.
                    return Value.ToString();
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Represents the value as a double.
        /// </summary>
        /// <value>The double.</value>
        public double AsDouble
        {
            get
            {
                    // There is no TimeSpan or DateTime branch here, so those values fall to the
                    // final throw with ERROR_DATA_CONVERT_FAILED.
                    if (Value.GetType().Equals(typeof(double)))
                {
                    double value = (double)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1d;
                    else return 0d;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 value = (Int16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 value = (UInt16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 value = (Int32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    UInt32 value = (UInt32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    // A large Int64 rounds to the nearest double, so 9007199254740993 becomes
                    // 9007199254740992.
                    Int64 value = (Int64)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    // UInt64 rounds in the same way once it exceeds the 53 bits a double holds
                    // exactly.
                    UInt64 value = (UInt64)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    // A float widens to double exactly but shows its binary rounding, so 0.1f
                    // comes back as about 0.100000001490116.
                    float value = (float)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // double.TryParse uses the current culture. Unparsable text leaves 0 and
                    // returns 0, while text that parses to NaN is rejected with
                    // ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE.
                    double value = 0;
                    double.TryParse((string)Value, out value);
                    if (double.IsNaN(value))
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type Double");
                    else return value;
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type Double");
            }
        }

        /// <summary>
        /// Represents the value as a double (64 bit).
        /// </summary>
        /// <value>The float64.</value>
        public double AsFloat64 => AsDouble;

        /// <summary>
        /// Represents the value as a float (32 bit).
        /// </summary>
        /// <value>The float32.</value>
        public float AsFloat
        {
            get
            {
                // There is no TimeSpan or DateTime branch here either, so those values reach the
                // final throw.
                if (Value.GetType().Equals(typeof(float)))
                {
                    float value = (float)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte value = (SByte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(bool)))
                {
                    bool value = (bool)Value;
                    if (value)
                        return 1.0f;
                    else return 0.0f;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 value = (Int16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 value = (UInt16)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 value = (Int32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    UInt32 value = (UInt32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    // Int32, UInt32, Int64 and UInt64 round to the 24-bit precision of float, so
                    // 16777217 becomes 16777216.
                    Int64 value = (Int64)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    UInt64 value = (UInt64)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    // Only values at or below float.MaxValue are narrowed. NaN fails the
                    // comparison and throws.
                    double value = (double)Value;
                    if (value <= float.MaxValue)
                        return (float)value;
                    else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "Double value out of range for data type flloat");
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // float.TryParse uses the current culture. Unparsable text gives 0, and text
                    // that parses to NaN throws.
                    float value = 0;
                    float.TryParse((string)Value, out value);
                    if (float.IsNaN(value))
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "String value out of range for data type float");
                    else return value;
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type float");
            }
        }

        /// <summary>
        /// Represents the value as a boolean.
        /// </summary>
        /// <value>The boolean.</value>
        public bool AsBoolean
        {
            get
            {
                // The integer branches only record the value in convertedValue. The shared test
                // after the chain turns any nonzero result into true, so 0 is false and 5 is true.
                ulong convertedValue = 0;
                if (Value.GetType().Equals(typeof(bool)))
                {
                    return (bool)Value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    byte val = (byte)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte val = (SByte)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 val = (Int16)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 val = (UInt16)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 val = (Int32)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    UInt32 val = (UInt32)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    Int64 val = (Int64)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    UInt64 val = (UInt64)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    // Floating values count as true only when strictly positive, so 0, -1.0f and
                    // NaN all give false.
                    float val = (float)Value;
                    if (val > 0)
                        return true;
                    else return false;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    // Doubles follow the same strictly-positive rule: 0.001 is true and -0.5 is
                    // false.
                    double val = (double)Value;
                    if (val > 0)
                        return true;
                    else return false;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    string val = (string)Value;
                    // The match ignores case and looks anywhere in the text, so "True" and
                    // "untrue" are true; "1" is true as well.
                    if (val.Contains("true", StringComparison.OrdinalIgnoreCase) || val == "1")
                        return true;
                    else return false;
                }
                // Types without a branch, such as DateTime or TimeSpan, leave convertedValue at 0.
                // They return false instead of throwing.
                if (convertedValue != 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Represents the value as a DateTime.
        /// </summary>
        /// <value>The date time.</value>
        public DateTime AsDateTime
        {
            get
            {
                // Only DateTime and string values are converted. A DateTimeOffset, which the
                // inferring constructor also tags TYPEIDDateTime, falls to the throw.
                if (Value.GetType().Equals(typeof(DateTime)))
                {
                    DateTime valTime = (DateTime)Value;
                    // SpecifyKind relabels a Local or Unspecified value as Utc without shifting
                    // the clock, so 10:00 Local comes back as 10:00 Utc.
                    if (valTime.Kind != DateTimeKind.Utc)
                        return DateTime.SpecifyKind(valTime, DateTimeKind.Utc);
                    else return valTime;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    // A string that DateTime.TryParse rejects leaves the default,
                    // DateTime.MinValue, which is returned with no error. A parsed string keeps
                    // the Kind TryParse gives it and is not forced to Utc.
                    string valTime = (string)Value;
                    DateTime xdtResult;
                    DateTime.TryParse(valTime, out xdtResult);
                    return xdtResult;
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "Value out of range for data type DateTime");
            }
        }

        /// <summary>
        /// Represents the value as a TimeSpan.
        /// </summary>
        /// <value>The TimeSpan.</value>
        public TimeSpan AsTimeSpan
        {
            get
            {
                // Numbers are read as a count of seconds. Each integer branch stores its value in
                // convertedValue, and one conversion runs at the end.
                ulong convertedValue = 0;

                // A stored TimeSpan is returned as it is, skipping the seconds conversion.
                if (Value.GetType().Equals(typeof(TimeSpan)))
                {
                    return (TimeSpan)Value;
                }
                TimeSpan value;
                // Strings, booleans and DateTimes have no branch, so they reach the throw with
                // ERROR_INVALID_CONVERSION_REQUEST.
                if (Value.GetType().Equals(typeof(byte)))
                {
                    byte val = (byte)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(SByte)))
                {
                    SByte val = (SByte)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(Int16)))
                {
                    Int16 val = (Int16)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt16)))
                {
                    UInt16 val = (UInt16)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 val = (Int32)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt32)))
                {
                    UInt32 val = (UInt32)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(Int64)))
                {
                    Int64 val = (Int64)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(UInt64)))
                {
                    UInt64 val = (UInt64)Value;
                    convertedValue = val;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    // double and float are truncated by the ulong cast, so 2.7 gives a 2-second
                    // span.
                    double val = (double)Value;
                    convertedValue = (ulong)val;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    float val = (float)Value;
                    convertedValue = (ulong)val;
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_INVALID_CONVERSION_REQUEST, "AsTimeSpan:Invalid conversion request");
                // FromSeconds turns the whole-second count into a span, so Int32 90 gives
                // 00:01:30.
                value = TimeSpan.FromSeconds(convertedValue);
                return value;
            }
        }

        /// <summary>
        /// Represents the value as a sensor type id.
        /// </summary>
        /// <value>The sensor id.</value>
        public SENSOR_TYPEID AsSensorTypeID
        {
            get
            {
                // The tag decides here, not Value's runtime type. Only the typed constructor can
                // set TYPEIDSensorID.
                if (PropDataType == TAG_TYPEID.TYPEIDSensorID)
                {
                    try
                    {
                        // The unboxing cast works only when Value holds a SENSOR_TYPEID or its
                        // underlying integer type. Otherwise the InvalidCastException is wrapped
                        // as ERROR_DATA_CONVERT_FAILED.
                        return (SENSOR_TYPEID)Value;
                    }
                    catch (Exception exc)
                    {
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "AsSensorTypeID failed", exc);
                    }
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_INVALID_CONVERSION_REQUEST, "AsSensorTypeID:Invalid conversion request");
            }
        }

        /// <summary>
        /// Represents the value as a byte array.
        /// </summary>
        /// <value>The byte array.</value>
        public byte[] AsByteArray
        {
            get
            {
                // Every exception, including the unsupported-tag error from the default case, is
                // rewrapped as ERROR_DATA_CONVERT_FAILED with the original kept as the inner
                // exception.
                try
                {
                    byte[] bf;
                    // The switch follows PropDataType, so most cases first run Value through the
                    // matching As getter. The byte layout of each number comes from
                    // UtilityMethods.
                    switch (this.PropDataType)
                    {
                        case TAG_TYPEID.TYPEIDBoolean:
                            bf = new byte[1];
                            // Boolean casts Value directly, so a TYPEIDBoolean tag over a non-bool
                            // value throws here and is rewrapped. true gives the single byte 1,
                            // and false gives 0.
                            if ((bool)Value)
                                bf[0] = 1;
                            else bf[0] = 0;
                            return bf;
                        case TAG_TYPEID.TYPEIDInt8:
                            // A failure in AsInteger8 arrives here already wrapped once and is
                            // wrapped again by the catch below.
                            bf = UtilityMethods.ConvertByteToBytes(AsInteger8);
                            return bf;
                        case TAG_TYPEID.TYPEIDInt16:
                            bf = UtilityMethods.ConvertShortToBytes(AsInteger16);
                            return bf;
                        case TAG_TYPEID.TYPEIDInt32:
                            bf = UtilityMethods.ConvertIntegerToBytes(AsInteger32);
                            return bf;
                        case TAG_TYPEID.TYPEIDInt64:
                            bf = UtilityMethods.ConvertLongToBytes(AsInteger64);
                            return bf;
                        case TAG_TYPEID.TYPEIDDouble:
                        // TYPEIDDouble and TYPEIDFloat64 share one encoding through AsDouble.
                        case TAG_TYPEID.TYPEIDFloat64:
                            bf = UtilityMethods.ConvertDoubleToBytes(AsDouble);
                            return bf;
                        case TAG_TYPEID.TYPEIDFloat32:
                            // Float32 uses AsFloat, so a stored double above float.MaxValue fails
                            // here.
                            bf = UtilityMethods.ConvertFloatToBytes(AsFloat);
                            return bf;
                        case TAG_TYPEID.TYPEIDString:
                            // A string goes out as its UTF-8 bytes with no length prefix or
                            // terminator, so "abc" gives three bytes.
                            bf = System.Text.Encoding.UTF8.GetBytes(AsString);
                            return bf;
                        case TAG_TYPEID.TYPEIDDateTime:
                            // The DateTime comes from AsDateTime, so a non-Utc value is relabeled
                            // Utc before UtilityMethods encodes it.
                            return UtilityMethods.ConvertDateTimeToByteArray(AsDateTime);
                        case TAG_TYPEID.TYPEIDByteStream:
                            // ByteStream returns the stored array itself, not a copy, so writes to
                            // the result change Value.
                            bf = (byte[])Value;
                            return bf;
                        case TAG_TYPEID.TYPEIDTimeSpan:
                            TimeSpan time = (TimeSpan)Value;
                            // The span is cut to whole seconds and narrowed to Int16 before
                            // encoding: 90.5 seconds gives 90.
                            Int16 seconds = (Int16)time.TotalSeconds;
                            bf = UtilityMethods.ConvertShortToBytes(seconds);
                            return bf;
                        case TAG_TYPEID.TYPEIDFloatArray:
                            // Each element's ConvertFloatToBytes output is appended in array
                            // order. An empty array gives an empty result.
                            List<byte> bytes = new List<byte>();

                            var values = (float[])Value;
                            foreach (var val in values)
                            {
                                bytes.AddRange(UtilityMethods.ConvertFloatToBytes(val));
                            }
                            return bytes.ToArray();
                        default:
                            throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_CONVERSION_NOT_SUPPORTED, "AsByteArray:Invalid conversion request");
                    }
                }
                catch (Exception exc)
                {
                    throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "AsByteArray failed", exc);
                }
            }
        }

        /// <summary>
        /// Represents the value as a float array.
        /// </summary>
        /// <value>The float array.</value>
        public float[] AsFloatArray
        {
            get
            {
                // FloatArray returns the stored array itself, so callers and this instance share
                // the same elements.
                if (PropDataType == TAG_TYPEID.TYPEIDFloatArray)
                    return (float[])Value;
                else
                if (PropDataType == TAG_TYPEID.TYPEIDByteStream)
                {
                    // A ByteStream is decoded as consecutive floats, one per
                    // UtilityMethods.ConvertToFloat call.
                    List<float> floatArray = new List<float>();
                    int startIndex = 0;
                    byte[] byteArray = (byte[])Value;
                    // startIndex advances by sizeof(float), 4, so a 12-byte stream is read at
                    // offsets 0, 4 and 8 into three floats. An empty stream gives an empty array.
                    while (startIndex < byteArray.Length)
                    {
                        var val = UtilityMethods.ConvertToFloat(byteArray, startIndex);
                        floatArray.Add(val);
                        startIndex += sizeof(float);
                    }
                    return floatArray.ToArray();
                }
                else throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_INVALID_DATA_TYPE, "failed");
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A factory method to create a <see cref="PropertyValue"/> instance of type Int32.
        /// </summary>
        /// <param name="newValue">The new value of the property.</param>
        /// <returns>A new <see cref="PropertyValue"/> object.</returns>
        public static PropertyValue CreateInstance(object newValue)
        {
            // The tag is TYPEIDInt32 whatever newValue holds. PropertyValue(object) is the
            // constructor that infers the tag from the value.
            return new PropertyValue(TAG_TYPEID.TYPEIDInt32, newValue);
        }

        /// <summary>
        /// A wrapper around the GetType().
        /// </summary>
        /// <returns></returns>
        public Type GetObjectType()
        {
            // A null Value makes this throw NullReferenceException.
            return Value.GetType();
        }

        /// <summary>
        /// Trys to convert any type to a 32-bit signed integer. Throws an exception on failure.
        /// </summary>
        /// <returns></returns>
        public Int32 GetAsInt32()
        {
            // Any failure, including the specific errors below, is rethrown as
            // ERROR_DATA_CONVERSION_EXCEPTION. Only the message text is appended, and no inner
            // exception is kept.
            try
            {
                // Only Int64, Int32, byte, float, double and string are accepted. Int16, UInt32,
                // bool and every other type reach the final throw.
                if (Value.GetType().Equals(typeof(Int64)))
                {
                    if ((Int64)Value > Int32.MaxValue || (Int64)Value < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "GetAsInt32: Conversion from Int64 failed");
                    Int64 value = (Int64)Value;
                    return (Int32)value;
                }
                else if (Value.GetType().Equals(typeof(Int32)))
                {
                    Int32 value = (Int32)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(byte)))
                {
                    byte value = (byte)Value;
                    return value;
                }
                else if (Value.GetType().Equals(typeof(float)))
                {
                    float valueAsFloat = (float)Value;
                    // The float is truncated into an Int64 first, so the range test runs on a
                    // whole number. For example, 3.9f gives 3, and 3e9f fails the test.
                    Int64 value64 = (Int64)valueAsFloat;
                    if (value64 > Int32.MaxValue || value64 < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "GetAsInt32: Conversion from Float failed");
                    return (Int32)value64;
                }
                else if (Value.GetType().Equals(typeof(double)))
                {
                    // The double is range-checked before the cast and then truncated toward zero,
                    // so -2.5 gives -2.
                    double value64 = (double)Value;
                    if (value64 > Int32.MaxValue || value64 < Int32.MinValue)
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "GetAsInt32: Conversion from double failed");
                    return (Int32)value64;
                }
                else if (Value.GetType().Equals(typeof(string)))
                {
                    Int32 ires = 0;
                    // Unlike the As getters, text that does not parse throws here instead of
                    // becoming 0. "12" gives 12, while "12.5" and "abc" fail.
                    if (Int32.TryParse((string)Value, out ires))
                    {
                        return ires;
                    }
                    else
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_FAILED, "GetAsInt32: Conversion from String failed");
                }
                else
                    throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_INVALID_CONVERSION, "GetAsInt32: Invalid conversion request");
            }
            catch (Exception exc)
            {
                throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERSION_EXCEPTION, "GetAsInt32: Invalid conversion request, Exception is " + exc.Message);
            }
        }

        /// <summary>
        /// Trys to convert any type to a DateTimeOffset. Throws an exception on failure.
        /// </summary>
        /// <returns></returns>
        public DateTimeOffset GetAsDateTimeOffset()
        {
            // Only DateTimeOffset and string are accepted, so a DateTime value throws. Every error
            // leaves as ERROR_DATA_CONVERSION_EXCEPTION with the original message appended.
            try
            {
                if (Value.GetType().Equals(typeof(DateTimeOffset)))
                {
                    DateTimeOffset dtValue = (DateTimeOffset)Value;
                    return dtValue;
                }
                else
                if (Value.GetType().Equals(typeof(string)))
                {
                    string strValue = (string)Value;
                    DateTimeOffset dtOffset;
                    // DateTimeOffset.TryParse uses the current culture, and text without an offset
                    // is read with the local offset.
                    if (DateTimeOffset.TryParse(strValue, out dtOffset))
                    {
                        return dtOffset;
                    }
                    else
                        throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_TYPE_VALUE_OUT_OF_RANGE, "GetAsDateTimeOffset: Conversion from String failed");
                }
                else
                    throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERT_FAILED, "GetAsDateTimeOffset: Invalid conversion request");
            }
            catch (Exception exc)
            {
                throw new DATA_TYPE_EXCEPTION((short)DataTypesErrors.ERROR_DATA_CONVERSION_EXCEPTION, "GetAsDateTimeOffset: Invalid conversion request, Exception is " + exc.Message);
            }
        }

        /// <summary>
        /// Determines whether the properties value is changing. Use this method in the setter for a property to determine if the property has been changed.
        /// </summary>
        /// <param name="newObject">The value of the new object.</param>
        /// <returns>
        /// 	<c>true</c> if [is property value changing] [the specified current value]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValueChanging(PropertyValue newObject)
        {

            // Values are compared by tag group. The four integer tags compare through AsInteger64,
            // so Int32 5 against Int64 5 counts as unchanged. An integer tag against a floating
            // tag always counts as changed.
            switch (this.PropDataType)
            {
                case TAG_TYPEID.TYPEIDInt8:
                case TAG_TYPEID.TYPEIDInt16:
                case TAG_TYPEID.TYPEIDInt32:
                case TAG_TYPEID.TYPEIDInt64:
                    if ((newObject.PropDataType == TAG_TYPEID.TYPEIDInt8) || (newObject.PropDataType == TAG_TYPEID.TYPEIDInt16) || (newObject.PropDataType == TAG_TYPEID.TYPEIDInt32) || (newObject.PropDataType == TAG_TYPEID.TYPEIDInt64))
                    {
                        // Conversion errors from AsInteger64 on either side are not caught here
                        // and reach the caller.
                        if (this.AsInteger64 == newObject.AsInteger64)
                            return false;
                    }
                    return true;
                case TAG_TYPEID.TYPEIDString:
                    // string.Equals is ordinal and case-sensitive, so "On" against "on" counts as
                    // a change.
                    if (newObject.PropDataType == TAG_TYPEID.TYPEIDString && this.AsString.Equals(newObject.AsString))
                        return false;
                    return true;
                case TAG_TYPEID.TYPEIDDateTime:
                    // Both sides pass through AsDateTime, and DateTime.Equals compares ticks only,
                    // so two equal times with different Kind count as unchanged.
                    if (newObject.PropDataType == TAG_TYPEID.TYPEIDDateTime && this.AsDateTime.Equals(newObject.AsDateTime))
                        return false;
                    return true;
                case TAG_TYPEID.TYPEIDBoolean:
                    if (newObject.PropDataType == TAG_TYPEID.TYPEIDBoolean && this.AsBoolean.Equals(newObject.AsBoolean))
                        return false;
                    return true;
                case TAG_TYPEID.TYPEIDDouble:
                case TAG_TYPEID.TYPEIDFloat32:
                case TAG_TYPEID.TYPEIDFloat64:
                    if ((newObject.PropDataType == TAG_TYPEID.TYPEIDDouble) || (newObject.PropDataType == TAG_TYPEID.TYPEIDFloat32) || (newObject.PropDataType == TAG_TYPEID.TYPEIDFloat64))
                    {
                        // double.Equals treats NaN as equal to NaN, so two NaN values count as
                        // unchanged. 1.0f against 1.0 is also equal because both widen to the same
                        // double.
                        if (this.AsFloat64.Equals(newObject.AsFloat64))
                            return false;
                    }
                    return true;
                case TAG_TYPEID.TYPEIDSensorID:
                    // Both sides go through AsSensorTypeID, so a value that will not unbox throws
                    // instead of returning a result.
                    if (newObject.PropDataType == TAG_TYPEID.TYPEIDSensorID && this.AsSensorTypeID == newObject.AsSensorTypeID)
                        return false;
                    return true;

                case TAG_TYPEID.TYPEIDFloatArray:
                    // Arrays are compared by reference. The same array instance counts as
                    // unchanged, while a separate array with identical contents, such as one from
                    // Clone, counts as changed.
                    if (newObject.PropDataType == TAG_TYPEID.TYPEIDFloatArray && this.AsFloatArray == newObject.AsFloatArray)
                        return false;
                    return true;
                // These tags are never compared by content, so any new value counts as a change.
                case TAG_TYPEID.TYPEIDNAN:
                case TAG_TYPEID.TYPEIDByteStream:
                case TAG_TYPEID.TYPEIDStringArray:
                case TAG_TYPEID.TYPEIDInt16Array:
                case TAG_TYPEID.TYPEIDInt32Array:
                case TAG_TYPEID.TYPEIDMethod:
                case TAG_TYPEID.TYPEIDDictionary:
                case TAG_TYPEID.TYPEIDUnknown:
                default:
                    return true;

            }
        }

        /// <summary>
        /// Creates a new clone of the PropertyValue
        /// </summary>
        /// <returns></returns>
        public PropertyValue Clone()
        {
            // The typed constructor accepts null and keeps the tag, so the clone starts empty and
            // each case below fills Value.
            PropertyValue pv = new PropertyValue(this.PropDataType, null);
            switch (this.PropDataType)
            {
                case TAG_TYPEID.TYPEIDInt8:
                case TAG_TYPEID.TYPEIDInt16:
                case TAG_TYPEID.TYPEIDInt32:
                case TAG_TYPEID.TYPEIDString:
                case TAG_TYPEID.TYPEIDDateTime:
                case TAG_TYPEID.TYPEIDBoolean:
                case TAG_TYPEID.TYPEIDDouble:
                case TAG_TYPEID.TYPEIDNAN:
                case TAG_TYPEID.TYPEIDFloat32:
                case TAG_TYPEID.TYPEIDFloat64:
                case TAG_TYPEID.TYPEIDInt64:
                case TAG_TYPEID.TYPEIDMethod:
                case TAG_TYPEID.TYPEIDSensorID:
                case TAG_TYPEID.TYPEIDUnknown:
                    // For these tags the clone holds the same object reference as the original.
                    pv.Value = this.Value;
                    break;

                case TAG_TYPEID.TYPEIDByteStream:
                    // Each array tag gets a new array of the same length with its elements copied
                    // one by one, so later element writes on either side stay separate. A null or
                    // wrongly typed Value makes the as cast give null and .Length throw.
                    int dim = (this.Value as byte[]).Length;
                    pv.Value = new byte[dim];
                    for (int i = 0; i < dim; i++)
                    {
                        (pv.Value as byte[])[i] = (this.Value as byte[])[i];
                    }
                    break;
                case TAG_TYPEID.TYPEIDStringArray:
                    // dim was declared in the ByteStream section. A switch block is one scope, so
                    // later sections reuse it after assigning it.
                    dim = (Value as string[]).Length;
                    pv.Value = new string[dim];
                    for (int i = 0; i < dim; i++)
                    {
                        (pv.Value as string[])[i] = (this.Value as string[])[i];
                    }
                    break;
                case TAG_TYPEID.TYPEIDInt16Array:
                    dim = (Value as Int16[]).Length;
                    pv.Value = new Int16[dim];
                    for (int i = 0; i < dim; i++)
                    {
                        (pv.Value as Int16[])[i] = (this.Value as Int16[])[i];
                    }
                    break;
                case TAG_TYPEID.TYPEIDInt32Array:
                    // int and Int32 are the same type, so the source and target arrays match
                    // element for element.
                    dim = (this.Value as int[]).Length;
                    pv.Value = new Int32[dim];
                    for (int i = 0; i < dim; i++)
                    {
                        (pv.Value as Int32[])[i] = (this.Value as Int32[])[i];
                    }
                    break;

                case TAG_TYPEID.TYPEIDFloatArray:
                    dim = (Value as float[]).Length;
                    pv.Value = new float[dim];
                    for (int i = 0; i < dim; i++)
                    {
                        (pv.Value as float[])[i] = (this.Value as float[])[i];
                    }
                    break;
                case TAG_TYPEID.TYPEIDDictionary:
                    // The cast to PropertyDictionary throws if Value holds another type. How deep
                    // the copy goes is up to UtilityMethods.CloneDictionary.
                    pv.Value = UtilityMethods.CloneDictionary((PropertyDictionary)this.Value);
                    break;


                default:
                    // Tags not listed above, such as values from unlisted enum members, share the
                    // original reference.
                    pv.Value = this.Value;
                    break;
            }
            return pv;
        }
        #endregion Methods
    }

}
