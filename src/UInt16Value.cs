/*
 * Holds a single UInt16 for the typed-value hierarchy and offers a boxed getter and two ways to
 * assign: from a raw object by casting, and from another TypedValue by switching on its kind.
 * Clone and Assign(TypedValue) both carry the declared type along with the number.
 */
using System;

internal sealed class UInt16Value : TypedValue {
    private UInt16 value = 0;

    public UInt16 GetValue() {
        return this.value;
    }

    public void SetValue(UInt16 value) {
        this.value = value;
    }

    public override Object GetBoxedValue() {
        return GetValue();
    }

    /// <summary>
    /// The listed numeric types are cast directly, which in the default unchecked context wraps
    /// instead of failing: Int32 70000 becomes 4464, and Int16 -1 becomes 65535. Every other type,
    /// Byte and UInt16 included, goes through Convert.ToUInt16, which throws OverflowException for
    /// out-of-range values.
    /// </summary>
    public override void Assign(Object value) {
        if (value is Int16) SetValue((UInt16)(Int16)value);
        else if (value is Int32) SetValue((UInt16)(Int32)value);
        else if (value is Int64) SetValue((UInt16)(Int64)value);
        else if (value is UInt32) SetValue((UInt16)(UInt32)value);
        else if (value is UInt64) SetValue((UInt16)(UInt64)value);
        else if (value is Single) SetValue((UInt16)(Single)value);
        else if (value is Double) SetValue((UInt16)(Double)value);
        else SetValue(Convert.ToUInt16(value));
    }

    /// <summary>
    /// Copy: the value and the declared type are both carried over.
    /// </summary>
    public override TypedValue Clone() {
        var clone = new UInt16Value();
        clone.SetValue(this.value);
        clone.DeclaredType(DeclaredType());
        return clone;
    }

    public override ValueKind GetKind() {
        return ValueKind.UInt16;
    }

    /// <summary>
    /// The declared type is taken from the source before the kind switch, so it is copied even when the switch
    /// then throws for an unsupported kind.
    /// </summary>
    public override TypedValue Assign(TypedValue value) {
        DeclaredType(value.DeclaredType());
        switch (value.GetKind()) {
            case ValueKind.Char: this.SetValue(((CharHolder)value).GetValue()); break;
            case ValueKind.Byte: this.SetValue((UInt16)((IntValue)value).GetValue()); break;
            case ValueKind.Int16: this.SetValue((UInt16)((ShortValue)value).GetValue()); break;
            case ValueKind.Int: this.SetValue((UInt16)((IntegerValue)value).ReadValue()); break;
            case ValueKind.SByte: this.SetValue((UInt16)((SByteItem)value).GetSByteValue()); break;
            case ValueKind.UInt16: this.SetValue(((UInt16Value)value).GetValue()); break;
            case ValueKind.Decimal: this.SetValue((UInt16)((DecimalValue)value).GetValue()); break;
            case ValueKind.Int64: this.SetValue((UInt16)((Int64Value)value).Value()); break;
            case ValueKind.UInt32: this.SetValue((UInt16)((Settings2)value).GetValue()); break;
            // Enum and Boolean go through Convert, so true becomes 1 and false becomes 0, and an
            // enum value outside the UInt16 range throws instead of wrapping.
            case ValueKind.Enum: this.SetValue(Convert.ToUInt16((Object)((EnumHolder)value).GetValue())); break;
            case ValueKind.Boolean: this.SetValue(Convert.ToUInt16(((BoolValue)value).GetValue())); break;
            // The pointer is narrowed to Int32 first and then cast to UInt16.
            case ValueKind.IntPtr: this.SetValue((UInt16)(Int32)((PointerValue)value).GetPointer()); break;
            case ValueKind.UIntPtr: this.SetValue((UInt16)(UInt32)((UIntPtrValue)value).GetValue()); break;
            case ValueKind.Single: this.SetValue((UInt16)((FloatHolder)value).GetValue()); break;
            case ValueKind.Double: this.SetValue((UInt16)((DoubleHolder)value).GetValue()); break;
            // Kinds not listed here throw, and the declared type has already been overwritten when that happens.
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
