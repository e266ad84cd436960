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

    public override void Assign(Object value) {
        // Explicit casts do not check range, so out-of-range numbers wrap; 70000 as Int32 becomes
        // 4464. Single and Double lose their fraction first.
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
    /// Copy: the value and rt() are both carried over.
    /// </summary>
    public override TypedValue __nbb089badb05bb288dfb33803() {
        var clone = new UInt16Value();
        clone.SetValue(this.value);
        clone.rt(rt());
        return clone;
    }

    public override ValueKind GetKind() {
        return ValueKind.UInt16;
    }

    /// <summary>
    /// rt() is taken from the source before the kind switch, so it is copied even when the switch
    /// then throws for an unsupported kind.
    /// </summary>
    public override TypedValue Assign(TypedValue value) {
        rt(value.rt());
        switch (value.GetKind()) {
            // Char goes through Convert.ToByte, so values above 255 throw rather than wrap.
            case ValueKind.Char: this.SetValue((UInt16)Convert.ToByte(((BoolHolder)value).bav())); break;
            case ValueKind.Byte: this.SetValue((UInt16)((IntValue)value).rv()); break;
            case ValueKind.Int16: this.SetValue((UInt16)((ShortValue)value).GetValue()); break;
            case ValueKind.Int32: this.SetValue((UInt16)((IntegerValue)value).ReadValue()); break;
            case ValueKind.SByte: this.SetValue((UInt16)((SByteItem)value).GetSByteValue()); break;
            case ValueKind.UInt16: this.SetValue(((UInt16Value)value).GetValue()); break;
            case ValueKind.Decimal: this.SetValue((UInt16)((DecimalValue)value).czg()); break;
            case ValueKind.Int64: this.SetValue((UInt16)((Int64Value)value).Value()); break;
            case ValueKind.UInt32: this.SetValue((UInt16)((Settings2)value).ta()); break;
            case ValueKind.Enum: this.SetValue(Convert.ToUInt16((Object)((EnumHolder)value).bjo())); break;
            case ValueKind.Boolean: this.SetValue(Convert.ToUInt16(((BoolValue)value).det())); break;
            case ValueKind.IntPtr: this.SetValue((UInt16)(Int32)((PointerValue)value).GetPointer()); break;
            case ValueKind.UIntPtr: this.SetValue((UInt16)(UInt32)((UIntPtrValue)value).cgu()); break;
            case ValueKind.Single: this.SetValue((UInt16)((FloatHolder)value).cze()); break;
            case ValueKind.Double: this.SetValue((UInt16)((DoubleHolder)value).cqu()); break;
            // Kinds not listed here throw, and rt has already been overwritten when that happens.
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }
}
