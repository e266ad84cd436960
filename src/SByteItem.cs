/// <summary>
/// Holds a signed byte as a TypedValue of kind SByte. Assign(object) converts a boxed number by
/// testing its runtime type. Assign(TypedValue) copies the source's declared type and then converts
/// by its ValueKind, casting the source to the class paired with that kind. Most sources are
/// narrowed by an explicit cast, while a few go through Convert.ToSByte instead.
/// </summary>
internal sealed class SByteItem : TypedValue
{
    private sbyte value;
    public sbyte GetSByteValue()
    {
        return this.value;
    }

    public void SetSByteValue(sbyte newValue)
    {
        this.value = newValue;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override object GetBoxedValue()
    {
        object boxed = this.GetSByteValue();
        return boxed;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override void Assign(object source)
    {
        if (source is byte)
        {
            // When compiled unchecked (the C# default), integer casts keep only the low 8 bits:
            // byte 255 becomes -1, int 300 becomes 44 and int 200 becomes -56.
            this.SetSByteValue((sbyte)(byte)(source));
            return;
        }

        if (source is short)
        {
            this.SetSByteValue((sbyte)(short)(source));
            return;
        }

        if (source is int)
        {
            this.SetSByteValue((sbyte)System.Convert.ToInt32(source));
            return;
        }

        if (source is long)
        {
            this.SetSByteValue((sbyte)(long)(source));
            return;
        }

        if (source is ushort)
        {
            this.SetSByteValue((sbyte)(ushort)(source));
            return;
        }

        if (source is uint)
        {
            this.SetSByteValue((sbyte)(uint)(source));
            return;
        }

        if (source is ulong)
        {
            this.SetSByteValue((sbyte)(ulong)(source));
            return;
        }

        if (source is float)
        {
            // Floating values are truncated toward zero, so 3.9 becomes 3 and -3.9 becomes -3. In
            // an unchecked context the language leaves the result unspecified for values outside
            // -128 to 127.
            this.SetSByteValue((sbyte)System.Convert.ToSingle(source));
            return;
        }

        if (source is double)
        {
            this.SetSByteValue((sbyte)System.Convert.ToDouble(source));
            return;
        }

        // Everything else, such as sbyte, bool, decimal or string, goes to Convert.ToSByte. It
        // returns 0 for null, throws OverflowException outside -128 to 127 (for example for "200")
        // and throws InvalidCastException for types it cannot convert.
        this.SetSByteValue(System.Convert.ToSByte(source));
    }

    public override TypedValue Clone()
    {
        // The copy is a separate object carrying both the value and the declared type, so later
        // assignments to either one do not affect the other.
        SByteItem copy = new SByteItem();
        copy.SetSByteValue(this.value);
        copy.DeclaredType(this.DeclaredType());
        return copy;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override ValueKind GetKind()
    {
        ValueKind kind = ValueKind.SByte;
        return kind;
    }

    public override TypedValue Assign(TypedValue source)
    {
        // The declared type is taken before the switch, so it has already changed even when an
        // unsupported kind throws below.
        this.DeclaredType(source.DeclaredType());
        switch (source.GetKind())
        {
            case ValueKind.Bit:
                {
                    // Each case casts the source to the class for its kind, so a source whose
                    // class does not match its reported kind throws InvalidCastException.
                    BoolHolder boolHolder = (BoolHolder)source;
                    this.SetSByteValue(System.Convert.ToSByte(boolHolder.GetValue()));
                    break;
                }

            case ValueKind.SByte:
                {
                    SByteItem sbyteItem = (SByteItem)source;
                    this.SetSByteValue(sbyteItem.GetSByteValue());
                    break;
                }

            case ValueKind.Enum:
                {
                    EnumHolder enumHolder = (EnumHolder)source;
                    // Convert.ToSByte on an enum reads its underlying value and throws
                    // OverflowException outside -128 to 127, rather than wrapping as the casts do.
                    this.SetSByteValue(System.Convert.ToSByte(enumHolder.GetValue()));
                    break;
                }

            case ValueKind.Int32:
                {
                    IntValue intValue = (IntValue)source;
                    this.SetSByteValue((sbyte)intValue.GetValue());
                    break;
                }

            case ValueKind.Int16:
                {
                    ShortValue shortValue = (ShortValue)source;
                    this.SetSByteValue((sbyte)shortValue.GetValue());
                    break;
                }

            case ValueKind.Int:
                {
                    IntegerValue integerValue = (IntegerValue)source;
                    this.SetSByteValue((sbyte)integerValue.ReadValue());
                    break;
                }

            case ValueKind.UInt16:
                {
                    UInt16Value uint16Value = (UInt16Value)source;
                    this.SetSByteValue((sbyte)uint16Value.GetValue());
                    break;
                }

            case ValueKind.Decimal:
                {
                    DecimalValue decimalValue = (DecimalValue)source;
                    this.SetSByteValue((sbyte)decimalValue.GetValue());
                    break;
                }

            case ValueKind.Int64:
                {
                    Int64Value int64Value = (Int64Value)source;
                    this.SetSByteValue((sbyte)int64Value.Value());
                    break;
                }

            case ValueKind.Byte:
                {
                    Settings2 byteValue = (Settings2)source;
                    this.SetSByteValue((sbyte)byteValue.GetValue());
                    break;
                }

            case ValueKind.Boolean:
                {
                    BoolValue boolValue = (BoolValue)source;
                    this.SetSByteValue(System.Convert.ToSByte(boolValue.GetValue()));
                    break;
                }

            case ValueKind.Pointer:
                {
                    PointerValue pointerValue = (PointerValue)source;
                    // Pointers are read as 64 bits and then truncated to the low byte.
                    this.SetSByteValue((sbyte)pointerValue.GetPointer().ToInt64());
                    break;
                }

            case ValueKind.Single:
                {
                    FloatHolder floatHolder = (FloatHolder)source;
                    this.SetSByteValue((sbyte)floatHolder.GetValue());
                    break;
                }

            case ValueKind.Double:
                {
                    DoubleHolder doubleHolder = (DoubleHolder)source;
                    this.SetSByteValue((sbyte)doubleHolder.GetValue());
                    break;
                }

            // These kinds, and any kind not listed, have no conversion and throw
            // ArgumentOutOfRangeException.
            case ValueKind.String:
            case ValueKind.Object:
            case ValueKind.DateTime:
            case ValueKind.Array:
            case ValueKind.Struct:
            case ValueKind.Guid:
            case ValueKind.TimeSpan:
            case ValueKind.Bytes:
            case ValueKind.Empty:
            default:
                {
                    throw new System.ArgumentOutOfRangeException();
                }
        }

        // Returns the same instance, so calls can be chained.
        return this;
    }
}
