// Stand-in for the obfuscator's script-host runtime: the value holders of its interpreter's
// operand stack (TypedValue and the holders WrapperFactory creates). No interpreter runs here;
// each holder only keeps its value, so that the project's own holder classes compile.
using System;

internal enum ValueKind
{
    IntPtr, UIntPtr, Byte, SByte, Int16, UInt16, Int32, UInt32, Int64, Decimal, Boolean, Single,
    Double, Enum, MethodPointer, Bit, Integer, Pointer, String, Object, DateTime, Array, Struct,
    Guid, TimeSpan, Bytes, Empty, Bool, Int, Short, UShort, Long, UInt, Float, Char, Field
}

internal abstract class TypedValue
{
    private Type declaredType;

    public Type DeclaredType()
    {
        return declaredType;
    }

    public void DeclaredType(Type value)
    {
        declaredType = value;
    }

    public abstract ValueKind GetKind();

    public abstract TypedValue Clone();

    public abstract TypedValue Assign(TypedValue source);

    public virtual object GetBoxedValue()
    {
        throw new NotSupportedException();
    }

    public virtual void Assign(object value)
    {
        throw new NotSupportedException();
    }
}

/// <summary>A holder with no boxed value of its own.</summary>
internal abstract class FallbackAccessor : TypedValue
{
}

/// <summary>Keeps one value of type T, converted on assignment.</summary>
internal abstract class ValueHolder<T> : TypedValue
{
    protected T value;
    private readonly ValueKind kind;

    protected ValueHolder(ValueKind kind)
    {
        this.kind = kind;
    }

    public T GetValue()
    {
        return value;
    }

    public override ValueKind GetKind()
    {
        return kind;
    }

    public override TypedValue Clone()
    {
        return (TypedValue)MemberwiseClone();
    }

    public override TypedValue Assign(TypedValue source)
    {
        Assign(source.GetBoxedValue());
        DeclaredType(source.DeclaredType());
        return this;
    }

    public override object GetBoxedValue()
    {
        return value;
    }

    public override void Assign(object data)
    {
        value = data is T || data == null ? (T)data : (T)Convert.ChangeType(data, typeof(T));
    }
}

internal sealed class BoolValue : ValueHolder<object>
{
    public BoolValue() : base(ValueKind.Boolean) { }
}

internal sealed class ArrayHolder : ValueHolder<Array>
{
    public ArrayHolder() : base(ValueKind.Array) { }
}

internal sealed class StringWrapper : ValueHolder<string>
{
    public StringWrapper() : base(ValueKind.String) { }
}

internal sealed class UIntPtrValue : ValueHolder<UIntPtr>
{
    public UIntPtrValue() : base(ValueKind.UIntPtr) { }
    public override void Assign(object data) { value = data is UIntPtr ? (UIntPtr)data : new UIntPtr(Convert.ToUInt64(data)); }
}

internal sealed class Settings2 : ValueHolder<ulong>
{
    public Settings2() : base(ValueKind.UInt32) { }
}

internal sealed class DecimalValue : ValueHolder<uint>
{
    public DecimalValue() : base(ValueKind.Decimal) { }
}

internal sealed class ShortValue : ValueHolder<short>
{
    public ShortValue() : base(ValueKind.Int16) { }
}

internal sealed class IntValue : ValueHolder<byte>
{
    public IntValue() : base(ValueKind.Byte) { }
}

internal sealed class DoubleHolder : ValueHolder<double>
{
    public DoubleHolder() : base(ValueKind.Double) { }
}

internal sealed class FloatHolder : ValueHolder<float>
{
    public FloatHolder() : base(ValueKind.Single) { }
}

internal sealed class BoolHolder : ValueHolder<bool>
{
    public BoolHolder() : base(ValueKind.Bool) { }
}

internal sealed class CharHolder : ValueHolder<char>
{
    public CharHolder() : base(ValueKind.Char) { }
}

internal sealed class MethodHolder : ValueHolder<IntPtr>
{
    public MethodHolder() : base(ValueKind.MethodPointer) { }
    public IntPtr FunctionPointer() { return value; }
}
