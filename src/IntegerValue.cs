/*
 * A TypedValue that holds a single int, exposes it boxed, and fills it either from a boxed object
 * or from another TypedValue chosen by its ValueKind. Clone copies both the number and the
 * declared type into a new instance.
 */
using System;

/// <summary>
///     整数值类
/// </summary>
internal sealed class IntegerValue : TypedValue {
    private int number;

    /// <summary>
    ///     获取整数类的值
    /// </summary>
    public int ReadValue() {
        return number;
    }

    /// <summary>
    ///     设置整数类的值
    /// </summary>
    public void WriteValue(int value) {
        number = value;
    }

    /// <summary>
    ///     获取参数的值
    /// </summary>
    public override object GetBoxedValue() {
        return ReadValue();
    }

    /// <summary>
    ///     设置参数的值
    /// </summary>
    public override void Assign(object value) {
        // Boxed long, unsigned and floating values are cast explicitly. Floating casts truncate
        // toward zero, so 3.9 becomes 3, and in an unchecked context wider integers keep their low
        // 32 bits, so uint 4294967295 becomes -1. Everything else goes through Convert.ToInt32,
        // where null gives 0.
        if (value is long)
            WriteValue((int)(long)value);
        else if (value is ushort)
            WriteValue((int)(ushort)value);
        else if (value is uint)
            WriteValue((int)(uint)value);
        else if (value is ulong)
            WriteValue((int)(ulong)value);
        else if (value is float)
            WriteValue((int)(float)value);
        else if (value is double)
            WriteValue((int)(double)value);
        else WriteValue(Convert.ToInt32(value));
    }

    public override TypedValue Clone() {
        var newItem = new IntegerValue();
        newItem.WriteValue(number);
        newItem.DeclaredType(DeclaredType());
        return newItem;
    }

    public override ValueKind GetKind() {
        return ValueKind.Int;
    }

    public override TypedValue Assign(TypedValue param) {
        // The declared type is copied before the value. Each cast assumes param is the class
        // paired with its kind, so a mismatched pair throws InvalidCastException, and an unlisted
        // kind throws ArgumentOutOfRangeException.
        DeclaredType(param.DeclaredType());
        switch (param.GetKind()) {
        case ValueKind.Boolean:
            WriteValue(Convert.ToByte(((BoolHolder)param).GetValue()));
            break;
        case ValueKind.Char:
            WriteValue((int)((IntValue)param).GetValue());
            break;
        case ValueKind.Short:
            WriteValue((int)((ShortValue)param).GetValue());
            break;
        case ValueKind.Int:
            WriteValue(((IntegerValue)param).ReadValue());
            break;
        case ValueKind.SByte:
            WriteValue((int)((SByteItem)param).GetSByteValue());
            break;
        case ValueKind.UShort:
            WriteValue((int)((UInt16Value)param).GetValue());
            break;
        case ValueKind.Long:
            // Convert.ToInt32 throws OverflowException outside the int range, unlike the
            // truncating Float and Double casts.
            WriteValue(Convert.ToInt32(((Int64Value)param).Value()));
            break;
        case ValueKind.Enum:
            WriteValue(Convert.ToInt32((object)((EnumHolder)param).GetValue()));
            break;
        case ValueKind.Bool:
            WriteValue(Convert.ToInt32(((BoolValue)param).GetValue()));
            break;
        case ValueKind.IntPtr:
            WriteValue((int)((PointerValue)param).GetPointer());
            break;
        case ValueKind.UIntPtr:
            WriteValue((int)(uint)((UIntPtrValue)param).GetValue());
            break;
        case ValueKind.Float:
            WriteValue((int)((FloatHolder)param).GetValue());
            break;
        case ValueKind.Double:
            WriteValue((int)((DoubleHolder)param).GetValue());
            break;
        case ValueKind.UInt:
            WriteValue((int)((Settings2)param).GetValue());
            break;
        case ValueKind.Decimal:
            WriteValue((int)((DecimalValue)param).GetValue());
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        // Returns this instance, not a copy.
        return this;
    }
}
